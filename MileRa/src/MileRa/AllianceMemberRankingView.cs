/*
 * Shows one member's row in the alliance ranking. Setting Item goes through SetDefinition, which
 * can reparent the view, updates ItemBinding and refreshes. Refresh copies rank, rank total, total
 * power, name and points, and flags the row that belongs to the local player. Views sort by
 * ascending rank through CompareTo. The click handlers open the member's profile or power
 * breakdown.
 */
using System;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa {
    public class AllianceMemberRankingView : ItemView<AllianceMemberRankingEntry>, IComparable<AllianceMemberRankingView> {
        /// <summary>
        /// The setter goes through SetDefinition, so any assignment also refreshes; the getter
        /// reads the binding.
        /// </summary>
        public override AllianceMemberRankingEntry Item {
            set { SetDefinition(value); }
            get { return ItemBinding.Value; }
        }

        public readonly Bindable<long> PowerTotal = new Bindable<long>();
        public readonly Bindable<long> WarPoints = new Bindable<long>();
        public readonly Bindable<long> SupportPoints = new Bindable<long>();
        public readonly Bindable<long> ConquestPoints = new Bindable<long>();
        public readonly Bindable<int> Rank = new Bindable<int>();        
        public readonly Bindable<int> RankTotal = new Bindable<int>();        
        public readonly Bindable<string> PlayerName = new Bindable<string>();
        public readonly Bindable<bool> IsMe = new Bindable<bool>();

        public void SetDefinition(AllianceMemberRankingEntry entry,  UnityEngine.Transform viewParent = null) {

            if (viewParent != null) {
                // Passing false keeps the view's local position, rotation and scale relative to
                // the new parent.
                transform.SetParent(viewParent, false);
            }

            // A different player, or a null on either side, replaces the bound entry; the same
            // player takes the new entry and marks the binding changed so views keep their binding.
            if (Item == null || entry == null || Item.playerId != entry.playerId) {
                ItemBinding.Value = entry;
            } else {
                ItemBinding.Value = entry;
                ItemBinding.MarkChanged();
            }

            this.Refresh();
        }

        public override void Refresh() {
            base.Refresh();
            // A null entry zeroes the values and empties the name; IsMe keeps its last value.
            if (Item is null) {
                this.Rank.Value = 0;
                this.RankTotal.Value = 0;
                this.PowerTotal.Value = 0;
                this.PlayerName.Value = string.Empty;
                this.WarPoints.Value = 0;
                this.SupportPoints.Value = 0;
                this.ConquestPoints.Value = 0;
                return;
            }

            this.IsMe.Value = Item.playerId == PlayerState.me.PlayerId;
            this.Rank.Value = Item.rank;
            this.RankTotal.Value = Item.rankTotal;
            this.PowerTotal.Value = Item.power.total;
            this.PlayerName.Value = Item.playerName;
            this.WarPoints.Value = Item.pointsWar;
            this.SupportPoints.Value = Item.pointsSupport;
            this.ConquestPoints.Value = Item.pointsConquest;
        }

        public void OnPlayerNameClicked() {
            // Does nothing for a missing entry or an empty player id.
            if (Item == null || string.IsNullOrEmpty(Item.playerId))
                return;

            PlayerState.Instance.ShowPlayerProfile(Item.playerId);
        }

        public void ShowPowerBreakdown() {
            PlayerState.Instance.ShowPowerBreakdown(Item.playerId);
        }

        /// <summary>
        /// A null view sorts after this one. Otherwise lower rank comes first, for example rank 2
        /// against rank 5 gives a negative result.
        /// </summary>
        public int CompareTo(AllianceMemberRankingView rankView) {
            if (rankView == null)
                return -1;

            int result = Item.rank.CompareTo(rankView.Item.rank);

            return result;
        }
    }

    
}
