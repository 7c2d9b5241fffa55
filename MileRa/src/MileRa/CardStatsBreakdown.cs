/*
 * Keeps one CardDetailStat per stat in ContainedStats for a monster card, which can be refreshed
 * from a server response. The constructor takes the unspent points from the card's StatPoints and
 * marks the data current, then SetServerData builds every entry. The server copy is kept for skill
 * lookups, and Get builds entries locally for stats outside the list on demand.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Server;

namespace MileRa
{
	public class CardStatsBreakdown : NetworkItem
	{
		public readonly Dictionary<Stats, CardDetailStat> Contents;
		private CalculateStartingStatsResponse serverData;

		public static Stats[] ContainedStats = new Stats[] { Stats.Attack, Stats.Defence, Stats.Intelligence, Stats.Speed, Stats.Range, Stats.Siege };
		public bool HasStat(Stats stat) { return this.Contents.ContainsKey(stat); }
		public Monster Card { get; private set; }
		public int UnspentPoints { get; private set; }
		public bool IsCurrent { get; private set; }
			
		public CardStatsBreakdown(Monster card, Lorsalio.Server.CalculateStartingStatsResponse response = null)
		{
			this.Card = card;
			Contents = new Dictionary<Stats, CardDetailStat>();

			UnspentPoints = (int)card.Stats[Stats.StatPoints];
			IsCurrent = true;

			this.SetServerData(response);
		}

		/// <summary>
		/// The breakdown stays local until a non-null response has been stored.
		/// </summary>
		public bool IsLocal { get { return serverData == null; } }
		public bool HasData { get { return this.Contents != null; } }
		public SkillInfo GetSkillInfo(Entity entity)
		{
			// Server skill info is returned only when its level matches the entity's current
			// level, so info left over from an earlier level gives null.
			if(IsLocal == false && serverData.Skills.ContainsKey(entity.ID) == true)
			{
				SkillInfo info = serverData.Skills[entity.ID];
				if(info.level == entity.Level)
				{
					return info;
				}
			}
			return null;
		}

		public void SetServerData(Lorsalio.Server.CalculateStartingStatsResponse response)
		{
			// Store new data:
			CalculateStartingStatsResponse converted = null;
			// A null response leaves serverData, UnspentPoints and IsCurrent as they were, but
			// still rebuilds every entry from local card data only.
			if(response != null)
			{
				converted = new CalculateStartingStatsResponse(response);
				UnspentPoints = converted.UnspentPoints;
				IsCurrent = converted.IsCurrent;
				serverData = converted;
			}

			// Store container
			for(int i=0;i<ContainedStats.Length; ++i)
			{
				Stats stat = ContainedStats[i];
				Contents[stat] = new CardDetailStat(stat, Card, converted);
			}
		}

		public CardDetailStat Get(Stats stat)
		{
			if(Contents.ContainsKey(stat) == false)
			{
				// Stats outside ContainedStats get a local-only entry the first time they are
				// asked for, and it is cached after that.
				Contents[stat] = new CardDetailStat(stat, Card);
			}
			return Contents[stat];
		}
	}
}
