/*
 * Shows one quest set definition. Refresh copies images, labels and requirement flags from the
 * definition and counts the QuestState quests that belong to the set. The set can be fixed from
 * the inspector at Awake. While enabled, the view refreshes on quest updates, on seen-marking
 * within its set, and on player or VIP updates only when the set requires an alliance or VIP.
 * ViewSet hands the selection to the enclosing QuestPage.
 */
using System;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.UI;
using MileRa;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa {
	public class QuestSetView : ItemView<QuestSetDefinition> {
		[SerializeField] private bool chooseSet;
		[SerializeField] private QuestSets set = QuestSets.Kingdom;

		public readonly Bindable<QuestSets> Set = new Bindable<QuestSets>();
		public readonly Bindable<bool> IsTimed = new Bindable<bool>();
		public readonly Bindable<bool> IsVipRequired = new Bindable<bool>();
		public readonly Bindable<bool> IsAllianceRequired = new Bindable<bool>();
		public readonly Bindable<bool> IsAllowedToCollect = new Bindable<bool>();
		public readonly Bindable<DateTime> NextRefreshTime = new Bindable<DateTime>();
		public readonly Bindable<bool> HasQuestsToClaim = new Bindable<bool>();
		public readonly Bindable<int> QuestsToClaimCount = new Bindable<int>();
		public readonly Bindable<bool> HasIncompleteQuests = new Bindable<bool>();
		public readonly Bindable<int> IncompleteQuestsCount = new Bindable<int>();
		public readonly Bindable<bool> HasUnseenQuests = new Bindable<bool>();
		public readonly Bindable<int> UnseenQuestCount = new Bindable<int>();

		/// <summary>
		/// Fallback sprite CRC for set images that no bundle contains.
		/// </summary>
		private static int crcDefault = CRCUtils.DefaultSprite;

		public override void Refresh() {
			base.Refresh();
			
			if (!ValidItemSet) {
				return;
			}
			
			// Each image CRC is kept if BundleRegistry has that sprite and otherwise replaced with
			// the default. For example, a CRC missing from every bundle shows the default sprite.
			Images.PopulateCRCs(Item.Images, crc => BundleRegistry.AssetExists<Sprite>(crc) ? crc : crcDefault);
			Labels.PopulateStrings(Item.Labels);

			Set.Value = Item.Set;
			IsTimed.Value = Item.IsTimed;
			IsVipRequired.Value = Item.IsVipRequired;
			IsAllowedToCollect.Value = Item.AllowedToCollect();
			IsAllianceRequired.Value = Item.IsAllianceRequired;
			NextRefreshTime.Value = Item.GetNextRefreshTime();
			// Filters the global lists with IsInSet. For example, five unclaimed completed quests
			// with two in this set give a count of 2 and HasQuestsToClaim true.
			QuestsToClaimCount.Value = QuestState.Instance.UnclaimedCompleteQuests.FindAll(IsInSet).Count;
			HasQuestsToClaim.Value = QuestsToClaimCount.Value > 0;
			IncompleteQuestsCount.Value = QuestState.Instance.IncompleteQuests.FindAll(IsInSet).Count;
			HasIncompleteQuests.Value = IncompleteQuestsCount.Value > 0;
			// The unseen count comes from QuestState per set rather than from a filter here.
			UnseenQuestCount.Value = QuestState.Instance.CountUnseenQuests(Item.Set);
			HasUnseenQuests.Value = UnseenQuestCount.Value > 0;
		}

		public void ViewSet() {
			var questPage = GetComponentInParent<QuestPage>();
			if (questPage != null) {
				questPage.SelectSet(Item.Set, true);
			}
		}

		protected override void Awake() {
			base.Awake();
			// With chooseSet on, the inspector's set key picks the definition from
			// GameDefinitions.QuestSets, so the view needs no list to assign its Item.
			if (chooseSet) {
				Item = GameDefinitions.QuestSets[set];
			}
		}

		protected override void OnEnable() {
			base.OnEnable();
			PlayerState._onVipStateUpdated += OnVipStateUpdated;
			PlayerState._onUpdatePlayerState += OnPlayerStateUpdated;
			// Instance events on QuestState, removed in OnDisable so a disabled view stops
			// refreshing.
			QuestState.Instance.QuestStateUpdated += OnQuestStateUpdated;
			QuestState.Instance.QuestMarkedSeen += OnQuestMarkedSeen;
		}

		protected override void OnDisable() {
			base.OnDisable();
			PlayerState._onVipStateUpdated -= OnVipStateUpdated;
			PlayerState._onUpdatePlayerState -= OnPlayerStateUpdated;
			QuestState.Instance.QuestStateUpdated -= OnQuestStateUpdated;
			QuestState.Instance.QuestMarkedSeen -= OnQuestMarkedSeen;
		}

		private void OnQuestStateUpdated(List<Quest> quests) {
			if (Item != null) {
				Refresh();
			}
		}
    
		private void OnQuestMarkedSeen(Quest quest) {
			// Refreshes only when the seen quest's set definition is this view's set, so marking
			// quests seen in other sets costs nothing here.
			if (Item != null && quest.SetDefinition.Set == Item.Set) {
				Refresh();
			}
		}
    
		private void OnPlayerStateUpdated() {
			// Alliance status must have changed!
			if (Item != null && Item.IsAllianceRequired) {
				Refresh();
			}
		}

		private void OnVipStateUpdated(VipState vipState, bool isNewLevel) {
			// VIP status must have changed!
			if (Item != null && Item.IsVipRequired) {
				Refresh();
			}
		}

		/// <summary>
		/// Predicate for the FindAll counts in Refresh; it is false for every quest while no set is
		/// assigned.
		/// </summary>
		private bool IsInSet(Quest quest) {
			return Item != null && quest.Definition.Set == Item.Set;
		}
	}
}
