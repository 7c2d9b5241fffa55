/*
 * Aggregates quest counts across all sets from QuestState: unclaimed completed quests, incomplete
 * quests outside the Kingdom set, and unseen quests, each with a flag for a count above zero. It
 * recomputes on enable and on every QuestStateUpdated while enabled.
 */
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
	public class QuestStateWidget : MonoBehaviour
	{
		public readonly Bindable<int> QuestsToClaimCount = new Bindable<int>();
		public readonly Bindable<bool> HasQuestsToClaim = new Bindable<bool>();
		public readonly Bindable<int> IncompleteDailyQuestsCount = new Bindable<int>();
		public readonly Bindable<bool> HasIncompleteDailyQuests = new Bindable<bool>();
		public readonly Bindable<int> UnseenQuestCount = new Bindable<int>();
		public readonly Bindable<bool> HasUnseenQuests = new Bindable<bool>();

		public void OnEnable()
		{
			QuestState.Instance.QuestStateUpdated += OnQuestStateUpdated;
			OnQuestStateUpdated();
		}

		public void OnDisable()
		{
			QuestState.Instance.QuestStateUpdated -= OnQuestStateUpdated;
		}

		/// <summary>
		/// The quest list defaults to null so OnEnable can call this directly; the counts are
		/// always read from QuestState.
		/// </summary>
		public void OnQuestStateUpdated(List<Quest> quests = null)
		{
			QuestsToClaimCount.Value = QuestState.Instance.UnclaimedCompleteQuests.Count;
			HasQuestsToClaim.Value = QuestsToClaimCount.Value > 0;
			// Counts incomplete quests in every set except Kingdom. For example, three Kingdom and
			// two other incomplete quests give 2.
			IncompleteDailyQuestsCount.Value = QuestState.Instance.IncompleteQuests.FindAll(q => q.Definition.Set != QuestSets.Kingdom).Count;
			HasIncompleteDailyQuests.Value = IncompleteDailyQuestsCount.Value > 0;
			UnseenQuestCount.Value = QuestState.Instance.CountUnseenQuests();
			HasUnseenQuests.Value = UnseenQuestCount.Value > 0;
		}
	}
}
