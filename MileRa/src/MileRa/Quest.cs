using Lorsalio.Server;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
	/// <summary>
	/// Sorting order: recommended first, then completed, then higher progress fraction, then lower
	/// Priority, then lower QuestID.
	/// </summary>
	public class Quest : NetworkItem, System.IComparable<Quest>
	{
		private int castleLevel;

		public Quest(Lorsalio.Server.Quest quest)
		{
			QuestID = (Quests)quest.questId;
			Refresh(quest);
		}

		public Quests QuestID { get; private set; }

		public string ServerID { get; private set; }

		public bool Completed { get; private set; }

		public bool Claimed { get; private set; }

		public bool Recommended { get; private set; }

		public int Target { get; private set; }

		public int Progress { get; private set; }

		public QuestDefinition Definition
		{
			get
			{
				return GameDefinitions.Quests[QuestID];
			}
		}

		public QuestCategoryDefinition CategoryDefinition
		{
			get
			{
				return GameDefinitions.QuestCategories[Definition.Category];
			}
		}

		public QuestSetDefinition SetDefinition
		{
			get
			{
				return GameDefinitions.QuestSets[Definition.Set];
			}
		}

		public System.DateTime LastUpdated { get; private set; }

		public void Refresh(Lorsalio.Server.Quest quest)
		{
			Completed = quest.completed;
			Claimed = quest.claimed;
			Recommended = quest.recommended ? true : Completed ? false : Recommended; //Once a quest is completed, it is no longer recommended, unless recommended is sent as true from the server, which updates recommended privately in the client code
			// Target is at least 1, so the progress division in CompareTo never divides by zero.
			Target = Mathf.Max(quest.target, 1); //Server will send 1 for completable, but it's not required to send target for target-less quests.
			Progress = Completed ? Target : quest.progress; //For the client, just return the target if it's marked as completed. Otherwise, retain server progress metric
			castleLevel = quest.castleLevel;
			ServerID = quest._id;
			LastUpdated = ServerTime.CurrentTime;
		}

		public int CompareTo(Quest other)
		{
			return CompareTo(other, true);
		}

		/// <summary>
		/// With recommendedFirst false, recommended still breaks ties among quests with the same
		/// completion. A null other sorts after this quest.
		/// </summary>
		public int CompareTo(Quest other, bool recommendedFirst)
		{
			if (other == null)
			{
				return -1;
			}
			else if (recommendedFirst && Recommended != other.Recommended)
			{
				return Recommended ? -1 : 1;
			}
			else if (Completed != other.Completed)
			{
				return Completed ? -1 : 1;
			}
			else if (Recommended != other.Recommended)
			{
				return Recommended ? -1 : 1;
			}
			else
			{
				// The progress fraction is clamped to 0..1, so overshooting progress ranks the
				// same as exactly complete.
				float progressUnitInterval = Mathf.Clamp01((float)Progress / Target);
				float otherProgressUnitInterval = Mathf.Clamp01((float)other.Progress / other.Target);

				if (progressUnitInterval != otherProgressUnitInterval)
				{
					return otherProgressUnitInterval.CompareTo(progressUnitInterval); // The reverse needs to be done because a greater progress is lower in the list
				}
				else if (Definition.Priority != other.Definition.Priority)
				{
					// Subtraction is used as the comparison; this assumes priorities small enough
					// not to overflow.
					return Definition.Priority - other.Definition.Priority;
				}
				else
				{
					return ((int)QuestID).CompareTo((int)other.QuestID);
				}
			}
		}

		/// <summary>
		/// Reward amounts scale with the castle level the server sent for this quest.
		/// </summary>
		public List<ResourceAmount> CalculateRewards()
		{
			List<ResourceAmount> rewards = new List<ResourceAmount>();

			for (int i = 0; i < Definition.Rewards.Count; i++)
			{
				QuestRewardDefinition reward = Definition.Rewards[i];
				rewards.Add(reward.GetAmount(castleLevel));
			}

			return rewards;
		}
	}
}
