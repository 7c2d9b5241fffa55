/*
 * Tutorial step that waits for the named element, finds the ScrollRectSelection on it or on an
 * ancestor, selects the element through it, and advances after the command's delay. The phase's
 * running coroutines are stopped before the wait starts. A missing scroll component shows an error
 * popup instead of advancing.
 */
using UnityEngine;
using System.Collections;
using Lorsalio.UI;

namespace MileRa.Guided
{
    public class ScrollToUIElement : GuidedProcess
    {
        public ScrollToUIElement(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter()
        {
            processor.AddStepContent(instruction.SceneElementName);

            processor.StopAllCoroutines();
            processor.StartCoroutine(WaitForElement());
            processor.OnCleanUp += OnCleanUp;

            return true;
        }

        private IEnumerator WaitForElement()
        {
            processor.StartCoroutine(WaitForSceneElement(instruction.SceneElementName));

            while (element == null)
            {
                yield return null;
            }

            // GetComponentInParent also checks the element itself before walking up its parents.
            ScrollRectSelection scrollRectSelection = element.GetComponentInParent<ScrollRectSelection>();
            if (scrollRectSelection == null)
            {
                error = "ScrollRectSelection component not found, quitting ftue.";
                processor.ShowErrorPopup(this);
                yield break;
            }

            scrollRectSelection.Select(element);

            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));
        }

        public override void OnCleanUp()
        {

        }
    }
}
