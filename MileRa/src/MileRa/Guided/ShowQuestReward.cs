/*
 * Tutorial step that queues a toast announcing the rewards of the command's quest, then advances
 * after the command's delay. Each reward amount is worked out the same way, from the level of the
 * building on the city map's castle tile.
 */
using UnityEngine;
using System.Collections.Generic;
using Lorsalio.Localisation;
using Lorsalio.UI;

namespace MileRa.Guided
{
    public class ShowQuestReward : GuidedProcess
    {
        public ShowQuestReward(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter()
        {
            List<ResourceAmount> amounts = CalculateRewards(GameDefinitions.Quests[instruction.QuestID]);

            OptionallyLocalisedString notificationMessage = new OptionallyLocalisedString(Strings.TOAST_QUEST_REWARD_RECIEVED);
            ToastMessage notification = new ToastMessage(NotificationTypes.GenericOnline, notificationMessage, notificationMessage);
            notification.AddResources(amounts);

            ToastSystem.Instance.QueueToast(notification);

            processor.StopAllCoroutines();
            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));

            return true;
        }

        public List<ResourceAmount> CalculateRewards(QuestDefinition Definition)
        {
            // A quest with no rewards yields an empty list, so the toast carries no resources.
            var rewardableItems = new List<ResourceAmount>();
            for (int i = 0; i < Definition.Rewards.Count; i++)
            {
                QuestRewardDefinition reward = Definition.Rewards[i];
                // The castle tile is looked up inside the loop, but every reward reads the same
                // building level, so a quest with three rewards yields three amounts for that one
                // level.
                CityTile tile = MonoSingleton<CityMapView>.Instance.FindTile(CityTiles.Castle);
                rewardableItems.Add(reward.GetAmount(tile.Building.Level));
            }

            return rewardableItems;
        }

        public override void OnCleanUp()
        {
        }
    }
}
