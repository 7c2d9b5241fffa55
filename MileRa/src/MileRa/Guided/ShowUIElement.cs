/*
 * Tutorial step that waits for the named element, overlays a touchable area and keeps the element
 * highlighted. It advances after the command's delay whether or not the player touches it.
 * OnInteraction is the base no-op, so a touch does nothing extra, and cleanup stops the stored
 * coroutines and clears the highlight.
 */
using UnityEngine;
using System.Collections;

namespace MileRa.Guided
{
    public class ShowUIElement : GuidedProcess
    {
        public ShowUIElement(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter()
        {
            processor.AddStepContent(instruction.SceneElementName);

            processor.StartCoroutine(WaitForElement());
            processor.OnCleanUp += OnCleanUp;

            return true;
        }

        private IEnumerator WaitForElement()
        {
            spawnedCoroutines.Add(processor.StartCoroutine(WaitForSceneElement(instruction.SceneElementName)));

            while (element == null)
            {
                yield return null;
            }

            processor.CreateTouchableArea(element, OnInteraction);
            spawnedCoroutines.Add(processor.StartCoroutine(processor.KeepHighlightOnButton(element)));
            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));
        }

        public override void OnCleanUp()
        {
            StopAllCoroutines();
            processor.RemoveButtonHighlight();
        }
    }
}
