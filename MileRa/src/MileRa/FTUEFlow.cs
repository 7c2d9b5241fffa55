/*
 * Tracks the ordered phases of one tutorial and the current position in that list. SetFTUEType
 * clears HasData and loads the phase list once GameDefinitions is up to date, then sets HasData.
 * Callers need HasData before SetStartingPhase, which indexes the list. UpdateCurrentPhase can
 * switch the flow to whichever tutorial contains a given phase.
 */
using System.Collections;
using System.Collections.Generic;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    public class FTUEFlow : MonoBehaviour
    {     
        List<FTUEPhaseTypes> phaseOrder = new List<FTUEPhaseTypes>();
        
        int currentPhasePosition;

        public bool HasData { get; private set; }
        public FTUETypes Type { get; private set; }

        [SerializeField]
        bool useOverridenStartingPhase;

        [SerializeField]
        [HashEnum(typeof(FTUEPhaseTypes))]
        FTUEPhaseTypes startingPhaseOverride;

        public void SetFTUEType(FTUETypes type)
        {
            HasData = false;

            Type = type;

            // Wait for our game definitions to sync, then grab our data
            StartCoroutine(WaitForGameDefinitions(type));
        }

        /// <summary>
        /// The inspector override replaces the argument when enabled. A phase that is not in the
        /// list leaves the position unchanged. The List indexer throws if phaseOrder is empty.
        /// </summary>
        public FTUEPhaseTypes SetStartingPhase(FTUEPhaseTypes? startAtPhase)
        {
            if(useOverridenStartingPhase)
            {
                startAtPhase = startingPhaseOverride;
            }
            if(startAtPhase.HasValue)
            {               
                for(int i = 0; i < phaseOrder.Count; ++i)
                {
                    if(phaseOrder[i] == startAtPhase.Value)
                    {
                        currentPhasePosition = i;
                        break;
                    }
                }
            }
            else
            {
                currentPhasePosition = 0;
            }

            return phaseOrder[currentPhasePosition];
        }

        /// <summary>
        /// Returns null at the last phase. With three phases, position 1 yields phaseOrder[2] and
        /// position 2 yields null.
        /// </summary>
        public FTUEPhaseTypes? GetNextPhase()
        {           
            if(currentPhasePosition < phaseOrder.Count - 1)
            {
                return phaseOrder[currentPhasePosition + 1];
            }

            return null;
        }

        /// <summary>
        /// If the phase is not in the current list, every tutorial definition is searched for one
        /// that contains it, with Intro as the fallback, and the phase order is reloaded. The
        /// position then moves to the phase's index. If the phase is still not found, the position
        /// stays unchanged.
        /// </summary>
        public void UpdateCurrentPhase(FTUEPhaseTypes phase)
        {
            if(!phaseOrder.Contains(phase))
            {
                FTUETypes newType = FTUETypes.Intro;
                foreach(var kv in GameDefinitions.FTUETutorialDefinitions)
                {
                    if(kv.Value.Phases.Contains(phase))
                    {
                        newType = kv.Key;
                        break;
                    }
                }

                Type = newType;
                phaseOrder.Clear();
                phaseOrder.AddRange(GameDefinitions.FTUETutorialDefinitions[Type].Phases);
            }

            for(int i = 0; i < phaseOrder.Count; ++i)
            {
                if(phase == phaseOrder[i])
                {
                    currentPhasePosition = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Only the order is replaced. currentPhasePosition and Type are left unchanged.
        /// </summary>
        public void UpdateFTUEFlow(List<FTUEPhaseTypes> phases)
        {
            phaseOrder.Clear();
            phaseOrder.AddRange(phases);
        }

        /// <summary>
        /// Waits for the definitions instance, then polls IsUpToDate each frame before copying the
        /// phases for the requested type.
        /// </summary>
        IEnumerator WaitForGameDefinitions(FTUETypes type)
        {
            yield return GameDefinitions.WaitOnInstance();

            while (!GameDefinitions.Instance.IsUpToDate)
            {
                yield return null;
            }

            phaseOrder.Clear();
            phaseOrder.AddRange(GameDefinitions.FTUETutorialDefinitions[type].Phases);
            HasData = true;
        }
    }
}
