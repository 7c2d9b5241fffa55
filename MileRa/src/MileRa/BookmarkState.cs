/*
 * Mirrors the player's bookmarks from server updates and sends bookmark and snapshot requests. The
 * Bookmarks dictionary changes only when a bookmark update arrives; add, rename and remove just
 * send requests. Snapshot* methods ask the server to store an item. Request*Snapshot methods fetch
 * a stored item by id, and the result comes back through handlers subscribed in Awake that open a
 * dialog or the map. Failed fetch acknowledgements for battle logs, cards and regions show a
 * not-found dialog.
 */
using System;
using System.Collections.Generic;
using Lorsalio.ChatServer;
using Lorsalio.UI;
using Lorsalio.Utils;
using Lorsalio.Localisation;
using Lorsalio.Websocket;
using Lorsalio.Server;

namespace MileRa
{
    public class BookmarkState : ServerStateBase<BookmarkState>
    {
        public static event Action BookmarksUpdated = () => { };

        /// <summary>
        /// Keyed by bookmark id. It is created in Awake, so it is null until Awake has run.
        /// </summary>
        public Dictionary<string, BookmarkData> Bookmarks;

        protected override void Awake()
        {
            base.Awake();
            GameServer4X._onUpdateBookmarkState += OnBookmarksUpdated;
            GameServer4X._onRequestBattleLogSnapshotResult += OnBattleLogSnapshotResult;
            GameServer4X._onRequestCardSnapshotResult += OnCardSnapshotResult;
            GameServer4X._onRequestSquadSnapshotResult += OnSquadSnapshotResult;
            GameServer4X._onRequestRegionSnapshotResult += OnRegionSnapshotResult;
            Bookmarks = new Dictionary<string, BookmarkData>();
        }

        protected override void ResetState()
        {
            Bookmarks.Clear();
        }

        /// <summary>
        /// Additions and replacements are applied before removals. An id that appears in both lists
        /// of one update ends up removed. The event fires once per update, even when both lists are
        /// empty.
        /// </summary>
        public void OnBookmarksUpdated(UpdateBookmarkState updateBookmarkState)
        {
            foreach (Lorsalio.Server.Bookmark bookmark in updateBookmarkState.bookmarks)
            {
                Bookmarks[bookmark.bookmarkId] = new BookmarkData(bookmark);
            }
            foreach (string bookmark in updateBookmarkState.removedBookmarks)
            {
                if (Bookmarks.ContainsKey(bookmark))
                {
                    Bookmarks.Remove(bookmark);
                }
            }
            BookmarksUpdated();
        }

        /// <summary>
        /// Only a request is sent here. The local entry stays until a later bookmark update lists
        /// it as removed. SetBookmarkName and AddBookmark work the same way.
        /// </summary>
        public void RemoveBookmark(string bookmarkId)
        {
            GameServer4X.Send(new RequestRemoveBookmark
            {
                bookmarkId = bookmarkId
            }, null , true);
        }

        public void SetBookmarkName(string bookmarkId, string bookmarkName)
        {
            GameServer4X.Send(new Lorsalio.Server.SetBookmarkName
            {
                bookmarkId = bookmarkId,
                bookmarkName = bookmarkName
            }, null, true);
        }

        /// <summary>
        /// Posts the bookmark as a chat message rather than saving it. The type enum is sent as its
        /// integer value.
        /// </summary>
        public void ShareBookmark(string name, string jsonData, BookmarkTypes type)
        {
            var bookmark = new ChatBookmark
            {
                name = name,
                data = jsonData,
                dataType  = (int)type
            };

            // ChatState.ActiveChatRoom is dereferenced here, so a chat room must be active when
            // this is called.
            ChatState.Send(new SendBookmarkMessage
            {
                roomId = ChatState.ActiveChatRoom.Id,
                bookmark = bookmark
            }, null, true);
        }

        /// <summary>
        /// Sends nothing itself; it only opens the naming dialog with the data and suggested name.
        /// </summary>
        public void PromptAddBookmark(BookmarkDataType data, string name)
        {
            SetBookmarkNameDialogParameters parameters = new SetBookmarkNameDialogParameters(data, name);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_set_bookmark_name, parameters));
        }

        public void AddBookmark(BookmarkDataType data, string name)
        {
            // The bookmark's data is serialised through GetBookmarkJSON, the same form that
            // HasBookmark compares against.
            GameServer4X.Send(new RequestAddBookmark() {
                bookmarkName = name,
                data = data.GetBookmarkJSON(),
                type = data.GetBookmarkTypeInt()
            }, null, true);
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for an id that is not present.
        /// </summary>
        public BookmarkData GetBookmark(string bookmarkId)
        {
            return Bookmarks[bookmarkId];
        }

        /// <summary>
        /// Matches on type plus exact JSON string equality, not on id or name. Two bookmarks of the
        /// same target under different names count as a match. It is a linear scan of all
        /// bookmarks.
        /// </summary>
        public bool HasBookmark(BookmarkDataType findBookmark)
        {
            foreach (KeyValuePair<string, BookmarkData> bookmark in Bookmarks)
            {
                BookmarkData b = bookmark.Value;
                if (b.type == findBookmark.GetBookmarkType() && b.data.Equals(findBookmark.GetBookmarkJSON()))
                {
                    return true;
                }
            }
            return false;
        }

        public void SnapshotBattleLog(BattleLog battleLog)
        {
            BattleLogReport report = battleLog.Report;
            // Nothing is sent when the battle log has no report.
            if (report != null)
            {
                GameServer4X.Send(new Lorsalio.Server.SnapshotBattleLog { reportId = report.ID, battleLogHash = battleLog.LogHash }, null, true);
            }
        }

        public void RequestBattleLogSnapshot(string snapshotId)
        {
            GameServer4X.Send(new Lorsalio.Server.RequestBattleLogSnapshot { snapshotHash = snapshotId },
                (messageId, status) =>
                {
                    if (status != Ack.STATUS_SUCCESS)
                    {
                        // On success nothing happens here. The snapshot itself is delivered
                        // through OnBattleLogSnapshotResult.
                        SnapshotRequestFailedDialog();
                    }
                }
                , true);
        }

        public void SnapshotCard(string cardHash)
        {
            GameServer4X.Send(new Lorsalio.Server.SnapshotCard { cardHash = cardHash }, null, true);
        }

        public void RequestCardSnapshot(string snapshotId, int cardType)
        {
            GameServer4X.Send(new Lorsalio.Server.RequestCardSnapshot { snapshotHash = snapshotId, cardType = cardType },
                (messageId, status) =>
                {
                    if (status != Ack.STATUS_SUCCESS)
                    {
                        SnapshotRequestFailedDialog();
                    }
                }
                , true);
        }

        public void SnapshotSquad(string squadId)
        {
            GameServer4X.Send(new Lorsalio.Server.SnapshotSquad { squadId = squadId }, null, true);
        }

        /// <summary>
        /// This fetch passes no acknowledgement handler, so a failed squad snapshot shows no
        /// not-found dialog.
        /// </summary>
        public void RequestSquadSnapshot(string snapshotId)
        {
            GameServer4X.Send(new Lorsalio.Server.RequestSquadSnapshot { snapshotHash = snapshotId }, null, true);
        }

        public void SnapshotRegion(int xMin, int yMin, int xMax, int yMax)
        {
            GameServer4X.Send(new Lorsalio.Server.SnapshotRegion { xMin = xMin, yMin = yMin, xMax = xMax, yMax = yMax}, null, true);
        }

        public void RequestRegionSnapshot(string snapshotId)
        {
            GameServer4X.Send(new Lorsalio.Server.RequestRegionSnapshot { snapshotHash = snapshotId },
                (messageId, status) =>
                {
                    if (status != Ack.STATUS_SUCCESS)
                    {
                        SnapshotRequestFailedDialog();
                    }
                }
                , true);
        }

        /// <summary>
        /// Shared by the battle log, card and region snapshot fetches when their acknowledgement is
        /// not a success.
        /// </summary>
        void SnapshotRequestFailedDialog()
        {
            var param = new GeneralInfoDialogParameters(Strings.MENU_SNAPSHOT_NOT_FOUND, Strings.MENU_ERROR, Strings.BUTTON_OK);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, param));
        }

        public void OnSquadSnapshotResult(RequestSquadSnapshotResult result)
        {
            Squad squad = new Squad(result.battleSquad);
            SquadOverviewDialogParameters param = new SquadOverviewDialogParameters(squad);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_squad_overview, param));
        }

        public void OnBattleLogSnapshotResult(RequestBattleLogSnapshotResult result)
        {
            // Stored through BattleLogState so the dialog can find it by id. It counts toward that
            // state's ten-log limit and may evict the oldest stored log.
            BattleLogState.Instance.OnBattleLog(result.battleLog);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_battle_report, new BattleLogDisplayDialogParameters(result.battleLog.id, false)));
        }

        public void OnCardSnapshotResult(RequestCardSnapshotResult result)
        {
            Card card;
            // Any card type other than Commander is built as a Monster.
            if (result.cardType == (int)CardTypes.Commander)
            {
                card = new Commander(result.battleCard, string.Empty);
            }
            else
            {
                card = new Monster(result.battleCard, string.Empty);
            }
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_card_details, new CardDetailDialogParameters(card, false, false)));
        }

        public void OnRegionSnapshotResult(RequestRegionSnapshotResult result)
        {
            // If we're on a map close this page and then reopen it
            if (MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_main_map)
            {
                MenuSystem.Instance.CloseAllPages();
            }

            // The whole snapshot result is handed to the map page as its parameters.
            var param = new MapViewPageParameters(result);
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_main_map, param));
            // After moving to the map, the overlay list passed on holds only the region snapshot
            // overlay.
            var overlaysToKeepOpen = new List<GuiPageIdentifier>();
            overlaysToKeepOpen.Add(GuiPageIdentifier.s_overlay_region_snapshot_view);
            OverlaySystem.Instance.ShowOnlyPages(overlaysToKeepOpen);
        }

    }
}
