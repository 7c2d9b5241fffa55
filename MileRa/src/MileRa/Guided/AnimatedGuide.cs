/*
 * Guided step that shows an animated hand moving between two named scene elements, written as
 * "start,end" in SceneElementName. Each name is resolved in turn through WaitForSceneElement,
 * using the shared element field. The step then shows the hand and schedules the next instruction,
 * and cleanup removes the highlight.
 */
using Lorsalio.Utils;
using System.Collections;
using UnityEngine;

namespace MileRa.Guided
{
    public class AnimatedGuide : GuidedProcess
    {
        public AnimatedGuide(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter()
        {
            processor.AddStepContent(instruction.SceneElementName);
            processor.StartCoroutine(WaitForElement());
            // Registered up front, so cleanup runs even if the names are invalid.
            processor.OnCleanUp += OnCleanUp;
            return true;
        }

        private IEnumerator WaitForElement()
        {
            // Split without trimming, so "A, B" yields "A" and " B", and the space stays part of
            // the second name.
            string[] sceneElementNames = instruction.SceneElementName.Split(',');
            if (sceneElementNames.Length != 2)
            {
                error = "Need exactly two scene elements to create animation, found " + sceneElementNames.Length;
                processor.ShowErrorPopup(this);
                yield break;
            }

            processor.StartCoroutine(WaitForSceneElement(sceneElementNames[0]));

            while (element == null)
            {
                yield return null;
            }

            var startingObject = element.transform;
            // Clears element so the second wait loop doesn't exit at once on the first element.
            element = null;

            processor.StartCoroutine(WaitForSceneElement(sceneElementNames[1]));
            while(element == null)
            {
                yield return null;
            }

            var endObject = element.transform;

            processor.ShowAnimatedHand(startingObject.gameObject, endObject.gameObject);

            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));
        }

        public override void OnCleanUp()
        {
            processor.RemoveButtonHighlight();
        }
    }
}
