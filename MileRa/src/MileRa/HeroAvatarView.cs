/*
 * Shows one hero avatar definition as a selectable card and keeps a shared 3D avatar render in
 * step with it. Refresh fills the bindables from the item and the player's state. It runs again
 * when the item changes, when the player state updates or when the dialog system closes.
 * HighlightAvatar pushes the item to the enclosing info page or select dialog, and SelectAvatar
 * pays the change cost before asking the server to switch avatars. A serialized overlay page is
 * shown at frame end after enabling and hidden on disable.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    // Avatar def info and selected info
    public class HeroAvatarView : ItemView<HeroAvatarDefinition>
    {
        /// <summary>
        /// When true the view sits on the initial player info page: it never counts as the player's
        /// current avatar, Refresh leaves the change cost untouched, and SelectAvatar does nothing.
        /// </summary>
        public bool InitialInfoPage;

        [SerializeField]
        [HashEnum(typeof(GuiPageIdentifier))]
        private GuiPageIdentifier overlayId;

        public readonly Bindable<HeroAvatars> AvatarId = new Bindable<HeroAvatars>();
        public readonly Bindable<bool> CanSelect = new Bindable<bool>();

        public readonly Bindable<bool> IsPlayerAvatar = new Bindable<bool>();
        public readonly Bindable<bool> IsHighlightedAvatar = new Bindable<bool>();
        public readonly Bindable<bool> HasPlayerSelectedAvatar = new Bindable<bool>();
        public readonly Bindable<ResourceAmount> ChangeAvatarCost = new Bindable<ResourceAmount>();

        public readonly BindableAsset<Sprite> AvatarThumb = new BindableAsset<Sprite>();

        /// <summary>
        /// Set once the overlay page has been shown, so OnDisable hides only an overlay this view
        /// opened.
        /// </summary>
        private bool isInitialised;
        /// <summary>
        /// Avatar id last handled by RefreshRender; when it matches the item's id, no respawn
        /// happens.
        /// </summary>
        private HeroAvatars selectedId = HeroAvatars.Default;
        public List<HeroAvatarDefinition> AvatarDefs = new List<HeroAvatarDefinition>();

        /// <summary>
        /// Looks up the parent page chosen by InitialInfoPage and sets its highlighted avatar to
        /// this item; nothing happens when that parent is missing.
        /// </summary>
        public void HighlightAvatar()
        {
            if (InitialInfoPage)
            {
                InitialPlayerInfoPage initialInfoPage = GetComponentInParent<InitialPlayerInfoPage>();
                if (initialInfoPage != null)
                {
                    initialInfoPage.HighlightedAvatar.Value = Item;
                }
            }
            else
            {
                AvatarSelectDialog avatarSelectDialog = GetComponentInParent<AvatarSelectDialog>();
                if (avatarSelectDialog != null)
                {
                    avatarSelectDialog.HighlightedAvatar.Value = Item;
                }
            }
        }

        public void SelectAvatar()
        {
            if (CanSelect && !InitialInfoPage)
            {
                // Only a successful transaction leads to the server request; Refresh sets the cost
                // to null when the player has not chosen an avatar yet or when this is the current
                // one.
                MonoSingleton<StoreBundleState>.Instance.TryProcessTransaction((ResourceAmount)ChangeAvatarCost, (System.Action<bool, bool>)((success, wentToStore) =>
                {
                    if (success)
                    {
                        MonoSingleton<PlayerState>.Instance.RequestSelectAvatar(Item.AvatarId, new System.Action<int>(this.OnSelectAvatar));
                    }
                }), (System.Action)null);
            }
        }

        private void OnSelectAvatar(int status)
        {
            // Closes the avatar select dialog only when the server acknowledged success and that
            // dialog is still the open page, so a page opened meanwhile is left alone.
            if (status == Lorsalio.Websocket.Ack.STATUS_SUCCESS && DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_avatar_select)
            {
                DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.None);
            }
        }

        public override void Refresh()
        {
            base.Refresh();

            HasPlayerSelectedAvatar.Value = PlayerState.HasPlayerSelectedAvatar;

            if (ValidItemSet)
            {
                AvatarId.Value = Item.AvatarId;

                IsPlayerAvatar.Value = InitialInfoPage ? false : PlayerState.me.HeroInfo.HeroAvatar == Item.AvatarId;
                // An avatar is selectable when it is not the player's current one (always the case
                // on the info page) and is not the Default id.
                CanSelect.Value = (!IsPlayerAvatar || InitialInfoPage) && Item.AvatarId != HeroAvatars.Default;

                if (!InitialInfoPage)
                {
                    StoreItem changeItem = GameDefinitions.StoreItems[StoreItems.ChangeHeroAvatar];
                    ChangeAvatarCost.Value = PlayerState.HasPlayerSelectedAvatar && !IsPlayerAvatar ? changeItem.Cost : null;
                }

                // The thumbnail uses the Free state image whatever state the hero is in.
                AvatarThumb.SetCRC(Item.AvatarThumbs[HeroStates.Free], 0);

                RefreshRender();
            }
            else
            {
                AvatarId.Value = HeroAvatars.Default;
                IsPlayerAvatar.Value = false;
                CanSelect.Value = false;
                ChangeAvatarCost.Value = null;
                AvatarThumb.SetCRC(0, 0);
                // With no item yet, rendering waits in a coroutine until an item, the definition
                // list and the render singleton all exist.
                StartCoroutine(RefreshRenderCoroutine());
            }
        }

        private IEnumerator RefreshRenderCoroutine()
        {
            while (!ValidItemSet.Value || AvatarDefs == null || MonoSingleton<HeroAvatarRender>.Instance == null)
            {
                yield return null;
            }

            RefreshRender();
        }

        private void RefreshRender()
        {
            if (AvatarDefs != null && MonoSingleton<HeroAvatarRender>.Instance != null)
            {
                HeroAvatars avatarId = Item.AvatarId;

                // Because selectedId starts at Default, an item whose id is Default spawns
                // nothing; selectedId is updated even when no definition matches, so that id is
                // not searched again.
                if (selectedId != avatarId)
                {
                    int count = AvatarDefs.Count;
                    for (int i = 0; i < count; i++)
                    {
                        HeroAvatarDefinition avatarDef = AvatarDefs[i];
                        if (avatarDef.AvatarId == avatarId)
                        {
                            HeroStates state = HeroStates.Free;

                            // Only the player's own avatar, outside the info page, is rendered in
                            // the hero's current state; all others use Free.
                            if (!InitialInfoPage && PlayerState.me.HeroInfo.HeroAvatar == Item.AvatarId)
                            {
                                state = PlayerState.me.HeroInfo.HeroState;
                            }

                            MonoSingleton<HeroAvatarRender>.Instance.SpawnAvatar(avatarDef, state);

                            break;
                        }
                    }

                    selectedId = avatarId;
                }
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();

            isInitialised = false;
            // The overlay is shown at frame end rather than here; isInitialised is cleared first
            // so it is shown once per enable.
            CoroutineUtils.OnFrameEnd(() => InitialiseOverlay());

            PlayerState._onUpdatePlayerState += Refresh;

            // Resetting the remembered id makes the next RefreshRender for a non-Default avatar
            // spawn its model again.
            selectedId = HeroAvatars.Default;

            DialogSystem.Instance.OnSystemClosed += Refresh;
        }

        protected override void OnDisable()
        {
            base.OnDisable();

            PlayerState._onUpdatePlayerState -= Refresh;

            DialogSystem.Instance.OnSystemClosed -= Refresh;

            if (isInitialised)
            {
                if (overlayId != default(GuiPageIdentifier))
                {
                    OverlaySystem.Instance.HidePage(overlayId);
                }

                isInitialised = false;
            }
        }

        private void InitialiseOverlay()
        {
            if (!isInitialised)
            {
                if (overlayId != default(GuiPageIdentifier))
                {
                    OverlaySystem.Instance.ShowPage(overlayId, null);
                }
                isInitialised = true;
            }
        }
    }
}
