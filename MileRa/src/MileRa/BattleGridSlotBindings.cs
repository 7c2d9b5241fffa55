/*
 * Holds bindable values for one grid slot's UI: its highlight state, its SquadGridTypes value and
 * whether its team is casting.
 */
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public class BattleGridSlotBindings : MonoBehaviour
    {
        public readonly Bindable<BattleGridSlotHighlightState> Highlight = new Bindable<BattleGridSlotHighlightState>();
        public readonly Bindable<SquadGridTypes>               SquadGridType = new Bindable<SquadGridTypes>();
        public readonly Bindable<bool>                         IsTeamCasting = new Bindable<bool>();
    }
}
