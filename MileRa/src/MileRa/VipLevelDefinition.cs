/*
 * Client-side copy of one VIP level's server data: thresholds, login-chain tuning, images, and
 * effects and rewards converted to EffectDefinition. The fields are readonly references, but the
 * dictionary and lists they point to can still be changed after construction.
 */
using Lorsalio.Server;
using System.Collections.Generic;

namespace MileRa
{
    public class VipLevelDefinition
    {
        public readonly int Level;
        public readonly int Xp;
        public readonly int DailyXp;
        public readonly float LoginChainMultiplier;
        public readonly float LoginChainMaxMultiplier;
        public readonly float LoginChainMaxDays;
        public readonly int TimeAdded;
        public readonly Dictionary<ImageTypes, int> Images;
        public readonly List<EffectDefinition> Effects;
        public readonly List<EffectDefinition> Rewards;

        public VipLevelDefinition(Lorsalio.Server.VipLevelDefinition vipLevelDefinition)
        {
            Effects = new List<EffectDefinition>();
            Rewards = new List<EffectDefinition>();
            Level = vipLevelDefinition.level;
            Xp = vipLevelDefinition.xp;
            DailyXp = vipLevelDefinition.dailyXp;
            LoginChainMultiplier = vipLevelDefinition.loginChainMultiplier;
            LoginChainMaxMultiplier = vipLevelDefinition.loginChainMaxMultiplier;
            LoginChainMaxDays = vipLevelDefinition.loginChainMaxDays;
            TimeAdded = vipLevelDefinition.timeAdded;
            Images = vipLevelDefinition.image.ToDictionary();
            // Effects and rewards are converted in the server's order and kept in separate lists,
            // so each list's positions match its source.
            foreach (var effect in vipLevelDefinition.effects)
            {
                Effects.Add(new EffectDefinition(effect));
            }
            foreach (var effect in vipLevelDefinition.rewards)
            {
                Rewards.Add(new EffectDefinition(effect));
            }
        }
    }
}
