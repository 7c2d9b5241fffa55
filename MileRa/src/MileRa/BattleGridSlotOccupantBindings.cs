/*
 * Holds the bindable display state of a unit in a grid slot, next to scene roots for its buffs,
 * effects, HUD and highlight that are set from outside. Every bindable is a readonly field created
 * with the component, so binders can keep references to them for its whole lifetime while only
 * their values change.
 */
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    public class BattleGridSlotOccupantBindings : MonoBehaviour
    {
        public GameObject                                               BuffRoot;
        public GameObject                                               EffectsRoot;
        public GameObject                                               HUDRoot;
        public GameObject                                               HighlightRoot;
        public readonly Bindable<string>                                Name = new Bindable<string>();
        public readonly Bindable<string>                                SkillOutcomeText = new Bindable<string>();
        public readonly Bindable<Color>                                 SkillOutcomeColor = new Bindable<Color>();
        /// <summary>
        /// Holds an int bindable for each skill effect type shown in a skill outcome.
        /// </summary>
        public readonly DictionaryWithNew<SkillEffectTypes, Bindable<int>> SkillOutcomeEffects = new DictionaryWithNew<SkillEffectTypes, Bindable<int>>();
        public readonly Bindable<bool>                                  SkillOutcomeEffectsActive = new Bindable<bool>();
        /// <summary>
        /// Holds a float bindable for each Stats key.
        /// </summary>
        public readonly DictionaryWithNew<Stats, Bindable<float>>          Stats = new DictionaryWithNew<Stats, Bindable<float>>();
        public readonly Bindable<SquadGridTypes>                        SquadGridType = new Bindable<SquadGridTypes>();
        public readonly Bindable<bool>                                  IsCasting = new Bindable<bool>();
        public readonly Bindable<bool>                                  IsTeamCasting = new Bindable<bool>();
        public readonly Bindable<bool>                                  IsTargeted = new Bindable<bool>();
        public readonly Bindable<BattleSquadLayout.Team>                Team = new Bindable<BattleSquadLayout.Team>();
        public readonly Bindable<Rarities>                              Rarity = new Bindable<Rarities>();
    }
}
