/*
 * Shows the rewards for a VIP level-up and lets the player claim them. The parameters carry the
 * old and new levels. Refresh lists the current level's effects followed by the rewards of every
 * level gained, merging rewards of the same effect type, and sums the time each gained level adds.
 * Refresh runs when the page is shown with a positive new level and again whenever CurrentVipState
 * is assigned, so the result depends on both having been supplied.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using System.Collections.Generic;

namespace MileRa
{
    [Serializable]
    public class VipRewardsParameters : GuiPageParameters
    {
        public int NewLevel;
        public int OldLevel;
    }

    public class VipRewardsDialog : GuiPageContent
    {
        public readonly Bindable<List<EffectDefinition>> Rewards = new Bindable<List<EffectDefinition>>();
        public readonly Bindable<TimeSpan> TimeAdded = new Bindable<TimeSpan>();

        public readonly Bindable<int> NewLevel = new Bindable<int>();
        public readonly Bindable<int> OldLevel = new Bindable<int>();
        public readonly Bindable<bool> BusyClaiming = new Bindable<bool>();

        VipState currentVipState;

        public VipState CurrentVipState { set { currentVipState = value; Refresh(); } }

        public override void OnShow(GuiPageParameters parameters)
        {
            var vipParams = parameters as VipRewardsParameters;
            if (vipParams != null && vipParams.NewLevel > 0)
            {
                NewLevel.Value = vipParams.NewLevel;
                OldLevel.Value = vipParams.OldLevel;
                Refresh();
            }
        }

        public void ClaimRewards()
        {
            // The rewards up to the new level are collected; the answer clears the flag and closes all pages.
            BusyClaiming.Value = true;
            PlayerState.Instance.RequestVipRewardsCollect(NewLevel, (messageId, status) =>
            {
                BusyClaiming.Value = false;
                DialogSystem.Instance.CloseAllPages();
            });
        }

        private void Refresh()
        {
            // The same list object is reused and cleared rather than replaced. After it is
            // refilled, the change is announced with MarkChanged below instead of by assigning
            // Value.
            if (Rewards.Value == null) { Rewards.Value = new List<EffectDefinition>(); }
            Rewards.Value.Clear();
            var timeToAdd = 0;

            if (currentVipState != null)
            {
                // Indexed by the state's current XP level, so these effects belong to the level
                // the state holds now, not necessarily to NewLevel.
                var vipLevelDef = GameDefinitions.VipLevels[currentVipState.XpLevel];

                Rewards.Value.AddRange(vipLevelDef.Effects);

                if (NewLevel > OldLevel)
                {
                    
                    var summedResources = new List<EffectDefinition>();
                    // Walks only the gained levels. For example, OldLevel 3 and NewLevel 5 visits
                    // levels 4 and 5.
                    for (int i = OldLevel + 1; i <= NewLevel; i++)
                    {
                        var vipLevel = GameDefinitions.VipLevels[i];
                        if (vipLevel != null)
                        {
                            timeToAdd += vipLevel.TimeAdded;
                            foreach (var reward in vipLevel.Rewards)
                            {
                                var markedAsFound = false;
                                for (int j = 0; j < summedResources.Count && markedAsFound == false; ++j)
                                {
                                    // A matching effect type replaces the stored entry with one
                                    // built from it and this reward's Delta, so rewards of one
                                    // type from several levels end up as a single entry. The break
                                    // stops at the first match.
                                    if (reward.IsTheSameEffectType(summedResources[j]))
                                    {
                                        summedResources[j] = new EffectDefinition(summedResources[j], reward.Delta);
                                        markedAsFound = true;
                                        break;
                                    }
                                }
                                if (markedAsFound == false)
                                {
                                    summedResources.Add(reward);
                                }
                            }
                        }
                    }

                    Rewards.Value.AddRange(summedResources);
                }

                // timeToAdd counts seconds, so two levels adding 3600 and 7200 give 3 hours. It is
                // set only when a VIP state is present.
                TimeAdded.Value = new TimeSpan(0, 0, timeToAdd);
            }

            Rewards.MarkChanged();
            
        }
    }
}
