/*
 * Mirrors the player's VIP state into bindables for the UI. It derives progress from the level
 * definitions: how much XP remains in the current level and what share is filled. The static
 * ProjectVipLevel overloads predict which level an XP gain would reach. They treat each level's Xp
 * as the amount needed to leave that level and reset XP to zero on each level up.
 */
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using System;
using UnityEngine;

namespace MileRa
{
    public class VipStateView : NetworkItemView<VipState>
    {
        public readonly Bindable<int> Xp = new Bindable<int>();
        public readonly Bindable<int> XpLevel = new Bindable<int>();
        public readonly Bindable<DateTime> EndDate = new Bindable<DateTime>();
        public readonly Bindable<DateTime> StartDate = new Bindable<DateTime>();
        public readonly Bindable<int> RewardLevelAvailable = new Bindable<int>();
        public readonly Bindable<int> RewardLevelCollected = new Bindable<int>();
        public readonly Bindable<int> LoginChainLevel = new Bindable<int>();
        public readonly Bindable<int> LoginChainProtection = new Bindable<int>();
        public readonly Bindable<bool> IsVip = new Bindable<bool>();
        public readonly Bindable<float> XpLevelProportion = new Bindable<float>();
        public readonly Bindable<int> XpToNextLevel = new Bindable<int>();
        public readonly Bindable<bool> MaxLevelReached = new Bindable<bool>();
        public readonly Bindable<int> DailyXp = new Bindable<int>();
        public readonly Bindable<int> DailyXpChain = new Bindable<int>();
        public readonly Bindable<VipLevelDefinition> CurrentLevelDefinition = new Bindable<VipLevelDefinition>();
        public readonly Bindable<bool> IsNewLevel = new Bindable<bool>();

        public override void Refresh()
        {
            base.Refresh();
            if(Item == null)
            {
                return;
            }

            Xp.Value = Item.Xp;
            XpLevel.Value = Item.XpLevel;
            MaxLevelReached.Value = Item.MaxLevelReached;
            CurrentLevelDefinition.Value = GameDefinitions.VipLevels[XpLevel.Value];

            // Example: Xp 30 in a level whose Xp is 100 gives XpToNextLevel 70 and
            // XpLevelProportion 0.3; at max level they are fixed at 0 and 1.
            if (!MaxLevelReached)
            {
                var levelData = GameDefinitions.VipLevels[XpLevel.Value];
                XpToNextLevel.Value = Mathf.Max(0, levelData.Xp - Xp.Value);
                XpLevelProportion.Value = ((float)Xp.Value / levelData.Xp);
            }
            else
            {
                XpToNextLevel.Value = 0;
                XpLevelProportion.Value = 1f;
            }

            EndDate.Value = Item.EndDate;
            StartDate.Value = Item.StartDate;
            RewardLevelAvailable.Value = Item.RewardLevelAvailable;
            RewardLevelCollected.Value = Item.RewardLevelCollected;
            LoginChainLevel.Value = Item.LoginChainLevel;
            LoginChainProtection.Value = Item.LoginChainProtection;
            IsVip.Value = Item.IsVip;

            int chain = 0;
            // CalculateDailyLoginXp returns the XP and reports the chain through its out
            // parameter.
            DailyXp.Value = Item.CalculateDailyLoginXp(out chain);
            DailyXpChain.Value = chain;
            IsNewLevel.Value = Item.IsNewLevel;
        }

        /// <summary>
        /// Projects from the local player's current VIP level and XP.
        /// </summary>
        public static VipLevelDefinition ProjectVipLevel(int xpFromCurrent, out int xpToNextLevel)
        {
            return ProjectVipLevel(PlayerState.me.VipLevel, PlayerState.me.VipState.Xp, xpFromCurrent, out xpToNextLevel);
        }
        public static VipLevelDefinition ProjectVipLevel(int currentLevel, int currentXp, int xpToAdd, out int xpToNextLevel)
        {
            // Stays 0 when xpToAdd is zero or negative, and the current level is returned.
            xpToNextLevel = 0;

            // An unknown starting level gives null.
            if(!GameDefinitions.VipLevels.ContainsKey(currentLevel))
            {
                return null;
            }

            // Example: level 1 needs 100 and level 2 needs 200. Starting at level 1 with 30 XP and
            // adding 150, 70 finishes level 1 and 80 carries into level 2. Level 2 is returned
            // with 120 to go.
            while(xpToAdd > 0)
            {
                var current = GameDefinitions.VipLevels[currentLevel];
                xpToNextLevel = Mathf.Max(0, current.Xp - currentXp);

                if(xpToAdd < xpToNextLevel)
                {
                    xpToNextLevel = xpToNextLevel - xpToAdd;
                    break;
                }

                xpToAdd -= xpToNextLevel;
                currentXp = 0;

                // At the last defined level the leftover XP is dropped and 0 is reported.
                if (!GameDefinitions.VipLevels.ContainsKey(currentLevel+1))
                {
                    xpToNextLevel = 0;
                    break;
                }

                currentLevel++;
                // An exact fit ends the loop here, with the whole next level still to go.
                xpToNextLevel = GameDefinitions.VipLevels[currentLevel].Xp;
            }

            return GameDefinitions.VipLevels[currentLevel];
        }
    }
}
