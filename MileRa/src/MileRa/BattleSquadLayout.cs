/*
 * Holds the scene objects of one squad's grid and builds two position maps from them when enabled:
 * where each occupant stands, and where a unit in each slot moves to attack. SquadTeam marks which
 * side the layout belongs to.
 */
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    // Adds mono reference capability for the dictionary object that manages squad grid layout
    public class BattleSquadLayout : MonoBehaviour
    {
        public Team                                            SquadTeam;
        public GameObject                                      Commander;
        public GameObject                                      BackBottom;
        public GameObject                                      FrontTop;
        public GameObject                                      BackMiddle;
        public GameObject                                      BackTop;
        public GameObject                                      FrontMiddle;
        public GameObject                                      FrontBottom;
        public GameObject                                      MiddleTop;
        public GameObject                                      MiddleMiddle;
        public GameObject                                      MiddleBottom;
        public System.Collections.Generic.Dictionary<SquadGridTypes, GameObject>        OccupantLayout;
        public System.Collections.Generic.Dictionary<SquadGridTypes, GameObject>        AttackLayout;

        public void OnEnable()
        {
            // Seven occupant positions including Commander; the Middle objects are not used as
            // occupant positions.
            OccupantLayout = new System.Collections.Generic.Dictionary<SquadGridTypes, GameObject>
                       {
                                   { SquadGridTypes.BackBottom, BackBottom },
                                   { SquadGridTypes.BackMiddle, BackMiddle },
                                   { SquadGridTypes.BackTop, BackTop },
                                   { SquadGridTypes.Commander, Commander },
                                   { SquadGridTypes.FrontBottom, FrontBottom },
                                   { SquadGridTypes.FrontMiddle, FrontMiddle },
                                   { SquadGridTypes.FrontTop, FrontTop }
                       };

            // Attack positions shift one column forward: back slots attack from the matching front
            // object, front slots from the matching middle object. Commander has no entry, so the
            // indexer throws for it.
            AttackLayout = new System.Collections.Generic.Dictionary<SquadGridTypes, GameObject>
                       {
                                   { SquadGridTypes.BackBottom, FrontBottom },
                                   { SquadGridTypes.BackMiddle, FrontMiddle },
                                   { SquadGridTypes.BackTop, FrontTop },
                                   { SquadGridTypes.FrontBottom, MiddleBottom },
                                   { SquadGridTypes.FrontMiddle, MiddleMiddle },
                                   { SquadGridTypes.FrontTop, MiddleTop },
                       };
        }

        /// <summary>
        /// None is the default value, so an unset SquadTeam reads as None.
        /// </summary>
        public enum Team
        {
            None,
            Attackers,
            Defenders
        }
    }
}
