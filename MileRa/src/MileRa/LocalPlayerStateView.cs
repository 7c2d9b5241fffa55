/*
 * Mirrors the local player's state into bindable fields and refreshes them whenever the player or
 * the player's alliance reports an update. Subscriptions are made on enable and removed on
 * disable, each only when a local player exists. If no player exists at enable time, nothing is
 * bound until the view is enabled again.
 */
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public class LocalPlayerStateView : MonoBehaviour
    {
        public readonly Bindable<AllianceData> Alliance = new Bindable<AllianceData>();
        public readonly Bindable<Player> Player = new Bindable<Player>();
        public readonly Bindable<string> PlayerId = new Bindable<string>();
        public readonly Bindable<int> ReignRemaining = new Bindable<int>();
        public readonly Bindable<int> HordeLevelcompleted = new Bindable<int>();

        public void OnEnable()
        {
            if (PlayerState.me == null)
            {
                return;
            }
            PlayerState.me.OnUpdated += Refresh;
            AllianceState.OnPlayerAllianceUpdated += Refresh;

            Refresh();
        }

        public void OnDisable()
        {
            if (PlayerState.me == null)
            {
                return;
            }

            PlayerState.me.OnUpdated -= Refresh;
            AllianceState.OnPlayerAllianceUpdated -= Refresh;
        }

        private void Refresh()
        {
            if (PlayerState.me == null)
            {
                return;
            }

            Player.Value = PlayerState.me;
            PlayerId.Value = Player.Value.PlayerId;
            // Remaining reign is the maximum amount minus the current amount: with a maximum of 10
            // and 3 held, the value is 7.
            ReignRemaining.Value = GameDefinitions.Resources[Resources.Reign].MaxAmount - Player.Value.GetResourceCurrentAmount(Resources.Reign, 0, false);
            Alliance.Value = PlayerState.me.Alliance;
            HordeLevelcompleted.Value = PlayerState.me.HordeLevelCompleted;
        }

        public void ShowPowerBreakdown()
        {
            MonoSingleton<PlayerState>.Instance.ShowPowerBreakdown(PlayerId.Value);
        }
    }
}
