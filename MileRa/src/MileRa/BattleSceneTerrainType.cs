/*
 * Holds a list of terrains for a battle scene object.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    public class BattleSceneTerrainType : MonoBehaviour
    {
        public List<Terrains> Terrains;
    }
}
