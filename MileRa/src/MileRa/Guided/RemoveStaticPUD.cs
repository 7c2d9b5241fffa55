/*
 * Tutorial step that hides the static PUD through the phase, then stops the phase's coroutines and
 * schedules the next instruction after the command's DurationSeconds; it needs no cleanup.
 */
using UnityEngine;
using Lorsalio.UI;

namespace MileRa.Guided
{
    public class RemoveStaticPUD : GuidedProcess
    {
        public RemoveStaticPUD(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter()
        {
            processor.RemoveStaticPUD();

            processor.StopAllCoroutines();
            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));

            return true;
        }

        public override void OnCleanUp()
        {
        }
    }
}
