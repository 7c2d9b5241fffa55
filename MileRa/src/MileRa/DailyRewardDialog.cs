/*
 * Shows one daily reward, looked up by type in DailyRewardState when the object is enabled.
 */
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
    /// <summary>
    /// Parameter class for the DailyRewardDialog
    /// </summary>
    public class DailyRewardDialogParameters : GuiPageParameters
    {
        public DailyRewards RewardType;
    }

    /// <summary>
    /// Information dialog for daily rewards
    /// </summary>
    public class DailyRewardDialog : GuiPageContent
    {
        public readonly Bindable<DailyReward> Reward = new Bindable<DailyReward>( ); 
        
        public void OnEnable()
        {
            // Reads the parameters from the parent page in OnEnable, not OnShow. The direct cast
            // throws for any other parameter type, and null leaves Reward unchanged.
            DailyRewardDialogParameters parameters = (DailyRewardDialogParameters) ParentPage.PageParameters;
            if (parameters != null)
            {
                Reward.Value = MonoSingleton<DailyRewardState>.Instance.Rewards[parameters.RewardType];
            }
        }
    }
}
