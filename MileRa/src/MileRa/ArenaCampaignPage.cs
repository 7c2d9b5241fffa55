/*
 * Shows the arena campaign list through a bindable field. On enable, it subscribes to campaign
 * updates and waits each frame until the arena state is up to date. It then loads the current
 * campaigns once.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System.Collections.Generic;

namespace MileRa
{
    public class ArenaCampaignPage : GuiPageContent
    {
        public readonly Bindable<List<ArenaCampaign>> Campaigns = new Bindable<List<ArenaCampaign>>();

        private void OnEnable() {
            ArenaState.ArenaCampaignsUpdated += LoadCampaignsState;
            StartCoroutine(WaitForStates());
        }

        private void OnDisable() {
            ArenaState.ArenaCampaignsUpdated -= LoadCampaignsState;
        }

        System.Collections.IEnumerator WaitForStates() {
            // Yields one frame per check until the state reports it is current.
            while(!ArenaState.Instance.IsUpToDate) {
                yield return null;
            }
            LoadCampaignsState(ArenaState.Instance.GetCampaigns());
        }

        void LoadCampaignsState(List<ArenaCampaign> Campaigns) {
            this.Campaigns.Value = Campaigns;
        }
    }
}
