/*
 * Turns an alliance id, held as the view's item, into alliance data for binding. Refresh looks for
 * a fully loaded alliance first, then the local player's own alliance, and otherwise requests it
 * asynchronously while Loading is true. HandleAllianceReturned applies a reply only if it still
 * matches the current id, so a late reply for an id the view has since moved away from is ignored.
 */
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class DeferredAllianceView : ItemView<string>
    {
        public readonly Bindable<AllianceData> Alliance = new Bindable<AllianceData>();
        public readonly Bindable<bool> Loading = new Bindable<bool>();

        public override void Refresh()
        {
            base.Refresh();

            // Handle single null or illegal input.
            if (Item == null)
            {
                // A null item returns at once and keeps whatever Alliance and Loading already
                // hold, whereas an empty id below clears them.
                return;
            }
            if (Item == string.Empty)
            {
                Alliance.Value = null;
                Loading.Value = false;
                return;
            }

            // If alliance is already loaded, use it.
            if (MonoSingleton<AllianceState>.Instance.HasFullAlliance(Item))
            {
                Alliance.Value = MonoSingleton<AllianceState>.Instance.GetAlliance(Item);
                Loading.Value = false;
                return;
            }
            // Special case, use player state if not fully loaded.
            else if (PlayerState.me.AllianceId == Item && !PlayerState.me.Alliance.IsLimited)
            {
                // Used only when the player's own alliance is not limited; a limited one falls
                // through to the asynchronous fetch.
                Alliance.Value = PlayerState.me.Alliance;
                Loading.Value = false;
                return;
            }
            // Otherwise, fetch it asynchronously.
            else
            {
                Alliance.Value = null;
                Loading.Value = true;

                MonoSingleton<AllianceState>.Instance.GetAllianceAsync(Item, HandleAllianceReturned);
            }
        }

        private void HandleAllianceReturned(AllianceData alliance)
        {
            if (alliance == null)
            {
                // A null reply changes nothing, so Loading stays true until a later Refresh.
                return;
            }

            // If alliance is the same, render it.
            if (Item != null && alliance.AllianceDefinition.allianceId == Item)
            {
                Alliance.Value = alliance;
                Loading.Value = false;
            }
        }

        public void ShowPowerBreakdown()
        {
            MonoSingleton<AllianceState>.Instance.ShowPowerBreakdown(Item);
        }
    }
}
