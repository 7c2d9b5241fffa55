using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
    /// <summary>
    /// View for an item of <see cref="DailyRewardState"/>.
    /// </summary>
    public class DailyRewardView : NetworkItemView<DailyReward>
    {
        /// <summary>
        /// The time when this daily reward is available to claim.
        /// </summary>
        public readonly Bindable<ulong> EndTime = new Bindable<ulong>();

        /// <summary>
        /// Whether we can collect this daily reward, being the time limit is passed.
        /// </summary>
        public readonly Bindable<bool> CanCollect = new Bindable<bool>();

        /// <summary>
        /// Whether this daily reward is currently being claimed.
        /// </summary>
        public readonly Bindable<bool> Claiming = new Bindable<bool>();

        /// <summary>
        /// Whether to show the daily reward timer.
        /// </summary>
        public readonly Bindable<bool> ShowTimer = new Bindable<bool>();

        /// <summary>
        /// The type of this daily reward.
        /// </summary>
        public readonly Bindable<DailyRewards> RewardType = new Bindable<DailyRewards>();

        /// <summary>
        /// Update this View when we are refreshed.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            if (Item == null)
            {
                return;
            }

            RewardType.Value = Item.RewardType;
            EndTime.Value = Item.EndTime;
            CanCollect.Value = Item.CanCollect;
            Claiming.Value = Item.Claiming;
            // An EndTime of zero means there is no countdown to show.
            ShowTimer.Value = Item.EndTime != 0;

            PopulateLabels(Item.Labels);
            PopulateImages(Item.Images);
        }

        /// <summary>
        /// Triggered when this reward is claimed.
        /// </summary>
        public void ClaimReward()
        {
            // The dialog only closes once the server reports success; a failed claim leaves it
            // open.
            DailyRewardState.Instance.ClaimReward(Item.RewardType, OnClaimComplete);
        }

        /// <summary>
        /// Close the dialog if we claimed the reward; otherwise, do nothing.
        /// </summary>
        /// <param name="status">The network status for the request.</param>
        private void OnClaimComplete(int status)
        {
            if (status == Lorsalio.Websocket.Ack.STATUS_SUCCESS)
            {
                DialogSystem.Instance.CloseCurrentPage();
            }
        }

        /// <summary>
        /// Display the reward dialog.
        /// </summary>
        public void ShowRewardDialog()
        {
            // Only the reward type is passed; the dialog looks up the rest itself.
            var pageData = new GuiPageData(GuiPageIdentifier.s_dialog_daily_reward, new DailyRewardDialogParameters()
            {
                RewardType = RewardType.Value
            });

            DialogSystem.Instance.ShowPage(pageData, null, null);
        }
    }
}
