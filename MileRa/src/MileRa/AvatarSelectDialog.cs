/*
 * Lets the player choose a hero avatar from the selectable definitions, with one of them
 * highlighted. OnShow fills the list, highlights the avatar the player had when the page loaded,
 * and mirrors whether the player state is busy with a request. It also subscribes to highlight and
 * status changes, and OnHide removes both subscriptions. Each highlight change walks the child
 * avatar views and flags the one whose item matches.
 */
using System.Collections.Generic;
using UnityEngine;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class AvatarSelectDialog : GuiPageContent
    {
        public readonly Bindable<bool> IsFirstTimeSelection = new Bindable<bool>();
        public readonly Bindable<bool> PlayerStateIsRequesting = new Bindable<bool>();
        public readonly Bindable<List<HeroAvatarDefinition>> Avatars = new Bindable<List<HeroAvatarDefinition>>();
        public readonly Bindable<HeroAvatarDefinition> HighlightedAvatar = new Bindable<HeroAvatarDefinition>();

        /// <summary>
        /// Keeps its last value when PlayerState.me is null on a later refresh, and its default
        /// value before any refresh has set it.
        /// </summary>
        HeroAvatars avatarOnPageLoad;

        public override void OnShow(GuiPageParameters parameters)
        {
            Refresh();
            HandleStatusChange(MonoSingleton<PlayerState>.Instance.Status);
            HighlightedAvatar.AddListener(UpdateHighlightedAvatar);
            PlayerState._onStatusChanged += HandleStatusChange;
        }

        public override void OnReset(GuiPageParameters parameters)
        {
            Refresh();
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            HighlightedAvatar.RemoveListener(UpdateHighlightedAvatar);
            PlayerState._onStatusChanged -= HandleStatusChange;
        }

        void Refresh()
        {
            // cache what the player's avatar was when the page loaded so that we can mark it as current
            if (PlayerState.me != null)
                avatarOnPageLoad = PlayerState.me.HeroInfo.HeroAvatar;

            HighlightedAvatar.Value = GameDefinitions.HeroAvatars[avatarOnPageLoad];

            IsFirstTimeSelection.Value = !PlayerState.HasPlayerSelectedAvatar;

            // Sorting by SortOrder before dropping non-selectable avatars gives the same order for
            // the ones that remain.
            List<HeroAvatarDefinition> tempAvatars = new List<HeroAvatarDefinition>(GameDefinitions.HeroAvatars.Values);
            tempAvatars.Sort((a, b) => { return a.SortOrder.CompareTo(b.SortOrder); });
            tempAvatars.RemoveAll(a => { return !a.CanSelect; });
            Avatars.Value = tempAvatars;

            UpdateHighlightedAvatar();
        }

        /// <summary>
        /// Handles grabbing Avatar views from children and making sure their highlight is set properly
        /// </summary>
        void UpdateHighlightedAvatar()
        {
            // Only views that are children at this moment are updated; each one is set true or
            // false, so a stale highlight is cleared.
            HeroAvatarView[] avatarViews = GetComponentsInChildren<HeroAvatarView>();
            for (int i = 0; i < avatarViews.Length; ++i)
            {
                HeroAvatarView view = avatarViews[i];
                view.IsHighlightedAvatar.Value = (view.Item == HighlightedAvatar.Value);
            }
        }

        void HandleStatusChange(GameServer4X.Status status)
        {
            // True only while the status is Requesting.
            PlayerStateIsRequesting.Value = status == GameServer4X.Status.Requesting;
        }
    }
}
