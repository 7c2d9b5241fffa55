/*
 * Shows one saved bookmark and carries out its actions. Refresh binds the type's labels and images
 * plus the bookmark's data, name and type, and the public methods view, delete, rename, donate to
 * or share it. Viewing closes any open dialogs, then hands the stored JSON data to the parser for
 * the bookmark's type, and the parsed result performs the navigation. Deleting goes through a
 * confirmation dialog, and sharing needs a chat room set first through SetShareTarget.
 */
using UnityEngine;
using Lorsalio.UI.Binding;
using System.Runtime.CompilerServices;
using Lorsalio.UI;
using Lorsalio.Localisation;

namespace MileRa
{
    public class BookmarkEntryView : ItemView<BookmarkData>
    {
        public readonly Bindable<string> Data = new Bindable<string>();
        public readonly Bindable<string> BookmarkName = new Bindable<string>();
        public readonly Bindable<BookmarkTypes> BookmarkType = new Bindable<BookmarkTypes>();

        // A public actions to allow the prefab to invoke when the player
        // selects this entry in a bookmark list
        public System.Action _onSelect = () => { return; };

        /// <summary>
        /// Share target set by SetShareTarget; ShareBookmark does nothing while it is null.
        /// </summary>
        private string ChatRoomId;

        public override void Refresh()
        {
            base.Refresh();

            if (Item == null)
            {
                return;
            }

            // The type's definition supplies the labels and images shared by all bookmarks of that
            // type.
            BookmarkTypeDefinition bookmarkTypeDefinition = GameDefinitions.BookmarkTypesDefinitions[Item.type];
            BindingUtils.PopulateStrings(Labels, bookmarkTypeDefinition.Labels);
            PopulateImages(bookmarkTypeDefinition.Images);

            Data.Value = Item.data;
            BookmarkType.Value = Item.type;
            BookmarkName.Value = Item.bookmarkName;
        }

        /**
         * Called without arguments to allow the prefabs to not need to
         * bind their behaviour to the fields described above. Just create
         * a function here that simply invokes _onSelect and use
         * RequestViewBookmark as an example.
         */
        public void OnSelect()
        {
            _onSelect();
        }

        public void RequestViewBookmark()
        {
            if (Item != null)
            {
                // Navigating using a bookmark means we should pop any dialogs
                if (DialogSystem.Instance.PageCount > 0)
                {
                    DialogSystem.Instance.CloseAllPages();
                }

                BookmarkDataType bDT = null;

                // Each type's JSON is parsed by its own data class; menu and dialog links share
                // one parser and pass it the page type.
                switch (Item.type)
                {
                    case BookmarkTypes.MapTileLink:
                        bDT = BookmarkDataTypeLocation.FromJSONData(Item.data);
                        break;
                    case BookmarkTypes.AllianceLink:
                        bDT = BookmarkDataTypeAlliance.FromJSONData(Item.data);
                        break;
                    case BookmarkTypes.PlayerLink:
                        bDT = BookmarkDataTypePlayer.FromJSONData(Item.data);
                        break;
                    case BookmarkTypes.ChatRoomLink:
                        bDT = BookmarkDataTypeChatRoom.FromJSONData(Item.data);
                        break;
                    case BookmarkTypes.BattleLogSnapshot:
                        bDT = BookmarkDataTypeBattleLog.FromJSONData(Item.data);
                        break;
                    case BookmarkTypes.CustomMonsterSnapshot:
                        bDT = BookmarkDataTypeCard.FromJSONData(Item.data);
                        break;
                    case BookmarkTypes.UnitConfigSnapshot:
                        bDT = BookmarkDataTypeSquad.FromJSONData(Item.data);
                        break;
                    case BookmarkTypes.MapSnapshot:
                        bDT = BookmarkDataTypeRegion.FromJSONData(Item.data);
                        break;
                    case BookmarkTypes.BuildingLink:
                        bDT = BookmarkDataTypeBuilding.FromJSONData(Item.data);
                        break;
                    case BookmarkTypes.SquadMovementLink:
                        bDT = BookmarkDataTypeSquadMovement.FromJSONData(Item.data);
                        break;
                    case BookmarkTypes.SkillLink:
                        bDT = BookmarkDataTypeSkill.FromJSONData(Item.data);
                        break;
                    case BookmarkTypes.MenuLink:
                        bDT = BookmarkDataTypePage.FromJSONData(Item.data, PageType.Menu);
                        break;
                    case BookmarkTypes.DialogLink:
                        bDT = BookmarkDataTypePage.FromJSONData(Item.data, PageType.Dialog);
                        break;
                    // Donate links open their dialog directly and leave bDT null, so ViewBookmark
                    // is not called.
                    case BookmarkTypes.PlayerDonateLink:
                        OpenDonateDialog();
                        break;
                    // Unknown types only log an error, but the dialogs closed above stay closed.
                    default:
                        HLOutput.LogError("Attempted to view unsupported bookmark type - " + Item.type); ;
                        break;
                }

                if (bDT != null)
                {
                    bDT.ViewBookmark();
                }
            }
        }

        public void RequestDeleteBookmark()
        {
            // Create the confirmation dialog, passing in a function to delete the bookmark
            OptionallyLocalisedString LocalisedDialogLabel = new OptionallyLocalisedString(Strings.MENU_DELETE_BOOKMARK);
            OptionallyLocalisedString LocalisedDialogContent = new OptionallyLocalisedString(Strings.BOOKMARK_CONFIRM_DELETE);
            // Append the bookmark name to the confirmation message
            LocalisedDialogContent.AddParameter(Item.bookmarkName);

            ConfirmationDialogParameters confirmDialog = new ConfirmationDialogParameters(LocalisedDialogContent, LocalisedDialogLabel, ConfirmRemoveBookmark);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirmDialog));
        }

        public void RequestRenameBookmark()
        {
            // The rename dialog opens only when no dialog is showing; otherwise the request is
            // ignored.
            if (DialogSystem.Instance.Empty)
            {
                RenameBookmarkDialogParameters renameBookmarkParameters = new RenameBookmarkDialogParameters(Item.bookmarkId, Item.bookmarkName);
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_rename_bookmark, renameBookmarkParameters));
            }
        }

        private void ConfirmRemoveBookmark()
        {
            // Reads Item at the time the confirmation fires, not when the dialog was opened.
            BookmarkState.Instance.RemoveBookmark(Item.bookmarkId);
        }

        public void OpenDonateDialog()
        {
            if (Item != null && Item.type == BookmarkTypes.PlayerDonateLink)
            {
                // The lambda reads Item when it runs, not when OpenDonateDialog is called.
                OpenAllianceTradeMenu.AttemptTradingAction(() =>
                {
                    BookmarkDataTypePlayer playerData = BookmarkDataTypePlayer.FromJSONData(Item.data);
                    string recipientPlayerId = playerData.GetPlayerId();
                    // A missing player id, or the local player's own id, leads to the alliance
                    // trade menu instead of a donate dialog.
                    if (!string.IsNullOrEmpty(recipientPlayerId) && recipientPlayerId != PlayerState.me.PlayerId)
                    {
                        PlayerDonateDialogParameters playerDonateDialogParameters = new PlayerDonateDialogParameters(recipientPlayerId);
                        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_player_donate, playerDonateDialogParameters));
                    }
                    else
                    {
                        MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_alliance_trade));
                    }
                });
            }
        }

        /// <summary>
        /// Must be called before ShareBookmark, which needs a non-null chat room id.
        /// </summary>
        public void SetShareTarget(string chatRoomId)
        {
            ChatRoomId = chatRoomId;
        }

        public void ShareBookmark()
        {
            // Nothing happens without both a bookmark and a share target; after sharing, the
            // current dialog page is closed.
            if (Item != null && ChatRoomId != null)
            {
                BookmarkState.Instance.ShareBookmark(Item.bookmarkName, Item.data, Item.type);
                DialogSystem.Instance.CloseCurrentPage();
            }
        }
    }
}
