/*
 * Wraps server-supplied definition records from Lorsalio.Server into client-side objects. Each
 * constructor copies its record once, casting raw integer ids to the client's enums and turning
 * label, image, stat and cost lists into dictionaries. Prerequisite is the type with live logic:
 * CurrentCount reads the player, entity, base, card inventory, squad, quest and arena singletons,
 * and IsMet, Progress and CompareTo all build on it against TargetCount. Quest, research-category
 * and monster-type definitions hold Prerequisites. QuestSetDefinition works out refresh times from
 * server time shifted by the player's timezone offset.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Lorsalio;

namespace MileRa {
	using Server = Lorsalio.Server;
	using Mathf = UnityEngine.Mathf;

	public class HeroAvatarDefinition {
		public readonly HeroAvatars AvatarId; 
		/// <summary>
		/// Initialised at declaration so that empty server lists leave empty dictionaries. Each
		/// value is the crc stored for one hero state.
		/// </summary>
		public readonly Dictionary<HeroStates, int>
			Avatars = new Dictionary<HeroStates, int>(),
			AvatarThumbs = new Dictionary<HeroStates, int>(),
			AvatarBackgrounds = new Dictionary<HeroStates, int>();
		public readonly int SortOrder;
		public readonly bool CanSelect;
		public HeroAvatarDefinition(Server.HeroAvatarDefinition serverDef) {
			AvatarId = (HeroAvatars)serverDef.avatarId;
			SortOrder = serverDef.sortOrder;
			CanSelect = serverDef.canSelect;
			// Writing through the indexer means that if the server lists the same state twice, the
			// later entry overwrites the earlier one rather than throwing.
			foreach (var a in serverDef.avatar) {
				Avatars[(HeroStates)a.state] = a.crc;
			}
			foreach (var a in serverDef.avatarThumb) {
				AvatarThumbs[(HeroStates)a.state] = a.crc;
			}
			foreach (var a in serverDef.avatarBackground) {
				AvatarBackgrounds[(HeroStates)a.state] = a.crc;
			}
		}
	}

	public class HeroEquipmentDefinition {
		public readonly Resources Type;
		public readonly EquipmentSlots Slot;
		public readonly int RequiredHeroLevel;
		public HeroEquipmentDefinition(Server.HeroEquipmentDefinition serverDefinition) {
			Type = (Resources)serverDefinition.type;
			Slot = (EquipmentSlots)serverDefinition.slot;
			RequiredHeroLevel = serverDefinition.reqHeroLevel;
		}
	}
	public class HeroLevelDefinition {
		public int Level;
		public int XPRequired;
		public int ResurrectionTimeMinutes;
		/// <summary>
		/// Filled in the constructor by wrapping each server effect, in server order.
		/// </summary>
		public List<EffectDefinition> Effects = new List<EffectDefinition>();
		public HeroLevelDefinition(Server.HeroLevelDefinition serverDef) {
			Level = serverDef.level;
			XPRequired = serverDef.xpRequired;
			ResurrectionTimeMinutes = serverDef.resurrectionTimeMinutes;
			foreach (var eff in serverDef.effects) {
				Effects.Add(new EffectDefinition(eff));
			}
		}
	}
	public class HeroStateDefinition {
		public readonly HeroStates State;
		public readonly Dictionary<LabelTypes, Strings> Labels;
		public HeroStateDefinition(Server.HeroStateDefinition serverDef) {
			State = (HeroStates)serverDef.state;
			Labels = serverDef.label.ToDictionary();
		}
	}

	public class InterstitialDefinition {
		public readonly InterstitialTypes InterstitialType;
		public readonly Dictionary<LabelTypes, Strings> Labels = new Dictionary<LabelTypes, Strings>();
		public readonly Dictionary<ImageTypes, int> Images;
		public readonly bool ShowInCity;
		public readonly bool ShowInMap;
		public readonly bool ShowAnywhere;
		public readonly int Priority;
		public readonly int DialogCRC;

		public InterstitialDefinition(Server.InterstitialDefinition interstitialDef) {
			InterstitialType = (InterstitialTypes)interstitialDef.type;
			ShowInCity = interstitialDef.showInCity;
			ShowInMap = interstitialDef.showInMap;
			ShowAnywhere = interstitialDef.showAnywhere;
			Priority = interstitialDef.priority;
			Labels = interstitialDef.label.ToDictionary();
			DialogCRC = interstitialDef.dialog;
			Images = interstitialDef.image.ToDictionary();
		}
	}

	public class LanguageDefinition {
		public readonly Languages Language;
		public readonly string Code;
		public readonly bool Localised;
		public readonly bool ChatTranslate;
		public readonly string Name;

		public LanguageDefinition(Server.LanguageDefinition definition) {
			Language = (Languages)definition.language;
			Code = definition.code;
			Localised = definition.localised;
			ChatTranslate = definition.chatTranslate;
			Name = definition.name;
		}
	}

	public class MonsterTypeDefinition {
		public readonly Dictionary<LabelTypes, Strings> Labels;
		public readonly Dictionary<ImageTypes, int> Images = new Dictionary<ImageTypes, int>();
		public readonly MonsterTypes Type;
		public Dictionary<Stats, float> Stats = new Dictionary<Stats, float>();
		public bool IsActiveInGame;
		public bool IsRace;
		public int RaceIndex;
		public List<Prerequisite> Prerequisites = new List<Prerequisite>();
		public MonsterTypeDefinition(Server.MonsterTypeDefinition definition) {
			Labels = definition.label.ToDictionary();
			Images = definition.image.ToDictionary();
			Type = (MonsterTypes)definition.monsterType;
			Stats = definition.stat.ToDictionary();
			IsActiveInGame = definition.isActive;
			IsRace = definition.isRace;
			RaceIndex = definition.raceIndex;
			foreach (var prereq in definition.prerequisites) {
				Prerequisites.Add(new Prerequisite(prereq));
			}
		}
	}

	public class MonumentTierDefinition {
		public readonly int Level;
		public readonly int Guardians;
		public readonly Dictionary<Resources, long> Resources;
		public readonly int MonumentTokens;
		public MonumentTierDefinition(Server.MonumentTierDefinition definition) {
			Level = definition.level;
			Guardians = definition.guardians;
			Resources = new Dictionary<Resources, long>();
			// Built with the indexer, so when a resource type repeats in the server cost list, the
			// last amount wins.
			foreach (var c in definition.cost) {
				Resources[(Resources)c.type] = c.amount;
			}
			MonumentTokens = definition.monumentTokens;
		}
	}

	/// <summary>
	/// Fields that don't apply to a given PrerequisiteType keep their default values; CurrentCount
	/// reads only the fields relevant to that type.
	/// </summary>
	public class Prerequisite : IComparable<Prerequisite> {
		public PrerequisiteTypes PrerequisiteType;
		public Entities EntityType;
		public EntityTags EntityTag;
		public Resources ResourceType;
		public BattleSkills SkillType;

		public Monsters MonsterId;
		public Commanders CommanderId;
		public Quests QuestId;
		public Stats StatType;

		public int Level;
		public int Count;

		public bool CanCoverShortfall;

		public string CampaignId;

		/// <summary>
		/// Client-side shortcut for a plain resource requirement. Entity, tag, skill and id fields
		/// stay at their defaults.
		/// </summary>
		public Prerequisite(Resources resourceType, int count, bool canCoverShortfall = false) {
			PrerequisiteType = PrerequisiteTypes.ResourceAmount;
			ResourceType = resourceType;
			Count = count;
			CanCoverShortfall = canCoverShortfall;
		}
		public Prerequisite(Server.Prerequisite prereqDef) {
			EntityType = (Entities)prereqDef.entityType;
			EntityTag = (EntityTags)prereqDef.entityTag;
			PrerequisiteType = (PrerequisiteTypes)prereqDef.prerequisiteType;
			ResourceType = (Resources)prereqDef.resource;
			SkillType = (BattleSkills)prereqDef.skillType;
			CommanderId = (Commanders)prereqDef.commanderId;
			MonsterId = (Monsters)prereqDef.monsterId;
			QuestId = (Quests)prereqDef.questId;
			StatType = (Stats)prereqDef.statType;
			CampaignId = prereqDef.campaignId;
			Level = prereqDef.level;
			Count = prereqDef.count;
			// Prerequisites built from server data never allow covering a shortfall; only the
			// resource constructor can set this.
			CanCoverShortfall = false;
		}

		public bool IsMet() {
			return CurrentCount() >= TargetCount();
		}

		/// <summary>
		/// Resource amounts use Count as-is. Every other type needs at least 1, so a server Count
		/// of 0 still means "at least one". Example: EntityLevel with Count 0 gives target 1, and
		/// Count 3 gives 3.
		/// </summary>
		public int TargetCount() { return PrerequisiteType == PrerequisiteTypes.ResourceAmount ? Count : UnityEngine.Mathf.Max(Count, 1); }

		/// <summary>
		/// Dispatches on PrerequisiteType, and each branch counts live game state. Any type not
		/// handled falls through to return 1, so such a prerequisite counts as met only when its
		/// TargetCount is 1.
		/// </summary>
		public int CurrentCount() {
			if (PrerequisiteType == PrerequisiteTypes.ResourceAmount) {
				return PlayerState.me.GetResourceCurrentAmount(ResourceType); }
			// An entity type takes precedence over a tag, and with neither set, entities of any
			// kind at the level are counted.
			if (PrerequisiteType == PrerequisiteTypes.EntityLevel ||
				PrerequisiteType == PrerequisiteTypes.EntityRemoval) {
				//ORDER MATTERS - Prioritize type then tag
				return EntityType != Entities.None ? MonoSingleton<EntityState>.Instance.EntitiesAtLevel(EntityType, Level) :
					EntityTag != EntityTags.None ? MonoSingleton<EntityState>.Instance.EntitiesAtLevel(EntityTag, Level) : MonoSingleton<EntityState>.Instance.EntitiesAtLevel(Level);
			}
			if (PrerequisiteType == PrerequisiteTypes.AllianceMembership) {
				return PlayerState.me.Alliance == null ? 0 : 1;
			}
			// Level 0 is treated as 1. Only bases whose Type equals EntityType and whose
			// UpgradeLevel reaches the search level are counted.
			if (PrerequisiteType == PrerequisiteTypes.BaseLevel) {
				int searchLevel = Mathf.Max(Level, 1);
				return MonoSingleton<BaseState>.Instance.GetBases(b => { return b.Type == EntityType && b.UpgradeLevel >= searchLevel; }).Count;
			}
			// Counts hired commanders in the Real group that reach the level. A CommanderId of 0
			// matches any commander.
			if (PrerequisiteType == PrerequisiteTypes.CommanderLevel) {
				int count = 0;
				int level = Mathf.Max(Level, 1);
				int commanderCardId = (int)CommanderId;
				foreach (var c in MonoSingleton<CardInventoryState>.Instance.GetCommanders(CardInventoryState.Group.Real).Values) {
					if (c.CommanderState == CommanderStates.Hired && (c.CardId == commanderCardId || commanderCardId == 0)) {
						// The float Level stat is rounded before comparing. Example: 4.6 rounds to
						// 5 and meets Level 5, while 4.4 rounds to 4 and does not.
						if (Mathf.RoundToInt(c.Stats[Stats.Level]) >= level) {
							count++;
						}
					}
				}
				return count;
			}
			// Same counting as the commander branch, but with no hired-state filter, and MonsterId
			// 0 matches any monster.
			if (PrerequisiteType == PrerequisiteTypes.MonsterLevel) {
				int count = 0;
				int level = Mathf.Max(Level, 1);
				int monsterCardId = (int)MonsterId;
				foreach (var m in MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real).Values) {
					if (m.CardId == monsterCardId || monsterCardId == 0) {
						if (Mathf.RoundToInt(m.Stats[Stats.Level]) >= level) {
							count++;
						}
					}
				}
				return count;
			}
			// Counts skills, not monsters: one monster with two qualifying skills adds 2.
			// SkillType 0 matches any skill type.
			if (PrerequisiteType == PrerequisiteTypes.MonsterSkillLevel) {
				int count = 0;
				int level = Mathf.Max(Level, 1);
				int skillType = (int)SkillType;
				foreach (var m in MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real).Values) {
					foreach (var skill in m.Skills) {
						if ((int)skill.Entity.Type == skillType || skillType == 0) {
							if (skill.Entity.Level >= level) {
								count++;
							}
						}
					}
				}
				return count;
			}
			if (PrerequisiteType == PrerequisiteTypes.QuestCompletion) {
				return MonoSingleton<QuestState>.Instance.CompletedQuests.Exists(q => { return q.QuestID == QuestId; }) ? 1 : 0;
			}
			// Result is the troop total of the single largest squad. The commander slot is
			// skipped, and null monster lookups are skipped. Example: squads with 30 and 45 troops
			// return 45.
			if (PrerequisiteType == PrerequisiteTypes.SquadMonsterCount) {
				int maxCount = 0;
				foreach (var s in MonoSingleton<SquadState>.Instance.Squads.Values) {
					int count = 0;
					foreach (var card in s.SquadCards) {
						if (card.Key != SquadGridTypes.Commander) {
							var monster = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[card.Value];
							if (monster == null) { continue; }
							count += Mathf.RoundToInt(monster.Stats[Stats.TroopCount]);
						}
					}
					maxCount = Mathf.Max(count, maxCount);
				}
				return maxCount;
			}
			// Like the branch above, but sums across all squads. With the same two squads the
			// result is 75.
			if (PrerequisiteType == PrerequisiteTypes.TotalMonsterCount) {
				int totalCount = 0;
				foreach (var s in MonoSingleton<SquadState>.Instance.Squads.Values) {
					foreach (var card in s.SquadCards) {
						if (card.Key != SquadGridTypes.Commander) {
							var monster = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[card.Value];
							if (monster == null) { continue; }
							totalCount += Mathf.RoundToInt(monster.Stats[Stats.TroopCount]);
						}
					}
				}
				return totalCount;
			}
			// Returns 1 only when a campaign with this CampaignId exists and has been won. A
			// missing campaign counts as 0.
			if (PrerequisiteType == PrerequisiteTypes.Campaign) {
				ArenaCampaign campaign = MonoSingleton<ArenaState>.Instance.GetCampaigns().Find(c => c.ID == CampaignId);
				return campaign != null && campaign.HasWon ? 1 : 0;
			}

			return 1;
		}

		/// <summary>
		/// Divides by TargetCount, so a non-resource prerequisite with Count 0 measures progress
		/// toward 1. Example: current 3, Count 4 gives 0.75.
		/// </summary>
		public float Progress() {
			return CurrentCount() / (float)TargetCount();
		}

		/// <summary>
		/// List.Sort with this ordering puts the least-progressed prerequisites first. A resource
		/// prerequisite compared with a non-resource one falls back to progress. Every progress
		/// comparison calls CurrentCount on both sides, so sorting queries the game-state
		/// singletons repeatedly.
		/// </summary>
		public int CompareTo(Prerequisite other) {
			//Assuming both prereqs are for resources, sort by resource order
			if (PrerequisiteType == PrerequisiteTypes.ResourceAmount &&
				other.PrerequisiteType == PrerequisiteTypes.ResourceAmount) {
				return ResourceDefinition.Compare(ResourceType, other.ResourceType);
			}
			//Otherwise, sort by progress
			return Progress().CompareTo(other.Progress());
		}
	}
	public class QuestCategoryDefinition {
		public readonly Dictionary<ImageTypes, int> Images;
		public readonly Dictionary<LabelTypes, Strings> Labels;
		public QuestCategoryDefinition(Server.QuestCategoryDefinition serverDefinition) {
			Images = serverDefinition.image.ToDictionary();
			Labels = serverDefinition.label.ToDictionary();
		}
	}
	/// <summary>
	/// Condition is a single Prerequisite that decides when the quest is complete. Rewards wrap
	/// each server reward in server order.
	/// </summary>
	public class QuestDefinition {
		public readonly Quests QuestID;
		public readonly int Priority;
		public readonly Prerequisite Condition;
		public readonly QuestCategories Category;
		public readonly QuestCategories CategoryIcon;
		public readonly bool IsNarrative;
		public readonly bool IsSpecial;
		public readonly Dictionary<LabelTypes, Strings> Labels;
		public readonly QuestSets Set;
		public readonly List<QuestRewardDefinition> Rewards = new List<QuestRewardDefinition>();
		public QuestDefinition(Server.QuestDefinition serverDefinition) {
			QuestID = (Quests)serverDefinition.questId;
			Condition = new Prerequisite(serverDefinition.condition);
			Category = (QuestCategories)serverDefinition.category;
			CategoryIcon = (QuestCategories)serverDefinition.categoryIcon;
			IsNarrative = serverDefinition.isNarrative;
			IsSpecial = serverDefinition.isSpecial;
			Labels = serverDefinition.label.ToDictionary();
			Priority = serverDefinition.priority;
			foreach (var rewardDef in serverDefinition.rewards) {
				Rewards.Add(new QuestRewardDefinition(rewardDef));
			}
			// A server set of 0 is mapped to Kingdom, so quests without a set land in the untimed
			// set.
			Set = serverDefinition.set == 0 ? QuestSets.Kingdom : (QuestSets)serverDefinition.set;
		}
	}
	public class QuestRewardDefinition {
		private ResourceAmount resourceAmount;
		private bool scaleWithCastleLevel;
		public QuestRewardDefinition(Server.QuestRewardDefinition serverDef) {
			// The server amount is cast to int before it is stored.
			resourceAmount = new ResourceAmount((Resources)serverDef.type, (int)serverDef.amount, 0, 0);
			scaleWithCastleLevel = serverDef.scaleWithCastleLevel;
		}
		/// <summary>
		/// When the reward scales, castleLevel is used directly as the index into
		/// GameDefinitions.QuestRewardTiers. Non-scaling rewards ignore castleLevel and return the
		/// stored amount.
		/// </summary>
		public ResourceAmount GetAmount(int castleLevel) {
			return scaleWithCastleLevel ? resourceAmount * GameDefinitions.QuestRewardTiers[castleLevel] : resourceAmount;
		}
	}

	public class QuestSetDefinition {
		public readonly QuestSets Set;
		public readonly Dictionary<LabelTypes, Strings> Labels;
		public readonly Dictionary<ImageTypes, int> Images;
		public readonly bool IsTimed;
		public readonly bool IsVipRequired;
		public readonly bool IsAllianceRequired;
		public readonly TimeSpan Duration;
		public readonly TimeSpan Start; //Eg. Dailies start at midnight, every day

		public QuestSetDefinition(Server.QuestSetDefinition serverDef) {
			Set = (QuestSets)serverDef.questSet;
			Labels = serverDef.label.ToDictionary();
			Images = serverDef.image.ToDictionary();
			// These three flags come only from the set id, not from server fields: every set
			// except Kingdom is timed, and only Vip and Alliance carry their requirement.
			IsTimed = Set != QuestSets.Kingdom;
			IsVipRequired = Set == QuestSets.Vip;
			IsAllianceRequired = Set == QuestSets.Alliance;
			Duration = TimeSpan.FromHours(serverDef.durationHours);
			Start = TimeSpan.FromHours(serverDef.startHour);
		}

		/// <summary>
		/// Works in the player's local time and converts back to server time on return. Untimed
		/// sets return DateTime.MinValue. Example: Start 6h, Duration 8h, local now 15:00 gives
		/// candidates 06:00 and 14:00, then 22:00, which is returned minus the offset.
		/// </summary>
		public DateTime GetNextRefreshTime() {
			if (!IsTimed) {
				return DateTime.MinValue;
			}
			DateTime now = ServerTime.CurrentTime + PlayerState.me.TimezoneOffset;
			// Strips the time of day to get local midnight, the anchor that Start is measured
			// from.
			DateTime today = now - now.TimeOfDay;
			DateTime start = today + Start;
			// The comparison is strict, so a refresh falling exactly at the current moment is
			// returned as-is instead of being pushed a full Duration later.
			while (start < now) {
				start += Duration;
			}
			return start - PlayerState.me.TimezoneOffset;
		}

		/// <summary>
		/// Each requirement passes either when the set doesn't demand it or when the player
		/// satisfies it: VIP status for Vip sets, alliance membership for Alliance sets.
		/// </summary>
		public bool AllowedToCollect() {
			return (PlayerState.me.IsVip || !IsVipRequired) && (PlayerState.me.Alliance != null || !IsAllianceRequired);
		}
	}

	public class RarityDefinition {
		public readonly Dictionary<LabelTypes, Strings> Labels;
		public readonly Dictionary<Stats, float> Stats;
		public readonly Rarities Rarity;
		public readonly int RarityIndex;
		public readonly float SkillUpgradeMultiplier;
		public readonly float RetryBoost;
		public readonly float AcquireCostMultiplier;
		public readonly float[] EnhanceCostMultiplier;
		public readonly int DiscardValue;
		public RarityDefinition(Server.Rarity definition) {
			Rarity = (Rarities)definition.rarity;
			Labels = definition.label.ToDictionary();
			Stats = definition.stat.ToDictionary();
			RarityIndex = definition.rarityIndex;
			SkillUpgradeMultiplier = definition.skillUpgradeMultiplier;
			// Caps the boost at 1, so a server value of 1.5 is stored as 1. Values below 1 pass
			// through unchanged.
			RetryBoost = Mathf.Min(1, definition.retryBoost);
			AcquireCostMultiplier = definition.acquireCostMultiplier;
			// Copies the server sequence into an array, so later changes to the server list don't
			// show through here.
			EnhanceCostMultiplier = definition.enhanceCostMultiplier.ToArray();
			DiscardValue = definition.discardValue;
		}
	}

	public class ReportDefinition {
		public ReportTypes type;
		public Dictionary<LabelTypes, Strings> Labels = new Dictionary<LabelTypes, Strings>();
		public Dictionary<ImageTypes, int> Images = new Dictionary<ImageTypes, int>();
		public ReportDefinition(Server.ReportDefinition def) {
			type = (ReportTypes)def.reportType;
			Labels = def.label.ToDictionary();
			Images = def.image.ToDictionary();
		}
	}

	/// <summary>
	/// Ordered by SortOrder so that categories can be sorted for display.
	/// </summary>
	public class ResearchCategoryDefinition : IComparable<ResearchCategoryDefinition> {
		public readonly Dictionary<LabelTypes, Strings> Label;
		public readonly ResearchCategories Category;
		public readonly int SortOrder;
		public readonly Dictionary<ImageTypes, int> Image;
		public readonly bool HeroResearch;
		public readonly List<Prerequisite> ResearchAvailablePrerequisites = new List<Prerequisite>();
		public ResearchCategoryDefinition(Server.ResearchCategoryDefinition serverDefinition) {
			Label = serverDefinition.label.ToDictionary();
			Category = (ResearchCategories)serverDefinition.type;
			SortOrder = serverDefinition.sortOrder;
			Image = serverDefinition.image.ToDictionary();
			HeroResearch = serverDefinition.heroResearch;
			foreach (var prereq in serverDefinition.prerequisites) {
				ResearchAvailablePrerequisites.Add(new Prerequisite(prereq));
			}
		}
		public int CompareTo(ResearchCategoryDefinition other) {
			// A null other sorts before this instance. Non-null categories compare by SortOrder
			// ascending, so ties return 0.
			if (other == null) { return 1; }
			return SortOrder.CompareTo(other.SortOrder);
		}
	}

	/// <summary>
	/// Carries only whether resources of this class are consumable.
	/// </summary>
	public class ResourceClassDefinition {
		public readonly bool Consumable;
		public ResourceClassDefinition(Server.ResourceClassDefinition serverDefinition) {
			Consumable = serverDefinition.consumable;
		}
	}
}
