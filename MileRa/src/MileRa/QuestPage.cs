/*
 * Lists the unclaimed quests of one quest set and keeps one quest selected. OnShow and OnReset
 * attach Refresh to the quest state's update event, and OnHide detaches it, then marks the current
 * set's quests as seen and saves. Refresh rebuilds the list for the current set and picks a new
 * selection when the old one is gone.
 */
using UnityEngine;
using Lorsalio.UI;
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using UnityEngine.UI;

namespace MileRa
{
	public class QuestPage : GuiPageContent
	{
		public readonly Bindable<List<Quest>> Quests = new Bindable<List<Quest>>(new List<Quest>());
		public readonly Bindable<QuestSetDefinition> CurrentSet = new Bindable<QuestSetDefinition>();
		public readonly Bindable<Quest> SelectedQuest = new Bindable<Quest>();

		/// <summary>
		/// Kept between shows, so OnShow without PageParameters reopens the last set viewed, or
		/// Kingdom the first time.
		/// </summary>
		private QuestSets Set = QuestSets.Kingdom;

		public class PageParameters : GuiPageParameters
		{
			public readonly QuestSets Set;
			public PageParameters(QuestSets setToView)
			{
				Set = setToView;
			}
		}

		public override void OnShow(GuiPageParameters parameters)
		{
			// Removing before adding keeps a single subscription when OnShow runs again without
			// OnHide in between.
			MonoSingleton<QuestState>.Instance.QuestStateUpdated -= Refresh;
			MonoSingleton<QuestState>.Instance.QuestStateUpdated += Refresh;

			PageParameters pageParameters = parameters as PageParameters;
			SelectSet(pageParameters == null ? Set : pageParameters.Set, false);
		}

		public override void OnReset(GuiPageParameters parameters)
		{
			MonoSingleton<QuestState>.Instance.QuestStateUpdated -= Refresh;
			MonoSingleton<QuestState>.Instance.QuestStateUpdated += Refresh;

			Refresh();
		}

		public override void OnHide(GuiPageParameters parameters)
		{
			SelectedQuest.Value = null;

			MonoSingleton<QuestState>.Instance.QuestStateUpdated -= Refresh;

			MonoSingleton<QuestState>.Instance.MarkQuestsSeen(Set);
			PropertyStore.Save();
		}

		public void SelectSet(QuestSets set, bool markSeen = true)
		{
			// The seen mark goes to the set being left, before Set changes; OnShow passes false
			// because nothing has been viewed yet.
			if (markSeen)
			{
				MonoSingleton<QuestState>.Instance.MarkQuestsSeen(Set);
			}

			Set = set;
			CurrentSet.Value = GameDefinitions.QuestSets[Set];

			Refresh();

			ScrollRect scroll = GetComponentInChildren<ScrollRect>();
			if (scroll != null)
			{
				// A value of 1 is the top of a vertical ScrollRect, so a newly chosen set starts
				// scrolled to the top.
				scroll.verticalNormalizedPosition = 1;
			}
		}

		public void SelectQuest(Quest questToSelect)
		{
			SelectedQuest.Value = questToSelect;

			foreach (QuestView view in GetComponentsInChildren<QuestView>())
			{
				// Only the view holding the chosen quest is flagged; a null selection clears every
				// flag.
				view.IsSelected.Value = view.Item == questToSelect;
			}

			MonoSingleton<QuestState>.Instance.MarkQuestSeen(questToSelect);
		}

		public void Refresh(List<Quest> updatedQuests = null)
		{
			Quests.Value = GetQuestsToShow();

			// A claimed quest drops out of UnclaimedQuests, so claiming the selected quest moves
			// the selection to the highest priority remaining one.
			if (SelectedQuest.Value == null || SelectedQuest.Value.Claimed || SelectedQuest.Value.SetDefinition.Set != Set)
			{
				SelectQuest(GetHighestPriority(Quests.Value));
			}
		}

		private Quest GetHighestPriority(List<Quest> quests)
		{
			if (quests == null || quests.Count == 0)
			{
				return null;
			}

			// Sorts in place the same list bound to Quests, so the shown order changes too; a null
			// first argument sorts after the other.
			quests.Sort(QuestComparer);
			return quests[0];
		}

		private int QuestComparer(Quest a, Quest b)
		{
			return a == null ? 1 : a.CompareTo(b);
		}

		private bool ShouldViewQuest(Quest quest)
		{
			return quest.Definition.Set == Set;
		}

		private List<Quest> GetQuestsToShow()
		{
			return MonoSingleton<QuestState>.Instance.UnclaimedQuests.FindAll(ShouldViewQuest);
		}
	}
}
