/*
 * Tutorial step that plays the synthesis page's fake animation and schedules the next instruction
 * after the command's DurationSeconds. It fails with error set when no SynthesisPage instance
 * exists, registers no cleanup and waits for no input.
 */
using UnityEngine;

namespace MileRa.Guided
{
    public class ShowFusionAnimation : GuidedProcess
    {
        public ShowFusionAnimation(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter()
        {
            if (MonoSingleton<SynthesisPage>.Instance == null)
            {
                error = "Synthesis page not found, cannot show animation.";
                return false;
            }

            MonoSingleton<SynthesisPage>.Instance.ShowFakeAnimation();
            processor.StopAllCoroutines();
            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));

            return true;
        }

        public override void OnCleanUp()
        {
        }
    }
}
