/*
 * Includes a race affinity only when the race's monster type definition is marked active in the
 * game.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
	public class RaceAffinityListView : DynamicListView<RaceAffinityView, RaceAffinity>
	{
		public override bool IncludeItem(RaceAffinity item)
		{
			return GameDefinitions.MonsterTypes[item.Race].IsActiveInGame;
		}
	}
}
