/*
 * Clears the map's tile selection and advances at once to the next instruction, with no delay. It
 * fails with an error when MapView is missing or inactive.
 */
using UnityEngine;

namespace MileRa.Guided
{
    public class DeactivateMapTile : GuidedProcess
    {
        public DeactivateMapTile(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
            
        }

        public override bool OnEnter()
        {
            if (MonoSingleton<MapView>.Instance != null && MonoSingleton<MapView>.Instance.gameObject.activeInHierarchy)
            {
                MonoSingleton<MapView>.Instance.RemoveSelection();
                // The next instruction starts inside OnEnter, before it returns true.
                processor.ProcessNextInstruction();
                return true;
            }
            
            error = "Map either not instantiated or active";
            return false; 
        }

        public override void OnCleanUp()
        {
        }
    }
}
