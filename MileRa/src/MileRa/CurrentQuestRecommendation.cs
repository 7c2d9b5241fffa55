using System.Collections.Generic;
using Lorsalio;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// View for updating the quest button with quests recommondations and notifications.
    /// </summary>
    public class CurrentQuestRecommendation : MonoBehaviour
    {
        /// <summary>
        /// Bindalble for the current recommended quest.
        /// </summary>
        public readonly Bindable<Quest> RecommendedQuest = new Bindable<Quest>();
        
        /// <summary>
        /// Bindable for a quest that must be marked as complete.
        /// </summary>
        public readonly Bindable<Quest> QuestToClaim = new Bindable<Quest>();
        
        /// <summary>
        /// Bindable for whether there is a recommended quest.
        /// </summary>
        public readonly Bindable<bool> RecommendationAvailable = new Bindable<bool>();
        
        /// <summary>
        /// Bindable for whether there is a quest to be claimed.
        /// </summary>
        public readonly Bindable<bool> QuestToClaimAvailable = new Bindable<bool>();
        
        /// <summary>
        /// Bindable for whether there are quests that must be claimed by the players.
        /// </summary>
        public readonly Bindable<bool> MustClaimQuests = new Bindable<bool>();
        
        /// <summary>
        /// Bindable for whether there are are any active quests for the user. False if the user has no unclaimed quests.
        /// </summary>
        public readonly Bindable<bool> AnyActiveQuests = new Bindable<bool>();

        /// <summary>
        /// The key used for saving persistent state.
        /// </summary>
        private string SeenQuestsSaveKey
        {
            get
            {
                // The player id is appended so each account on the device keeps its own list of
                // seen quests. Reads PlayerState.me, so callers check it for null first.
                return "SEEN__COMPLETE_QUEST_IDS" + PlayerState.me.PlayerId;
            }
        }

        /// <summary>
        /// The quests that have been seen and therefore shouldn't show any notifications.
        /// </summary>
        private QuestState.SeenQuests seenQuests = new QuestState.SeenQuests();

        /// <summary>
        /// OnEnable handler.
        /// </summary>
        public void OnEnable()
        {
            QuestState.Instance.QuestStateUpdated += OnQuestStateChanged;
            PlayerState._onVipStateUpdated += OnVipStateUpdated;
            PlayerState._onUpdatePlayerState += OnPlayerStateUpdated;
            OnQuestStateChanged();
        }

        /// <summary>
        /// OnDisable handler.
        /// </summary>
        public void OnDisable()
        {
            PlayerState._onVipStateUpdated -= OnVipStateUpdated;
            PlayerState._onUpdatePlayerState -= OnPlayerStateUpdated;
            QuestState.Instance.QuestStateUpdated -= OnQuestStateChanged;
        }

        /// <summary>
        /// Awake handler that adds load and save handlers for local state loading and saving.
        /// </summary>
        public void Awake()
        {
            PropertyStore.AddSaveHandler(OnSave);
            // Load and save handlers live for the whole object lifetime, not only while enabled,
            // so seen quests persist even while the view is hidden.
            PropertyStore.AddLoadHandler(OnLoad,true);
        }

        /// <summary>
        /// OnDestroy handler that removes the load and save handlers.
        /// </summary>
        public void OnDestroy()
        {
            PropertyStore.RemoveSaveHandler(OnSave);
            PropertyStore.RemoveLoadHandler(OnLoad);
        }

        /// <summary>
        /// Picks the completed quest to claim and the recommended quest.
        /// Newly completed quests are only offered once the FTUE phase is set.
        /// </summary>
        private void OnQuestStateChanged(List<Quest> quests = null)
        {
            List<Quest> completedQuests = QuestState.Instance.UnclaimedCompleteQuests;
            // Newest first. This sorts the list returned by QuestState in place.
            completedQuests.Sort(LastUpdatedQuestComparer);

            bool hasFinishedFTUE = (FTUEPhaseTypes)FTUEManager.Instance.Phase != FTUEPhaseTypes.None;
            Quest questToClaim = null;

            for (int i = 0; i < completedQuests.Count; i++)
            {
                bool isNewQuest = false;
                Quest q = completedQuests[i];
                if (!seenQuests.Seen.Contains(q.QuestID))
                {
                    isNewQuest = true;
                    // Marked seen on first sight even when skipped below, so a quest completed
                    // during the FTUE is never offered as new later.
                    seenQuests.Seen.Add(q.QuestID);
                }

                // A newly completed quest is only shown once the FTUE is done
                if (isNewQuest && !hasFinishedFTUE)
                {
                    continue;
                }

                // Once a quest is picked, later iterations test that same quest again, so the
                // first quest that passes the checks stays chosen and the list is newest first.
                Quest latestCompletedQuest = questToClaim ?? q;
                
                if (!latestCompletedQuest.SetDefinition.AllowedToCollect())
                {
                    continue;
                }
                    
                // Timed quest sets are not offered for claiming after the FTUE.
                if (latestCompletedQuest.SetDefinition.IsTimed && hasFinishedFTUE)
                {
                    continue;
                }

                questToClaim = latestCompletedQuest;
            }

            QuestToClaim.Value = questToClaim;
            QuestToClaimAvailable.Value = questToClaim != null;

            RecommendedQuest.Value = QuestState.Instance.RecommendedQuest;
            // A claimable quest takes priority: the recommendation is only shown when there is
            // nothing to claim.
            RecommendationAvailable.Value = RecommendedQuest.Value != null && !QuestToClaimAvailable.Value;
            // Counts all unclaimed quests, including ones the loop skipped as new or timed, so
            // this can be true while QuestToClaim is null.
            MustClaimQuests.Value = !RecommendationAvailable.Value && QuestState.Instance.UnclaimedQuests.FindAll(q => q.Completed && q.SetDefinition.AllowedToCollect()).Count > 0;

            AnyActiveQuests.Value = QuestState.Instance.UnclaimedQuests.Count > 0;
        }

        private void OnPlayerStateUpdated()
        {
            OnQuestStateChanged();
        }

        private void OnVipStateUpdated(VipState vipState, bool isNewLevel)
        {
            OnQuestStateChanged();
        }

        /// <summary>
        /// Sorts quests by most recently updatedd.
        /// </summary>
        private int LastUpdatedQuestComparer(Quest a, Quest b)
        {
            // Null quests sort after all others.
            if (a == null)
            {
                return 1;
            }

            if (b == null)
            {
                return -1;
            }

            // Negated to give descending order, so the most recently updated quest comes first.
            return -a.LastUpdated.CompareTo(b.LastUpdated);
        }

        /// <summary>
        /// Saves the seen quests to local state.
        /// </summary>
        private void OnSave(PropertyList properties)
        {
            if (PlayerState.me == null) return;
            string saveString = JsonUtility.ToJson(seenQuests);
            properties.AddProperty<string>(SeenQuestsSaveKey, saveString);
        }

        /// <summary>
        /// Loads the seen quests from local state.
        /// </summary>
        private void OnLoad(PropertyList properties, bool isNewFile)
        {
            if (PlayerState.me == null) return;
            if (properties.PropertyValid(SeenQuestsSaveKey))
            {
                string value = properties.AsString(SeenQuestsSaveKey);
                // Replaces the in-memory set entirely with the loaded one.
                seenQuests = JsonUtility.FromJson<QuestState.SeenQuests>(value);
            }
        }
    }
}
