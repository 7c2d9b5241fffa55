/*
 * Shows one row of the alliance power ranking. Assigning Item goes through SetDefinition, which
 * can reparent the row and updates the binding before Refresh copies the entry's fields into
 * bindables. With no entry, Refresh resets every field to defaults. Name clicks and the breakdown
 * action hand the alliance id to AllianceState, and CompareTo orders rows by rank.
 */
namespace MileRa
{
	using System;

	using Lorsalio.Localisation;
	using Lorsalio.Server;
	using Lorsalio.UI.Binding;

	using UnityEngine;
	using UnityEngine.UI;

	public class AlliancePowerRankingView : ItemView<AlliancePowerRankingEntry>, IComparable<AlliancePowerRankingView>
	{
		public readonly Bindable<long> PowerTotal = new Bindable<long>();
		public readonly Bindable<long> PowerCombined = new Bindable<long>();
		public readonly Bindable<long> PowerDominion = new Bindable<long>();
		public readonly Bindable<int> Rank = new Bindable<int>();
		public readonly Bindable<int> RankTotal = new Bindable<int>();
		public readonly Bindable<int> Members = new Bindable<int>();
		public readonly Bindable<int> MembersMax = new Bindable<int>();
		public readonly Bindable<int> Level = new Bindable<int>();
		public readonly Bindable<string> AllianceLeaderName = new Bindable<string>();
		public readonly Bindable<string> AllianceName = new Bindable<string>();
		public readonly Bindable<string> AllianceTagline = new Bindable<string>();
		public readonly Bindable<string> AllianceId = new Bindable<string>();
		public readonly Bindable<bool> HasTagline = new Bindable<bool>();

		public readonly Bindable<bool> IsMyAlliance = new Bindable<bool>();

		/// <summary>
		/// The setter goes through SetDefinition, so a plain assignment also refreshes the row.
		/// </summary>
		public override AlliancePowerRankingEntry Item
		{
			get
			{
				return this.ItemBinding.Value;
			}

			set
			{
				this.SetDefinition(value);
			}
		}

		public void SetDefinition(AlliancePowerRankingEntry entry, Transform viewParent = null)
		{

			if (viewParent != null)
			{
				// Passing false keeps the local position, rotation and scale instead of the world
				// ones.
				this.transform.SetParent(viewParent, false);
			}

			// For the same alliance id the stored entry is not replaced. Only a change
			// notification fires, and Refresh then reads the entry already bound.
			if (this.Item == null || this.Item.allianceId != entry.allianceId)
			{
				this.ItemBinding.Value = entry;
			}
			else
			{
				this.ItemBinding.MarkChanged();
			}
			// Refresh runs after either branch.
			this.Refresh();
		}

        public override void Refresh()
        {
            base.Refresh();
			if (this.Item == null)
			{
				this.Rank.Value = 0;
				this.RankTotal.Value = 0;
				this.PowerTotal.Value = 0;
				this.PowerCombined.Value = 0;
				this.PowerDominion.Value = 0;
				this.AllianceLeaderName.Value = string.Empty;
				this.AllianceTagline.Value = string.Empty;
				this.AllianceName.Value = string.Empty;
				this.AllianceId.Value = string.Empty;
				this.Members.Value = 0;
				// With no entry the member cap shows 20 rather than 0.
				this.MembersMax.Value = 20;
				this.Level.Value = 0;
				this.IsMyAlliance.Value = false;
				this.HasTagline.Value = false;
				return;
			}

			// Marks the row as the local player's alliance by comparing it with
			// PlayerState.me.AllianceId.
			this.IsMyAlliance.Value = this.Item.allianceId == PlayerState.me.AllianceId;
			this.Rank.Value = this.Item.rank;
			this.RankTotal.Value = this.Item.rankTotal;
			this.PowerTotal.Value = this.Item.power.total;
			this.PowerCombined.Value = this.Item.power.combined;
			this.PowerDominion.Value = this.Item.power.dominion;
			this.Members.Value = this.Item.allianceMembers;
			this.MembersMax.Value = this.Item.allianceMembersMax;
			this.Level.Value = this.Item.allianceLevel;
			this.AllianceLeaderName.Value = this.Item.allianceLeaderName;
			this.AllianceName.Value = this.Item.allianceName;
			this.AllianceTagline.Value = this.Item.allianceTagLine;
			this.AllianceId.Value = this.Item.allianceId;
			// HasTagline is true for any tagline with at least one character.
			this.HasTagline.Value = this.Item.allianceTagLine.Length > 0;
		}


		public void OnAllianceNameClicked()
		{
			this.ViewAllianceSummary();
		}

		public void ViewAllianceSummary()
		{
			// With no entry or an empty alliance id, no profile page is opened.
			if (this.Item == null || string.IsNullOrEmpty(this.Item.allianceId))
			{
				return;
			}

			MonoSingleton<AllianceState>.Instance.ShowAllianceProfilePage(this.Item.allianceId);
		}

		/// <summary>
		/// Asks AllianceState for the breakdown of this row's alliance.
		/// </summary>
		public void ShowPowerBreakdown()
		{
			MonoSingleton<AllianceState>.Instance.ShowPowerBreakdown(this.Item.allianceId);
		}


		/// <summary>
		/// A null argument sorts this row first (-1). Otherwise rows go in ascending rank, so rank
		/// 2 against rank 5 gives a negative result and rank 2 comes first.
		/// </summary>
		public int CompareTo(AlliancePowerRankingView rankView)
		{
			if (rankView == null)
			{
				return -1;
			}

			var result = this.Item.rank.CompareTo(rankView.Item.rank);

			return result;
		}
	}
}
