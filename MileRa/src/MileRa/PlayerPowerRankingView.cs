/*
 * Shows one power ranking entry as bindable values and opens profile pages for the listed player
 * or alliance. Entries arrive through SetDefinition, which the Item setter also calls, and every
 * assignment ends in Refresh. Refresh copies the entry's fields, or zeroes them when there is no
 * entry. CompareTo orders views by the entry's rank.
 */
using System;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;
using CoroutineUtils = Lorsalio.Utils.CoroutineUtils;

namespace MileRa
{
    public class PlayerPowerRankingView : ItemView<PlayerPowerRankingEntry>, IComparable<PlayerPowerRankingView>
    {
        public readonly Bindable<int> PowerTotal = new Bindable<int>();
        public readonly Bindable<int> PowerHero = new Bindable<int>();
        public readonly Bindable<int> PowerMilitary = new Bindable<int>();
        public readonly Bindable<int> Rank = new Bindable<int>();
        public readonly Bindable<int> RankTotal = new Bindable<int>();
        public readonly Bindable<string> PlayerName = new Bindable<string>();
        public readonly Bindable<string> AllianceName = new Bindable<string>();
        public readonly Bindable<bool> IsMyAlliance = new Bindable<bool>();
        public readonly Bindable<bool> IsMe = new Bindable<bool>();

        /// <summary>
        /// Assigning Item goes through SetDefinition, so it also refreshes the bindables.
        /// </summary>
        public override Lorsalio.Server.PlayerPowerRankingEntry Item
        {
            get { return ItemBinding.Value; }
            set { SetDefinition(value); }
        }

        /// <summary>
        /// Sets the information relating to a player and alliance
        /// </summary>
        public void SetDefinition(PlayerPowerRankingEntry entry, Transform viewParent = null)
        {
            // Passing false keeps the view's local position, rotation and scale under the new
            // parent.
            if (viewParent != null)
            {
                transform.SetParent(viewParent, false);
            }
            // A different player, or a null on either side, replaces the bound entry; the same
            // player id keeps the existing entry and only marks the binding changed.
            if (Item == null || entry == null || Item.playerId != entry.playerId)
            {
                ItemBinding.Value = entry;
            }
            else
            {
                ItemBinding.MarkChanged();
            }

            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            // A null entry resets every bindable to zero, empty or false rather than leaving old
            // values.
            if (Item == null)
            {
                Rank.Value = 0;
                PowerTotal.Value = 0;
                PowerHero.Value = 0;
                PowerMilitary.Value = 0;
                RankTotal.Value = 0;
                PlayerName.Value = string.Empty;
                AllianceName.Value = string.Empty;
                IsMe.Value = false;
                IsMyAlliance.Value = false;
                return;
            }

            // Both comparisons read PlayerState.me, so it must be set whenever an entry is bound.
            IsMe.Value = Item.playerId == PlayerState.me.PlayerId;
            IsMyAlliance.Value = Item.allianceId == PlayerState.me.AllianceId;

            Rank.Value = Item.rank;
            RankTotal.Value = Item.rankTotal;

            //Power ratings
            PowerTotal.Value = Item.power.total;
            PowerHero.Value = Item.power.hero;
            PowerMilitary.Value = Item.power.military;
            PlayerName.Value = Item.playerName;
            AllianceName.Value = Item.allianceName;

            // Entries with no alliance id show "-" in place of whatever allianceName holds.
            if (string.IsNullOrEmpty(Item.allianceId))
            {
                AllianceName.Value = "-";
            }
        }

        public void OnAllianceNameClicked()
        {
            // Nothing opens when there is no entry or the entry has no alliance id.
            if (Item == null || string.IsNullOrEmpty(Item.allianceId))
            {
                return;
            }

            AllianceState.Instance.ShowAllianceProfilePage(Item.allianceId, null);
        }

        public void OnPlayerNameClicked()
        {
            if (Item == null || string.IsNullOrEmpty(Item.playerId))
            {
                return;
            }

            PlayerState.Instance.ShowPlayerProfile(Item.playerId);
        }

        public void ShowPowerBreakdown()
        {
            PlayerState.Instance.ShowPowerBreakdown(Item.playerId);
        }

        /// <summary>
        /// Ascending by rank: rank 2 against rank 5 gives a negative result, so rank 2 sorts first.
        /// A null argument returns -1, placing this view ahead of it.
        /// </summary>
        public int CompareTo(PlayerPowerRankingView rankView)
        {
            if (rankView == null)
            {
                return -1;
            }

            var compare = Item.rank.CompareTo(rankView.Item.rank);
            return compare;
        }
    }
}
