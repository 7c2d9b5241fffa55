/*
 * Maps each skill effect type to the scene object set on this component for it, rebuilding that
 * map whenever the component is enabled.
 */
using Lorsalio.Utils;
using UnityEngine;
using System.Collections.Generic;

namespace MileRa
{
    // Adds mono reference capability for the dictionary object that manages skill effect order
    public class BattleSkillEffectLayout : MonoBehaviour
    {
        public GameObject                                      Boost;
        public GameObject                                      Barrier;
        public GameObject                                      Blight;
        public GameObject                                      Confuse;
        public GameObject                                      Delay;
        public GameObject                                      Enslave;
        public GameObject                                      Evade;
        public GameObject                                      FirstStrike;
        public GameObject                                      Guard;
        public GameObject                                      Nullify;
        public GameObject                                      Provoke;
        public GameObject                                      Reflect;
        public GameObject                                      Repel;
        public GameObject                                      Resist;
        public GameObject                                      Restore;
        public GameObject                                      Silence;
        public GameObject                                      Stun;
        public GameObject                                      Wait;
        /// <summary>
        /// Null until OnEnable has run; an effect type not listed in OnEnable makes the indexer
        /// throw KeyNotFoundException.
        /// </summary>
        public Dictionary<SkillEffectTypes, GameObject>        SkillEffectLayout;

        /// <summary>
        /// Runs each time the component is enabled and replaces the whole dictionary, so field
        /// changes made while enabled only show after the next enable; an unassigned field maps its
        /// type to null rather than leaving it out.
        /// </summary>
        public void OnEnable()
        {
            // Pairs every field above with its matching effect type, eighteen entries in all.
            SkillEffectLayout = new Dictionary<SkillEffectTypes, GameObject>
                                {
                                    { SkillEffectTypes.Boost, Boost },
                                    { SkillEffectTypes.Barrier , Barrier },
                                    { SkillEffectTypes.Blight , Blight },
                                    { SkillEffectTypes.Confuse , Confuse },
                                    { SkillEffectTypes.Delay , Delay },
                                    { SkillEffectTypes.Enslave , Enslave },
                                    { SkillEffectTypes.Evade , Evade },
                                    { SkillEffectTypes.FirstStrike , FirstStrike },
                                    { SkillEffectTypes.Guard , Guard },
                                    { SkillEffectTypes.Nullify , Nullify },
                                    { SkillEffectTypes.Provoke , Provoke },
                                    { SkillEffectTypes.Reflect , Reflect },
                                    { SkillEffectTypes.Repel , Repel },
                                    { SkillEffectTypes.Resist , Resist },
                                    { SkillEffectTypes.Restore , Restore },
                                    { SkillEffectTypes.Silence , Silence },
                                    { SkillEffectTypes.Stun , Stun },
                                    { SkillEffectTypes.Wait , Wait }
                                };
        }
    }
}
