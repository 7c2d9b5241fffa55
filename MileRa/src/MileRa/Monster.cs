/*
 * Builds client-side monster cards from server records, battle squad slots, auction entries, bare
 * ids or an existing monster, and provides comparers for sorting monster lists. Every server-card
 * path goes through Refresh. Refresh rebuilds skills, reloads the definition (replacing Stats with
 * a fresh copy), writes the record's stats over it and rebuilds the stats breakdown. Constructors
 * that set stats or skills themselves do so after Refresh, so their values are not overwritten.
 * Sorting compares one key, then an optional secondary key, then rarity or card id, so equal cards
 * still get a fixed order.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using System;
using System.Collections.Generic;

namespace MileRa
{
	public class Monster : Card
	{
		public MonsterTypes Race { get; private set; }

		/// <summary>
		/// Creates a battle-only monster: definition stats are loaded, battle stats are written
		/// over them, and one skill is built per battle skill.
		/// </summary>
		public Monster(BattleSquadSlot battleCard, string squadId)
		{
			IsFake = true;
			InventoryId = GameServer4X.GetFakeObjectID();
			CardId = battleCard.cardId;
			SquadId = squadId;
			LastStaminaUpdate = DateTime.Now;
			RefreshFromMonsterDefinition();

			// Battle stats replace definition values only for the stat types they include.
			foreach (Stat stat in battleCard.stats)
			{
				Stats[(Stats)stat.type] = stat.value;
			}

			var definition = GameDefinitions.Monsters[(Monsters)CardId];

			Skills = new BattleSkill[battleCard.skills.Count];
			for (int i = 0; i < battleCard.skills.Count; i++)
			{
				var skill = battleCard.skills[i];
				// Each skill's unlock level comes from the definition's list at the same index, or
				// 0 past its end. For example, with unlock levels [1, 5] the third battle skill
				// gets 0.
				int skillUnlockLevel = i < definition.SkillUnlockLevel.Count ? definition.SkillUnlockLevel[i] : 0;
				Skills[i] = new BattleSkill((Entities)skill.type, skill.level, skill.activeSlot, skillUnlockLevel, IsFake);
			}
		}

		public Monster(Lorsalio.Server.Card cardData, bool fakeCard)
		{
			IsFake = fakeCard;
			// These are fallback dictionaries. Refresh then replaces both with the definition's
			// own dictionaries.
			if (Labels == null)
			{
				Labels = new Dictionary<LabelTypes, Strings>();
			}

			if (Images == null)
			{
				Images = new Dictionary<ImageTypes, int>();
			}

			Refresh(cardData);
		}

		public Monster(MonsterTypes monsterType)
		{
			IsFake = true;

			// Builds an empty server card so Refresh can fill in definition data. The fixed
			// cardType value is shared by every constructor that builds such a card.
			Lorsalio.Server.Card card = new Lorsalio.Server.Card();
			card.id = string.Empty;
			card.cardId = (int)monsterType;
			card.squadId = string.Empty;
			card.cardType = -454768879;

			Refresh(card);
		}

		public Monster(Auction auctionData)
		{
			IsFake = true;

			Lorsalio.Server.Card card = new Lorsalio.Server.Card();
			card.id = string.Empty;
			card.cardId = auctionData.cardId;
			card.squadId = string.Empty;
			card.cardType = -454768879;
			IsAuctionCard = true;

			Refresh(card);

			// Written after Refresh, which rebuilds Stats from the definition and would otherwise
			// discard the auction's level, XP and troop count.
			Stats[MileRa.Stats.Level] = auctionData.cardLevel;
			Stats[MileRa.Stats.EarnedXp] = auctionData.cardXp;
			Stats[MileRa.Stats.TroopCount] = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.DefaultTroopCount);

			// Replaces the skills Refresh built from the empty card. Auction skills get unlock
			// level 0.
			Skills = new BattleSkill[auctionData.skills.Count];
			for (int i = 0; i < auctionData.skills.Count; i++)
			{
				var skill = auctionData.skills[i];
				Skills[i] = new BattleSkill((Entities)skill.type, skill.level, skill.activeSlot, 0, IsFake);
			}
		}

		public Monster(Monsters monsterId)
		{
			IsFake = true;

			Lorsalio.Server.Card card = new Lorsalio.Server.Card();
			card.cardId = (int)monsterId;
			card.cardType = -454768879;

			Refresh(card);

			// These defaults are applied after Refresh for the same reason: Refresh resets Stats
			// to the definition's values.
			Stats[MileRa.Stats.Level] = 1;
			Stats[MileRa.Stats.TroopCount] = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.DefaultTroopCount);
			Stats[MileRa.Stats.Stamina] = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.DefaultStamina);
		}

		/// <summary>
		/// Creates a fake copy of another monster with a newly generated inventory id. The source's
		/// stats are packed into the server card so Refresh replays them over the definition stats.
		/// </summary>
		public Monster(Monster fakeFrom)
		{
			IsFake = true;
			InventoryId = GameServer4X.GetFakeObjectID();
			Lorsalio.Server.Card card = new Lorsalio.Server.Card();
			card.id = InventoryId;
			card.cardId = fakeFrom.CardId;
			card.cardType = -454768879;

			foreach (var item in fakeFrom.Stats)
			{
				Lorsalio.Server.Stat stat = new Lorsalio.Server.Stat();
				stat.type = (int)item.Key;
				stat.value = item.Value;
				card.stats.Add(stat);
			}

			Refresh(card);

			var definition = GameDefinitions.Monsters[(Monsters)CardId];
			// Builds one skill per definition skill. Indexes the source monster has are copied
			// with their level and active slot; the rest use the definition skill at level 0 in
			// slot i. For example, three definition skills and a source with two give a third
			// skill at level 0, slot 2.
			Skills = new BattleSkill[definition.Skills.Count];
			for (int i = 0; i < definition.Skills.Count; i++)
			{
				int skillUnlockLevel = i < definition.SkillUnlockLevel.Count ? definition.SkillUnlockLevel[i] : 0;
				if (i < fakeFrom.Skills.Length)
				{
					var data = fakeFrom.Skills[i];
					Skills[i] = new BattleSkill(data.Entity.Type, data.Entity.Level, data.ActiveSlot, skillUnlockLevel, IsFake);
				}
				else
				{
					Skills[i] = new BattleSkill(definition.Skills[i], 0, i, skillUnlockLevel, IsFake);
				}
			}
		}

		/// <summary>
		/// Skills are built first, from the definition for cardData.cardId. The definition pass
		/// then recreates Stats and the record's stats are written over it. The breakdown is
		/// rebuilt last so it reflects the final Stats.
		/// </summary>
		public override void Refresh(Lorsalio.Server.Card cardData)
		{
			var definition = GameDefinitions.Monsters[(Monsters)cardData.cardId];
			Skills = new BattleSkill[cardData.skills.Count];
			for (int i = 0; i < cardData.skills.Count; i++)
			{
				int skillUnlockLevel = i < definition.SkillUnlockLevel.Count ? definition.SkillUnlockLevel[i] : 0;
				Skills[i] = new BattleSkill(cardData.skills[i], skillUnlockLevel);
			}

			CardId = cardData.cardId;
			InventoryId = cardData.id;
			SquadId = cardData.squadId;
			CardHash = cardData.cardHash;
			ProductionEndTime = Lorsalio.Utils.TimeUtils.FromUnixTime(cardData.productionEndTime);
			ProductionStartTime = Lorsalio.Utils.TimeUtils.FromUnixTime(cardData.productionStartTime);
			LastStaminaUpdate = Lorsalio.Utils.TimeUtils.FromUnixTime(cardData.lastStaminaUpdate);
			IsFavourite = cardData.favourite;

			RefreshFromMonsterDefinition();
			foreach (var item in cardData.stats)
			{
				Stats[(Stats)item.type] = item.value;
			}

			ResetStatsBreakdownToLocalData();
		}

		public void ResetStatsBreakdownToLocalData()
		{
			// Builds the breakdown from this card with a null second argument.
			// GetSingleStatBreakdown and ResetStatPoints read from it.
			StatsBreakdown = new CardStatsBreakdown(this, null);
		}

		/// <summary>
		/// Labels and Images become the definition's own dictionary objects. Stats is a new
		/// dictionary, so stats from an earlier refresh never carry over.
		/// </summary>
		private void RefreshFromMonsterDefinition()
		{
			var definition = GameDefinitions.Monsters[(Monsters)CardId];
			Labels = definition.labels;
			Images = definition.images;
			CardRarity = definition.cardRarity;
			Stats = new Lorsalio.Utils.DictionaryWithDefault<Stats, float>(EnumComparers.StatsComparer);
			foreach (var stat in definition.stats)
			{
				Stats[stat.Key] = stat.Value;
			}

			Race = definition.MonsterType;
		}

		public override CardTypes GetCardType()
		{
			return CardTypes.Monster;
		}

		/// <summary>
		/// Every element must be a Monster, or the casts throw InvalidCastException.
		/// </summary>
		public static void Sort(List<Card> cards, MonsterSortType mainSortType, MonsterSortType secondarySortType, bool sortDecending)
		{
			cards.Sort(delegate (Card card1, Card card2)
			{
				var monster1 = (Monster)card1;
				var monster2 = (Monster)card2;
				return SortComparer(monster1, monster2, mainSortType, secondarySortType, sortDecending);
			});
		}

		/// <summary>
		/// Dispatches on the main sort type. Any type without its own branch, including None,
		/// orders by race. Only the squad grid sort ignores the secondary key.
		/// </summary>
		public static int SortComparer(Monster card1, Monster card2, MonsterSortType mainSortType, MonsterSortType secondarySortType = MonsterSortType.None, bool sortDecending = true)
		{
			if (mainSortType == MonsterSortType.Rarity)
			{
				return card1.SortByRarity(card2, secondarySortType, sortDecending);
			}
			else if (mainSortType == MonsterSortType.Level)
			{
				return card1.SortByLevel(card2, secondarySortType, sortDecending);
			}
			else if (mainSortType == MonsterSortType.Cost)
			{
				return card1.SortByCost(card2, secondarySortType, sortDecending);
			}
			else if (mainSortType == MonsterSortType.Attack)
			{
				return card1.SortByAttack(card2, secondarySortType, sortDecending);
			}
			else if (mainSortType == MonsterSortType.Defence)
			{
				return card1.SortByDefence(card2, secondarySortType, sortDecending);
			}
			else if (mainSortType == MonsterSortType.Intelligence)
			{
				return card1.SortByIntelligence(card2, secondarySortType, sortDecending);
			}
			else if (mainSortType == MonsterSortType.Speed)
			{
				return card1.SortBySpeed(card2, secondarySortType, sortDecending);
			}
			else if (mainSortType == MonsterSortType.Siege)
			{
				return card1.SortBySiege(card2, secondarySortType, sortDecending);
			}
			else if (mainSortType == MonsterSortType.Skill)
			{
				return card1.SortBySkill(card2, secondarySortType, sortDecending);
			}
			else if (mainSortType == MonsterSortType.Range)
			{
				return card1.SortByRange(card2, secondarySortType, sortDecending);
			}
			else if (mainSortType == MonsterSortType.SquadGrid)
			{
				return card1.SortBySquadGrid(card2, sortDecending);
			}

			return card1.SortByRace(card2, secondarySortType, sortDecending);
		}

		int SortByRarity(Monster other, MonsterSortType secondarySortType, bool decending)
		{
			int c = CardDefinition.GetRarityIndex(CardRarity).CompareTo(CardDefinition.GetRarityIndex(other.CardRarity));

			// On a tie the secondary key decides, through a nested SortComparer call with no
			// further secondary key. That call applies the descending flag itself, so its result
			// is returned here unnegated.
			if (c == 0 && secondarySortType != MonsterSortType.None)
			{
				return SortComparer(this, other, secondarySortType, MonsterSortType.None, decending);
			}
			else if (c == 0)
			{
				// Sort by id last to always get the same sorting order
				c = CardId.CompareTo(other.CardId);
			}

			// The card id tiebreak is negated as well when descending.
			if (decending)
			{
				c = c * -1;
			}

			return c;
		}

		int SortByRace(Monster other, MonsterSortType secondarySortType, bool decending)
		{
			// Race order follows each race's RaceIndex in the monster type definitions.
			int c = GameDefinitions.MonsterTypes[Race].RaceIndex.CompareTo(GameDefinitions.MonsterTypes[other.Race].RaceIndex);

			if (c == 0 && secondarySortType != MonsterSortType.None)
			{
				return SortComparer(this, other, secondarySortType, MonsterSortType.None, decending);
			}
			else if (c == 0)
			{
				// Sort by id last to always get the same sorting order
				c = CardId.CompareTo(other.CardId);
			}

			if (decending)
			{
				c = c * -1;
			}

			return c;
		}

		int SortByLevel(Monster other, MonsterSortType secondarySortType, bool decending)
		{
			// This comparer and the stat comparers below read the instance's Stats, so server
			// values and assigned stat points count.
			int c = this.Stats[MileRa.Stats.Level].CompareTo(other.Stats[MileRa.Stats.Level]);

			if (c == 0 && secondarySortType != MonsterSortType.None)
			{
				return SortComparer(this, other, secondarySortType, MonsterSortType.None, decending);
			}
			else if (c == 0)
			{
				// Sort by id last to always get the same sorting order
				c = CardId.CompareTo(other.CardId);
			}

			if (decending)
			{
				c = c * -1;
			}

			return c;
		}

		int SortByCost(Monster other, MonsterSortType secondarySortType, bool decending)
		{
			int c = this.Stats[MileRa.Stats.Cost].CompareTo(other.Stats[MileRa.Stats.Cost]);

			if (c == 0 && secondarySortType != MonsterSortType.None)
			{
				return SortComparer(this, other, secondarySortType, MonsterSortType.None, decending);
			}
			else if (c == 0)
			{
				// Sort by id last to always get the same sorting order
				c = CardId.CompareTo(other.CardId);
			}

			if (decending)
			{
				c = c * -1;
			}

			return c;
		}

		int SortByAttack(Monster other, MonsterSortType secondarySortType, bool decending)
		{
			int c = this.Stats[MileRa.Stats.Attack].CompareTo(other.Stats[MileRa.Stats.Attack]);

			if (c == 0 && secondarySortType != MonsterSortType.None)
			{
				return SortComparer(this, other, secondarySortType, MonsterSortType.None, decending);
			}
			else if (c == 0)
			{
				// Without a secondary key, a stat tie falls back to rarity and then card id. For
				// example, equal attack and rarity with card ids 3 and 7 gives -1, or 1 when
				// descending.
				return SortByRarity(other, secondarySortType, decending);
			}

			return c * (decending ? -1 : 1);
		}

		int SortByDefence(Monster other, MonsterSortType secondarySortType, bool decending)
		{
			int c = this.Stats[MileRa.Stats.Defence].CompareTo(other.Stats[MileRa.Stats.Defence]);

			if (c == 0 && secondarySortType != MonsterSortType.None)
			{
				return SortComparer(this, other, secondarySortType, MonsterSortType.None, decending);
			}
			else if (c == 0)
			{
				return SortByRarity(other, secondarySortType, decending);
			}

			return c * (decending ? -1 : 1);
		}

		int SortByIntelligence(Monster other, MonsterSortType secondarySortType, bool decending)
		{
			int c = this.Stats[MileRa.Stats.Intelligence].CompareTo(other.Stats[MileRa.Stats.Intelligence]);

			if (c == 0 && secondarySortType != MonsterSortType.None)
			{
				return SortComparer(this, other, secondarySortType, MonsterSortType.None, decending);
			}
			else if (c == 0)
			{
				return SortByRarity(other, secondarySortType, decending);
			}

			return c * (decending ? -1 : 1);
		}

		int SortBySpeed(Monster other, MonsterSortType secondarySortType, bool decending)
		{
			int c = this.Stats[MileRa.Stats.Speed].CompareTo(other.Stats[MileRa.Stats.Speed]);

			if (c == 0 && secondarySortType != MonsterSortType.None)
			{
				return SortComparer(this, other, secondarySortType, MonsterSortType.None, decending);
			}
			else if (c == 0)
			{
				return SortByRarity(other, secondarySortType, decending);
			}

			return c * (decending ? -1 : 1);
		}

		int SortBySiege(Monster other, MonsterSortType secondarySortType, bool decending)
		{
			int c = this.Stats[MileRa.Stats.Siege].CompareTo(other.Stats[MileRa.Stats.Siege]);

			if (c == 0 && secondarySortType != MonsterSortType.None)
			{
				return SortComparer(this, other, secondarySortType, MonsterSortType.None, decending);
			}
			else if (c == 0)
			{
				return SortByRarity(other, secondarySortType, decending);
			}

			return c * (decending ? -1 : 1);
		}

		int SortByRange(Monster other, MonsterSortType secondarySortType, bool decending)
		{
			int c = this.Stats[MileRa.Stats.Range].CompareTo(other.Stats[MileRa.Stats.Range]);

			if (c == 0 && secondarySortType != MonsterSortType.None)
			{
				return SortComparer(this, other, secondarySortType, MonsterSortType.None, decending);
			}
			else if (c == 0)
			{
				return SortByRarity(other, secondarySortType, decending);
			}

			return c * (decending ? -1 : 1);
		}

		int SortBySkill(Monster other, MonsterSortType secondarySortType, bool decending)
		{
			// Each monster is scored by its highest skill level. A monster with no skills scores
			// 0.
			int skill1 = 0;
			for (int i = 0; i < Skills.Length; i++)
			{
				if (Skills[i].Entity.Level > skill1)
				{
					skill1 = Skills[i].Entity.Level;
				}
			}

			int skill2 = 0;
			for (int i = 0; i < other.Skills.Length; i++)
			{
				if (other.Skills[i].Entity.Level > skill2)
				{
					skill2 = other.Skills[i].Entity.Level;
				}
			}

			int c = skill1.CompareTo(skill2);

			if (c == 0 && secondarySortType != MonsterSortType.None)
			{
				return SortComparer(this, other, secondarySortType, MonsterSortType.None, decending);
			}
			else if (c == 0)
			{
				return SortByRarity(other, secondarySortType, decending);
			}

			return c * (decending ? -1 : 1);
		}

		int SortBySquadGrid(Monster other, bool decending)
		{
			// Different SquadIndex values decide first, with the same sign convention as
			// Commander: descending keeps the comparison's sign.
			if (SquadIndex != other.SquadIndex)
			{
				return SquadIndex.CompareTo(other.SquadIndex) * (decending ? 1 : -1);
			}

			// The squad is found by this card's SquadId only. The other card's own squad is not
			// looked up.
			Squad squad = MonoSingleton<SquadState>.Instance.Squads.FindValue(s => s.SquadId.Equals(SquadId));
			if (squad != null)
			{
				// A card not found in the squad keeps Commander as its slot, which matches none of
				// the checks below.
				SquadGridTypes thisGridSlot = SquadGridTypes.Commander;
				SquadGridTypes otherGridSlot = SquadGridTypes.Commander;
				foreach (var kvp in squad.SquadCards)
				{
					if (kvp.Value.Equals(InventoryId))
					{
						thisGridSlot = kvp.Key;
					}
					if (kvp.Value.Equals(other.InventoryId))
					{
						otherGridSlot = kvp.Key;
					}
				}

				// Slots are checked in a fixed order: back row bottom to top, then front row
				// bottom to top. The first slot held by either card decides, and the card in it
				// sorts after the other when descending and before it when ascending.
				if (thisGridSlot == SquadGridTypes.BackBottom)
				{
					return decending ? 1 : -1;
				}

				if (otherGridSlot == SquadGridTypes.BackBottom)
				{
					return decending ? -1 : 1;
				}

				if (thisGridSlot == SquadGridTypes.BackMiddle)
				{
					return decending ? 1 : -1;
				}

				if (otherGridSlot == SquadGridTypes.BackMiddle)
				{
					return decending ? -1 : 1;
				}

				if (thisGridSlot == SquadGridTypes.BackTop)
				{
					return decending ? 1 : -1;
				}

				if (otherGridSlot == SquadGridTypes.BackTop)
				{
					return decending ? -1 : 1;
				}

				if (thisGridSlot == SquadGridTypes.FrontBottom)
				{
					return decending ? 1 : -1;
				}

				if (otherGridSlot == SquadGridTypes.FrontBottom)
				{
					return decending ? -1 : 1;
				}

				if (thisGridSlot == SquadGridTypes.FrontMiddle)
				{
					return decending ? 1 : -1;
				}

				if (otherGridSlot == SquadGridTypes.FrontMiddle)
				{
					return decending ? -1 : 1;
				}

				if (thisGridSlot == SquadGridTypes.FrontTop)
				{
					return decending ? 1 : -1;
				}

				if (otherGridSlot == SquadGridTypes.FrontTop)
				{
					return decending ? -1 : 1;
				}
			}

			// Also returned when the squad is missing or neither card sits in a checked slot.
			return 0;
		}

		/// <summary>
		/// Returns the definition's base value, not the instance's Stats. It returns 0 when the
		/// definition or its stats are missing.
		/// </summary>
		public float GetStat(Stats stat)
		{
			var definition = GameDefinitions.Monsters[(Monsters)CardId];
			if (definition != null && definition.stats != null)
			{
				return definition.stats[stat];
			}

			return 0;
		}

		public CardDetailStat GetSingleStatBreakdown(Stats stat)
		{
			// Without a breakdown, a one-off detail is built from this card instead.
			if (StatsBreakdown == null)
			{
				return new CardDetailStat(stat, this, null);
			}

			return StatsBreakdown.Get(stat);
		}

		/// <summary>
		/// Adds each requested value to the current stat, so a negative value lowers it, then
		/// signals a network update.
		/// </summary>
		public void AssignStatPoints(SpendStatPoints request)
		{
			foreach (var stat in request.stats)
			{
				this.Stats[(Stats)stat.type] += stat.value;
			}

			NetworkUpdateReceived();
		}

		/// <summary>
		/// Restores each stat in CardStatsBreakdown.ContainedStats to the breakdown's BaseValue. It
		/// expects StatsBreakdown to be set, as Refresh does.
		/// </summary>
		public void ResetStatPoints()
		{
			for (int i = 0; i < CardStatsBreakdown.ContainedStats.Length; i++)
			{
				Stats stat = CardStatsBreakdown.ContainedStats[i];
				Stats[stat] = StatsBreakdown.Get(stat).BaseValue;
			}

			NetworkUpdateReceived();
		}
	}
}
