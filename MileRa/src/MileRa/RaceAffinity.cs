/*
 * A plain holder pairing a monster race with an Affinity value.
 */
using Lorsalio.UI;
using Lorsalio.Utils;

namespace MileRa
{
	public class RaceAffinity
	{
		public MonsterTypes Race;
		public Affinity Affinity;

		public RaceAffinity(MonsterTypes race, Affinity affinity)
		{
			Race = race;
			Affinity = affinity;
		}
	}
}
