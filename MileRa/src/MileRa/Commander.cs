/*
 * Builds client-side commander cards from one of three sources: a battle squad slot, a bare
 * commander id, or a server card record. Each path loads the commander definition first, which
 * replaces Stats with a fresh copy of the definition's stats. It then writes any supplied stats
 * over them and rebuilds the single skill, so the skill level matches the final Level stat. The
 * static sort helpers order commander lists by rarity, level, cost, squad position or localized
 * name, negating results for descending order.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using StringTable = Lorsalio.Localisation.StringTable;
namespace MileRa
{
	public class Commander : Card
	{
		/// <summary>
		/// Holds the same dictionary object as the definition's validSlots. It stays null when no
		/// definition exists for CardId.
		/// </summary>
		public DictionaryWithDefault<SquadGridTypes, bool> validSlots;

		/// <summary>
		/// Creates a battle-only commander, marked fake, with a generated inventory id and the
		/// Available state. Battle stats are applied only when a definition filled Stats. The skill
		/// is rebuilt afterwards so it uses the battle Level rather than the definition's.
		/// </summary>
		public Commander(BattleSquadSlot battleCard, string squadId)
		{

			IsFake = true;
			InventoryId = GameServer4X.GetFakeObjectID();
			CardId = battleCard.cardId;
			SquadId = squadId;
			LastStaminaUpdate = DateTime.Now;
			CommanderState = CommanderStates.Available;
			RefreshFromCommanderDefinition();
			if (Stats != null)
			{
				foreach (Stat stat in battleCard.stats)
				{
					Stats[(Stats)stat.type] = stat.value;
				}
				RebuildSkill();
			}
		}

		/// <summary>
		/// Creates a placeholder for an unowned commander: Locked, with only the definition's stats
		/// and skill.
		/// </summary>
		public Commander(Commanders commanderId)
		{
			IsFake = true;
			InventoryId = GameServer4X.GetFakeObjectID();
			CardId = (int)commanderId;
			LastStaminaUpdate = DateTime.Now;
			CommanderState = CommanderStates.Locked;

			RefreshFromCommanderDefinition();
		}

		public Commander(Lorsalio.Server.Card cardData)
		{
			Refresh(cardData);
		}

		/// <summary>
		/// Order matters here. The definition pass recreates Stats, so server stats must be written
		/// after it, and RebuildSkill must follow them to pick up the server Level.
		/// </summary>
		public override void Refresh(Lorsalio.Server.Card cardData)
		{
			CommanderState = (CommanderStates)cardData.commanderState;
			CardId = cardData.cardId;
			CardHash = cardData.cardHash;
			InventoryId = cardData.id;
			SquadId = cardData.squadId;
			LastStaminaUpdate = TimeUtils.FromUnixTime(cardData.lastStaminaUpdate);
			ProductionEndTime = TimeUtils.FromUnixTime(cardData.productionEndTime);
			IsFavourite = cardData.favourite;

			RefreshFromCommanderDefinition();
			if (Stats != null)
			{
				foreach (var item in cardData.stats)
				{
					Stats[(Stats)item.type] = item.value;
				}
				RebuildSkill();
			}
		}

		/// <summary>
		/// Does nothing when no definition matches CardId, which leaves any earlier Stats, labels
		/// and skills in place.
		/// </summary>
		private void RefreshFromCommanderDefinition()
		{
			var definition = GameDefinitions.Commanders[(Commanders)CardId];
			if (definition != null)
			{
				Labels = definition.labels;
				CardRarity = definition.cardRarity;
				Stats = new DictionaryWithDefault<Stats, float>(EnumComparers.StatsComparer);
				foreach (var stat in definition.stats)
				{
					Stats[stat.Key] = stat.Value;
				}

				Images = definition.images;
				validSlots = definition.validSlots;

				Prerequisites = definition.Prerequisites;

				// Level comes from the definition's stat table here; the skill is rebuilt once
				// server or battle stats have been applied.
				var level = (int)Stats[MileRa.Stats.Level];
				Skills = new BattleSkill[1];
				Skills[0] = new BattleSkill(definition.Skill, level, 0, 0, IsFake);
			}
		}

		/// <summary>
		/// Always produces exactly one skill, built at slot 0 from the definition's skill with the
		/// current Level stat truncated to int.
		/// </summary>
		private void RebuildSkill()
		{
			var definition = GameDefinitions.Commanders[(Commanders)CardId];
			if (definition != null && Stats != null)
			{
				Skills = new BattleSkill[1];
				Skills[0] = new BattleSkill(definition.Skill, (int)Stats[MileRa.Stats.Level], 0, 0, IsFake);
			}
		}

		public override CardTypes GetCardType()
		{
			return CardTypes.Commander;
		}

		/// <summary>
		/// Every element must be a Commander, or the casts throw InvalidCastException.
		/// </summary>
		public static void Sort(List<Card> cards, CommanderSortType sortType, bool sortDecending)
		{
			cards.Sort(delegate (Card card1, Card card2)
			{
				var commander1 = (Commander)card1;
				var commander2 = (Commander)card2;
				return SortComparer(commander1, commander2, sortType, sortDecending);
			});
		}

		public static int SortComparer(Commander commander1, Commander commander2, CommanderSortType sortType, bool sortDecending = true)
		{
			if (sortType == CommanderSortType.Rarity)
			{
				return commander1.SortByRarity(commander2, sortDecending);
			}
			else if (sortType == CommanderSortType.Level)
			{
				return commander1.SortByLevel(commander2, sortDecending);
			}
			else if (sortType == CommanderSortType.Cost)
			{
				return commander1.SortByCost(commander2, sortDecending);
			}
			else if (sortType == CommanderSortType.SquadGrid)
			{
				return commander1.SortBySquadGrid(commander2, sortDecending);
			}

			// This is the fallback for any other sort type. It compares localized names with
			// string.CompareTo and ignores sortDecending, so names always come out ascending.
			var commanderDef1 = (CommanderDefinition)GameDefinitions.Commanders[commander1.CardId];
			var commanderDef2 = (CommanderDefinition)GameDefinitions.Commanders[commander2.CardId];
			string c1String = StringTable.GetString(commanderDef1.labels[LabelTypes.Name]);
			string c2String = StringTable.GetString(commanderDef2.labels[LabelTypes.Name]);
			return c1String.CompareTo(c2String);
		}

		public int SortByLevel(Commander other, bool decending)
		{
			Commander commander1 = this;
			Commander commander2 = other;
			float level1 = 0;
			float level2 = 0;

			// A Locked commander whose prerequisites are now met counts as Available, so the
			// stored state alone is not used for ordering.
			var prereqState = commander1.CommanderState;
			if (prereqState == CommanderStates.Locked && MonoSingleton<EntityState>.Instance.PrerequisitesMet(commander1.Prerequisites, false, false))
			{
				prereqState = CommanderStates.Available;
			}

			var otherPrereqState = commander2.CommanderState;
			if (otherPrereqState == CommanderStates.Locked && MonoSingleton<EntityState>.Instance.PrerequisitesMet(commander2.Prerequisites, false, false))
			{
				otherPrereqState = CommanderStates.Available;
			}

			int c = 0;

			bool cardState1Invalid = prereqState == CommanderStates.Locked;
			bool cardState2Invalid = otherPrereqState == CommanderStates.Locked;

			// Ascending order places an available commander before a locked one. Descending
			// negates the sign, so locked ones come first.
			if (!cardState1Invalid && cardState2Invalid)
			{
				c = -1;
				if (decending)
				{
					c = c * -1;
				}
				return c;
			}
			else if (cardState1Invalid && !cardState2Invalid)
			{
				c = 1;
				if (decending)
				{
					c = c * -1;
				}
				return c;
			}
			else if (cardState1Invalid && cardState2Invalid)
			{
				// When both are locked, the summed Level of their prerequisites decides. For
				// example, prerequisites at 3 and 2 (sum 5) against a single one at 4 gives 1, or
				// -1 when descending. A tie falls through to the Level stat.
				foreach (var p in commander1.Prerequisites)
				{
					level1 += p.Level;
				}

				foreach (var p in commander2.Prerequisites)
				{
					level2 += p.Level;
				}

				c = level1.CompareTo(level2);

				if (c != 0)
				{
					if (decending)
					{
						c = c * -1;
					}
					return c;
				}
			}

			// Reached when both are available, or both are locked with equal prerequisite sums. A
			// missing Level entry counts as 0.
			level1 = commander1.Stats.ContainsKey(MileRa.Stats.Level) ? commander1.Stats[MileRa.Stats.Level] : 0;
			level2 = commander2.Stats.ContainsKey(MileRa.Stats.Level) ? commander2.Stats[MileRa.Stats.Level] : 0;

			c = level1.CompareTo(level2);

			if (decending)
			{
				c = c * -1;
			}
			return c;
		}

		public int SortByRarity(Commander other, bool decending)
		{
			// Reads rarity from the definitions rather than from the instance's CardRarity field.
			var commanderDef1 = GameDefinitions.Commanders[(Commanders)CardId];
			var commanderDef2 = GameDefinitions.Commanders[(Commanders)other.CardId];
			int c = CardDefinition.GetRarityIndex(commanderDef1.cardRarity).CompareTo(CardDefinition.GetRarityIndex(commanderDef2.cardRarity));

			if (decending)
			{
				c = c * -1;
			}

			return c;
		}

		public int SortByCost(Commander other, bool decending)
		{
			var commanderDef1 = GameDefinitions.Commanders[(Commanders)CardId];
			var commanderDef2 = GameDefinitions.Commanders[(Commanders)other.CardId];
			// Cost comes from the definition's stat table, not from the instance's Stats with its
			// overlaid values.
			int c = commanderDef1.stats[MileRa.Stats.Cost].CompareTo(commanderDef2.stats[MileRa.Stats.Cost]);

			if (decending)
			{
				c = c * -1;
			}

			return c;
		}

		int SortBySquadGrid(Commander other, bool decending)
		{
			// Unlike the other comparers, descending keeps the SquadIndex comparison's sign (lower
			// index first), while ascending negates it.
			return SquadIndex.CompareTo(other.SquadIndex) * (decending ? 1 : -1);
		}
	}
}
