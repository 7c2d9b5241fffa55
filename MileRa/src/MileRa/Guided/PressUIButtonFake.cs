/*
 * Variant of the button step whose touch only clears the highlight and advances after the
 * command's delay, without invoking the button's onClick listeners.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace MileRa.Guided
{
    public class PressUIButtonFake : PressUIButton
    {
        public PressUIButtonFake(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter()
        {
            return base.OnEnter();
        }

        public override void OnInteraction()
        {
            processor.RemoveButtonHighlight();
            processor.StopAllCoroutines();
            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));
        }
    }
}
