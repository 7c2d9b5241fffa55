/*
 * Holds the client's quests keyed by server id and records which quest type ids the user has seen,
 * saved as JSON through PropertyStore. Full quest updates and daily-set updates both end in
 * AddOrRefreshQuests. That method refreshes or creates Quest objects, sets the quest badge to the
 * number of completed unclaimed quests, and raises QuestStateUpdated with the quests touched. The
 * list properties build a new filtered list on every read.
 */
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;
using AckHandler = Lorsalio.Websocket.AckHandler;

namespace MileRa
{
    public class QuestState : ServerStateBase<QuestState>
    {
        private const string seenQuestsSaveKey = "SEEN_QUEST_IDS";

        /// <summary>
        /// The first incomplete quest flagged Recommended whose set is not timed, or null; order
        /// follows the dictionary's values.
        /// </summary>
        public Quest RecommendedQuest => IncompleteQuests.Find(q => q.Recommended && !q.SetDefinition.IsTimed);

        /// <summary>
        /// Keyed by the server id (_id), not by quest type.
        /// </summary>
        public Dictionary<string, Quest> Quests = new Dictionary<string, Quest>();

        public List<Quest> UnclaimedQuests
        {
            get
            {
                List<Quest> quests = new List<Quest>(Quests.Values);
                return quests.FindAll(q => !q.Claimed);
            }
        }

        public List<Quest> UnclaimedCompleteQuests
        {
            get
            {
                List<Quest> quests = UnclaimedQuests;
                return quests.FindAll(q => q.Completed);
            }
        }

        public List<Quest> IncompleteQuests
        {
            get
            {
                List<Quest> quests = new List<Quest>(Quests.Values);
                return quests.FindAll(q => !q.Completed);
            }
        }

        public List<Quest> CompletedQuests
        {
            get
            {
                List<Quest> quests = new List<Quest>(Quests.Values);
                return quests.FindAll(q => q.Completed);
            }
        }

        /// <summary>
        /// Empty delegates let these be invoked with no subscribers; ResetState passes null as the
        /// list.
        /// </summary>
        public Action<List<Quest>> QuestStateUpdated = delegate { };
        public Action<Quest> QuestMarkedSeen = delegate { };

        private SeenQuests seenQuests = new SeenQuests();

        [Serializable]
        public class SeenQuests
        {
            /// <summary>
            /// Stores quest type ids, so every quest instance sharing a QuestID shares one seen
            /// status.
            /// </summary>
            public List<Quests> Seen = new List<Quests>();
        }

        public void ClaimReward(Quest quest, AckHandler callback = null)
        {
            GameServer4X.Send(new RequestClaimQuest { quest = new Lorsalio.Server.Quest { questId = (int)quest.QuestID } }, callback);
        }

        public void MarkQuestsSeen(QuestSets set)
        {
            foreach (Quest quest in Quests.Values)
            {
                if (quest.SetDefinition.Set == set)
                {
                    MarkQuestSeen(quest);
                }
            }
        }

        /// <summary>
        /// Null is ignored, and QuestMarkedSeen fires only the first time an id is added.
        /// </summary>
        public void MarkQuestSeen(Quest quest)
        {
            if (quest == null) return;
            if (!seenQuests.Seen.Contains(quest.QuestID))
            {
                seenQuests.Seen.Add(quest.QuestID);
                QuestMarkedSeen(quest);
            }
        }

        public int CountUnseenQuests(QuestSets set)
        {
            int count = 0;
            foreach (Quest quest in Quests.Values)
            {
                if (quest.SetDefinition.Set == set)
                {
                    if (!seenQuests.Seen.Contains(quest.QuestID))
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        public int CountUnseenQuests()
        {
            int count = 0;
            foreach (Quest quest in Quests.Values)
            {
                if (!seenQuests.Seen.Contains(quest.QuestID))
                {
                    count++;
                }
            }

            return count;
        }

        public bool IsNew(Quests questId)
        {
            return !seenQuests.Seen.Contains(questId);
        }

        protected override void Awake()
        {
            base.Awake();            
            GameServer4X._onUpdateQuestState += QuestStateReceived;
            GameServer4X._onUpdateDailyQuests += DailyQuestsReceived;
            PropertyStore.AddSaveHandler(OnSave);
            PropertyStore.AddLoadHandler(OnLoad);
        }

        protected override void ResetState()
        {
            Quests.Clear();
            // Subscribers get null instead of a list on reset.
            QuestStateUpdated(null);
        }

        void QuestStateReceived(UpdateQuestState updateQuestState)
        {
            AddOrRefreshQuests(updateQuestState.quests);
        }

        /// <summary>
        /// Every cached quest in the set named by the update is removed before the new quests are
        /// added, so the daily set is replaced, not merged.
        /// </summary>
        void DailyQuestsReceived(UpdateDailyQuests updateDailyQuests)
        {
            QuestSets daily = (QuestSets)updateDailyQuests.set;
            List<string> toRemove = new List<string>();
            foreach (Quest quest in Quests.Values)
            {
                if (quest.Definition.Set == daily)
                {
                    toRemove.Add(quest.ServerID);
                }
            }
            // Removal happens after the loop because changing a Dictionary while enumerating its
            // Values throws.
            for (int i = 0; i < toRemove.Count; i++)
            {
                Quests.Remove(toRemove[i]);
            }

            AddOrRefreshQuests(updateDailyQuests.quests);
        }

        void AddOrRefreshQuests(List<Lorsalio.Server.Quest> quests)
        {
            List<Quest> returnList = new List<Quest>();
            for (int i = 0; i < quests.Count; i++)
            {
                Lorsalio.Server.Quest rawData = quests[i];
                // Quests without a local definition are skipped and left out of the returned list.
                if (!GameDefinitions.Quests.ContainsKey((MileRa.Quests)rawData.questId)) continue;

                Quest quest;
                if (Quests.TryGetValue(rawData._id, out quest))
                {
                    // The existing Quest object is updated in place, keeping references held
                    // elsewhere valid.
                    quest.Refresh(rawData);
                    quest.NetworkUpdateReceived();
                }
                else
                {
                    quest = new Quest(rawData);
                    Quests[quest.ServerID] = quest;
                }
                returnList.Add(quest);
            }
            //note...we set unseen to the complete ones you havent claimed
            NotificationState.SetUnseenNotifications(NotificationState.NotificationTypes.Quests, UnclaimedCompleteQuests.Count);
            QuestStateUpdated(returnList);
        }
        
        void OnSave(PropertyList properties)
        {
            string seenQuestsSave = JsonUtility.ToJson(seenQuests);
            properties.AddProperty(seenQuestsSaveKey, seenQuestsSave);
        }

        void OnLoad(PropertyList properties, bool isNewFile)
        {
            if (properties.PropertyValid(seenQuestsSaveKey))
            {
                string seenQuestSave = properties.AsString(seenQuestsSaveKey);
                // Replaces the seen set wholesale; without a saved key the current set is kept.
                seenQuests = JsonUtility.FromJson<SeenQuests>(seenQuestSave);
            }
        }
    }
}
