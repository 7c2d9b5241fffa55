/*
 * Groups what the battle scene keeps for one grid slot: its animation and particle roots, particle
 * systems keyed by number, the positions for an occupant and for an attacker, and its UI bindings.
 */
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public class BattleGridSlot
    {
        public GameObject                                   AnimationRoot;
        public GameObject                                   ParticleRoot;
        public Dictionary<int, ParticleSystem>              ParticleSystems;
        public Vector3                                      OccupantPosition;
        public Vector3                                      AttackerPosition;
        public BattleGridSlotBindings                       Bindings;
        public BattleGridSlotOccupantBindings               OccupantBindings;
    }
}
