/*
 * Holds client-side hero data built from a server record, and works out level progress from the
 * hero level table and the owning player's HeroXP. With no server record, the constructor uses
 * starter values: level 1, next level 2, free state and empty subject and captive lists. The
 * progress methods need a player and return zero without one. They read XP each time they are
 * called, so their results follow the player's current resource.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Utils;

namespace MileRa {
	// Basically a DTO
	public class HeroInfo {
		public HeroAvatars HeroAvatar;
		public HeroStates HeroState;
		public DateTime LastStateChange;
		public string Conqueror;
		public string Sacrificer;
		public List<string> Subjects;
		public List<string> Captives;
		public int CastleLevel;

		/// <summary>
		/// These level values are set only in the constructor and are not refreshed afterwards.
		/// </summary>
		public int HeroLevel { get; private set; }
		public int NextHeroLevel { get; private set; }
		public bool IsMaxHeroLevel { get; private set; }
		public Player HeroPlayer;

		public HeroInfo(Lorsalio.Server.HeroInfo heroInfo, Player player = null){
			HeroPlayer = player;
			if(heroInfo == null) {
				HeroLevel = 1;
				NextHeroLevel = 2;
				IsMaxHeroLevel = false;
				HeroAvatar = HeroAvatars.Default;
				HeroState = HeroStates.Free;
				LastStateChange = TimeUtils.FromUnixTime(0);
				Conqueror = null;
				Subjects = new List<string>();
				Captives = new List<string>();
				CastleLevel = 1;
				Sacrificer = null;
			} else {
				HeroLevel = heroInfo.heroLevel;

				// A null entry for the level above is treated as the maximum level, and then
				// NextHeroLevel equals HeroLevel. For example, level 5 with no level 6 entry gives
				// NextHeroLevel 5.
				var heroLevelDefinition = GameDefinitions.HeroLevels[HeroLevel + 1];
				IsMaxHeroLevel = heroLevelDefinition == null;

				NextHeroLevel = IsMaxHeroLevel ? HeroLevel : HeroLevel + 1;
				HeroAvatar = (HeroAvatars)(heroInfo.heroAvatar == 0 ? (int)HeroAvatars.Default : heroInfo.heroAvatar);
				HeroState = (HeroStates)(heroInfo.heroState == 0 ? (int)HeroStates.Free : heroInfo.heroState);
				LastStateChange = TimeUtils.FromUnixTime(heroInfo.lastStateChange);
				Conqueror = heroInfo.conqueror;
				// These take the server's list objects as they are, without the empty-list
				// fallback used in the branch above.
				Subjects = heroInfo.subjects;
				Captives = heroInfo.captives;
				CastleLevel = heroInfo.castleLevel;
				Sacrificer = heroInfo.sacrificer;
			}
		}

		public float ProgressToNextHeroLevel() {
			if(HeroPlayer == null) {
				return 0f;
			}

			var nextLevel = GameDefinitions.HeroLevels[HeroLevel + 1];
			if(nextLevel == null) {
				// At the maximum level, progress is reported as 1.
				return 1;
			}

			var currentXP = HeroPlayer.GetResourceCurrentAmount(Resources.HeroXP, 0, false);
			var currentLevelDef = GameDefinitions.HeroLevels[HeroLevel];
			// Progress is measured from the current level's XP requirement, or from 0 when that
			// level has no entry. With a floor of 100, a next level at 300 and 200 XP, the result
			// is (200-100)/(300-100) = 0.5.
			var floor = currentLevelDef == null ? 0 : currentLevelDef.XPRequired;
			return (float)(currentXP - floor)/ (float)(nextLevel.XPRequired - floor);
		}

		public int XPToNextHeroLevel() {
			if(HeroPlayer == null) {
				return 0;
			}

			var nextLevel = GameDefinitions.HeroLevels[HeroLevel + 1];
			if(nextLevel == null) {
				return 0;
			}

			var currentXP = HeroPlayer.GetResourceCurrentAmount(Resources.HeroXP, 0, false);
			// This is the XP still needed, counted from zero rather than from the floor. With the
			// next level at 300 and 200 XP, the result is 100.
			return nextLevel.XPRequired - currentXP;
		}
	}
}
