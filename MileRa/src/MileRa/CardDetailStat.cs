/*
 * Breaks one stat of a monster into a base value, bonuses and a total. Without a server response,
 * the numbers are worked out from the monster definition, the card level and the research bonus of
 * its monster type. A CalculateStartingStatsResponse, when given, overwrites them with server
 * values.
 */
using Lorsalio.Server;
using System;
using UnityEngine;

namespace MileRa
{
	public class CardDetailStat
	{
		public readonly Stats Stat;
		public readonly Monster Card;

		public readonly float BaseValue;
		private float statBonus;
		/// <summary>
		/// The stat bonus is stored as a float and rounded only when it is read.
		/// </summary>
		public int StatBonus { get { return Mathf.RoundToInt(statBonus); } }
		public readonly float ResearchBonus;
		public readonly float Total;

		public readonly float AffinityBonus;
		public readonly float SameRaceBonus;
		public readonly float SkillBonus;

		public CardDetailStat( Stats stat, Monster card, CalculateStartingStatsResponse response = null )
		{
			this.Stat = stat;
			this.Card = card;

			// Calculate Stat Values
			MonsterDefinition def = GameDefinitions.Monsters[ (Monsters)card.CardId ];

			// Default values
			if(def != null && def.stats.ContainsKey( stat ))
			{
				float level = card.Stats[ Stats.Level ];
				float baseStat = def.stats[ stat ];

				// Range keeps its raw definition value as BaseValue and gets no level, research or
				// stat bonus. A stat missing from the definition leaves every value at 0.
				BaseValue   = baseStat;
				Total       = Mathf.RoundToInt( card.Stats[ stat ] );
				if(stat != Stats.Range)
				{
					// Add level Bonus
					float levelBonus = (level - 1) * baseStat * GameDefinitions.GlobalSettingAsFloat( GlobalSettings.StatBoostPerLevel );
					// Worked example: base 50 at level 3 with a boost of 0.1 gives 50 + 2 * 50 *
					// 0.1 = 60. A research bonus of 20 percent adds 10, so a total of 75 leaves a
					// stat bonus of 5.
					BaseValue   = baseStat + levelBonus;

					// Research Bonus
					float researchBonus = 0;
					GameDefinitions.MonsterTypes[ def.MonsterType ].Stats.TryGetValue( stat, out researchBonus );
					ResearchBonus = researchBonus * 0.01f * baseStat;

					// Stat Bonus
					// Note: This will be zero, if they haven't gained any stats!
					statBonus   = Total - (BaseValue + ResearchBonus);
				}
			}

			// Update with Stats 
			if(response != null)
			{
				// Note, these values are all server computed values:
				this.statBonus = 0;
				// TryGetValue writes 0 when a key is missing, so any bonus the server omits
				// becomes 0 and replaces the local figure.
				response.BaseValues.TryGetValue( stat, out BaseValue );
				response.StatBonuses.TryGetValue( stat, out statBonus );
				response.ResearchBonuses.TryGetValue( stat, out ResearchBonus );
				response.AffinityBonuses.TryGetValue( stat, out AffinityBonus );
				response.SameRaceBonuses.TryGetValue( stat, out SameRaceBonus );
				response.SkillBonuses.TryGetValue( stat, out SkillBonus );

				float newTotal = Total;
				// Total is the only value that keeps the local figure when the server has no entry
				// for it.
				if(response.TotalValues.TryGetValue( stat, out newTotal ))
				{
					Total = newTotal;
				}
			}
		}

		/// <summary>
		/// Bonus is everything above the base value, server bonuses included.
		/// </summary>
		public float Bonus { get{return Total - BaseValue;}}
	}
}
