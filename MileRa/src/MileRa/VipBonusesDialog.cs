/*
 * Shows VIP levels and their bonuses through a list view, which receives the binders for player
 * level and VIP end date. Showing the page sets up the list view and selects the level after the
 * player's current one, capped at the highest defined level. While the page is enabled, VIP state
 * updates refresh the bound state and may move the selection upward. The two write-only properties
 * let other code push the level and end date into their binders.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using UnityEngine;

namespace MileRa
{
    public class VipBonusesDialog : GuiPageContent
    {
        [SerializeField]
        private VipLevelsListView vipLevelsListView;
        public readonly Bindable<int> CurrentPlayerLevelBinder = new Bindable<int>();
        public readonly Bindable<DateTime> CurrentVipEndDateBinder = new Bindable<DateTime>();
        public readonly Bindable<VipState> CurrentVipStateBinder = new Bindable<VipState>();

        public int CurrentPlayerLevel { set { CurrentPlayerLevelBinder.Value = value; } }
        public DateTime CurrentVipEndDate { set { CurrentVipEndDateBinder.Value = value; } }

        public override void OnShow(GuiPageParameters parameters)
        {
            Initialise();
        }

        public override void OnHide(GuiPageParameters parameters)
        {
        }

        private void OnEnable()
        {
            // Removing before adding keeps a single subscription of this handler even if it was
            // already registered.
            PlayerState._onVipStateUpdated -= OnVipStateUpdated;
            PlayerState._onVipStateUpdated += OnVipStateUpdated;
            Refresh(PlayerState.me.VipState);
        }

        private void OnDisable()
        {
            PlayerState._onVipStateUpdated -= OnVipStateUpdated;
        }

        private void OnVipStateUpdated(VipState vipState, bool levelUp)
        {
            Refresh(vipState);

            if (vipLevelsListView != null)
            {
                // Moves the selection to the next level up, capped at the highest defined level,
                // and only when that is above the current selection.
                int highestVipLevel = 0;
                // The cap is the largest Level among all definitions, starting from 0. With no
                // definitions the target is therefore 0 for any non-negative XpLevel.
                foreach (var levelDef in GameDefinitions.VipLevels)
                {
                    highestVipLevel = Mathf.Max(highestVipLevel, levelDef.Value.Level);
                }
                vipLevelsListView.SetSelectedIfHigher(Mathf.Min(vipState.XpLevel + 1, highestVipLevel));
            }
        }

        private void Refresh(VipState vipState = null)
        {
            CurrentVipStateBinder.Value = vipState;
        }

        private void Initialise()
        {
            if (vipLevelsListView != null)
            {
                vipLevelsListView.SetUp(CurrentPlayerLevelBinder, CurrentVipEndDateBinder);
                vipLevelsListView._onLevelSelected += OnLevelSelected;
            }
            int highestVipLevel = 0;
            foreach (var levelDef in GameDefinitions.VipLevels)
            {
                highestVipLevel = Mathf.Max(highestVipLevel, levelDef.Value.Level);
            }

            // Uses the same capped next-level target as the update handler. For example, with
            // levels 1 to 10 defined, XpLevel 4 selects 5 and XpLevel 10 selects 10.
            vipLevelsListView.SetSelected(Mathf.Min(PlayerState.me.VipState.XpLevel + 1, highestVipLevel), true);
            Refresh(PlayerState.me.VipState);
        }

        private void OnLevelSelected(VipLevelDefinition levelDef)
        {
        }
    }
}
