/*
 * Holds the player's VIP progress and works out VIP status and login rewards. The constructor
 * layers three sources: default levels of 1, then the local player's current VipState, then the
 * server's values. Derived properties and CalculateDailyLoginXp read level settings from
 * GameDefinitions.VipLevels. The static GetCurrentVIPBonus caches summed level effects per setting
 * and clears that cache whenever the player's VIP level changes.
 */
namespace MileRa
{
    using System;
    using System.Collections.Generic;
    using Lorsalio.Server;
    using Lorsalio.Utils;
    using UnityEngine;

    public class VipState : NetworkItem
    {
        public VipState(Lorsalio.Server.VipState serverVipState)
        {
            // These five levels start at 1 so that they stay at least 1 when neither source
            // supplies a positive value.
            this.LoginChainLevel = 1;
            this.LoginChainProtection = 1;
            this.RewardLevelAvailable = 1;
            this.RewardLevelCollected = 1;
            this.XpLevel = 1;

            this.IsNewLevel = false;
            
            // update from current
            if (PlayerState.me != null && PlayerState.me.VipState != null)
            {
                this.Xp = PlayerState.me.VipState.Xp;
                this.XpLevel = PlayerState.me.VipState.XpLevel;
                this.LoginChainLevel = PlayerState.me.VipState.LoginChainLevel;
                this.LoginChainProtection = PlayerState.me.VipState.LoginChainProtection;
                this.RewardLevelAvailable = PlayerState.me.VipState.RewardLevelAvailable;
                this.RewardLevelCollected = PlayerState.me.VipState.RewardLevelCollected;
                this.EndDate = PlayerState.me.VipState.EndDate;
                this.StartDate = PlayerState.me.VipState.StartDate;
                this.LastLoginDate = PlayerState.me.VipState.LastLoginDate;
                this.IsNewLevel = PlayerState.me.VipState.IsNewLevel;
            }

            // update from server (overwrites all non-zero values)
            if (serverVipState != null)
            {
                // Xp and IsNewLevel are taken from the server as they are, even when zero or
                // false. The other fields change only for positive values.
                this.Xp = serverVipState.xp;
                if (serverVipState.xpLevel > 0)
                {
                    this.XpLevel = serverVipState.xpLevel;
                }

                if (serverVipState.loginChainLevel > 0)
                {
                    this.LoginChainLevel = serverVipState.loginChainLevel;
                }

                if (serverVipState.loginChainProtection > 0)
                {
                    this.LoginChainProtection = serverVipState.loginChainProtection;
                }

                if (serverVipState.rewardLevelAvailable > 0)
                {
                    this.RewardLevelAvailable = serverVipState.rewardLevelAvailable;
                }

                if (serverVipState.rewardLevelCollected > 0)
                {
                    this.RewardLevelCollected = serverVipState.rewardLevelCollected;
                }

                if (serverVipState.endDate > 0)
                {
                    this.EndDate = TimeUtils.FromUnixTime(serverVipState.endDate);
                }

                if (serverVipState.startDate > 0)
                {
                    this.StartDate = TimeUtils.FromUnixTime(serverVipState.startDate);
                }

                if (serverVipState.lastLoginDate > 0)
                {
                    this.LastLoginDate = TimeUtils.FromUnixTime(serverVipState.lastLoginDate);
                }

                this.IsNewLevel = serverVipState.isNewLevel;
            }
        }

        public int Xp { get; private set; }

        public int XpLevel { get; private set; }

        public int LoginChainLevel { get; private set; }

        public int LoginChainProtection { get; private set; }

        public int RewardLevelAvailable { get; private set; }

        public int RewardLevelCollected { get; private set; }

        public DateTime EndDate { get; private set; }

        public DateTime StartDate { get; private set; }
        
        public DateTime LastLoginDate { get; private set; }

        public bool IsNewLevel { get; private set; }

        public bool IsVip
        {
            // VIP needs at least one second left before EndDate. An EndDate that was never set
            // keeps the DateTime default, which is in the past, so it gives false.
            get { return ((this.EndDate - ServerTime.CurrentTime).TotalMilliseconds >= 1000d); }
        }

        public bool MaxLevelReached
        {
            get
            {
                // True when GameDefinitions has no entry for the next level.
                return !GameDefinitions.VipLevels.ContainsKey(XpLevel + 1);
            }
        }

        public VipLevelDefinition CurrentLevelDefinition
        {
            get { return GameDefinitions.VipLevels[XpLevel]; }
        }

        public int CalculateDailyLoginXp()
        {
            int chain = 0;
            var dailyLoginXp = CalculateDailyLoginXp(out chain);
            return dailyLoginXp;
        }

        public int CalculateDailyLoginXp(out int daysChain)
        {
            var vipLevel = GameDefinitions.VipLevels[this.XpLevel];
            if (vipLevel != null)
            {
                // The login chain counts only up to the level's maximum days.
                var chainLevel = Mathf.Min((float)this.LoginChainLevel, vipLevel.LoginChainMaxDays);
                
                // Example: DailyXp 100, multiplier 0.1, chain 4 (max days 7), max multiplier 0.5.
                // The multiplier is 0.1×3 = 0.3, below the cap, so xp = 100×1.3 = 130. Day 1 of a
                // chain adds no bonus.
                var multiplier = vipLevel.LoginChainMultiplier * (chainLevel-1);
                multiplier = Math.Min(vipLevel.LoginChainMaxMultiplier, multiplier);
                var xp = (float)vipLevel.DailyXp*(1+multiplier);

                daysChain = (int)chainLevel;
                // daysChain reports the chain length after the cap. The xp is rounded down.
                return Mathf.FloorToInt(xp);
            }

            daysChain = 0;
            return 0;
        }

        private static Dictionary<GlobalSettings, int> vipBonusCache;
        /// <summary>
        /// Records which VIP level the cached bonuses belong to; a different level clears the cache
        /// before lookup.
        /// </summary>
        private static int cacheVipLevel = 0;
        public static int GetCurrentVIPBonus(GlobalSettings settingType)
        {
            // Non-VIP players get 0 and leave the cache untouched.
            if (PlayerState.me.IsVip)
            {
                if (vipBonusCache == null)
                    vipBonusCache = new Dictionary<GlobalSettings, int>();

                if (cacheVipLevel != PlayerState.me.VipLevel)
                {
                    vipBonusCache.Clear();
                    cacheVipLevel = PlayerState.me.VipLevel;
                }

                
                if (!vipBonusCache.ContainsKey(settingType))
                {
                    // Adds up the Delta of every effect of the current level for this setting. For
                    // example, two matching effects of 5 and 10 give 15. A setting with no effects
                    // is cached as 0.
                    var bonus = 0;
                    var levelDef = GameDefinitions.VipLevels[cacheVipLevel];
                    foreach (var effectDefinition in levelDef.Effects)
                    {
                        if (effectDefinition.SettingType == settingType)
                        {
                            bonus += effectDefinition.Delta;
                        }
                    }
                    vipBonusCache[settingType] = bonus;
                }

                return vipBonusCache[settingType];
            }
            return 0;
        }
    }
}
