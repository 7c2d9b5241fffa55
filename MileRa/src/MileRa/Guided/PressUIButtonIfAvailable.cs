/*
 * Optional button step. It searches for the named element for up to the command's DurationSeconds;
 * if the element is missing, inactive or has no Button, it moves straight to the next instruction
 * instead of failing. Otherwise it overlays a touchable area with highlight and hand coroutines. A
 * touch invokes the button's onClick and advances immediately rather than after a delay.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Events;

namespace MileRa.Guided
{
    public class PressUIButtonIfAvailable : GuidedProcess
    {
        protected Button focusedButton;
        public PressUIButtonIfAvailable(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
        {
        }

        public override bool OnEnter()
        {
            processor.AddStepContent(instruction.SceneElementName);

            processor.OnCleanUp += OnCleanUp;
            processor.StartCoroutine(WaitForButton());
            return true;
        }

        private IEnumerator WaitForButton()
        {
            // DurationSeconds serves as the search window here: a value of 3 gives three seconds
            // of per-frame lookups before the step is skipped.
            float timeout = Time.time + instruction.DurationSeconds;
            while (timeout > Time.time)
            {
                element = MonoSingleton<UIElementRepository>.Instance.GetNamedElement(instruction.SceneElementName);
                if (element != null)
                    break;
                yield return null;
            }

            // An element that is registered but inactive in the hierarchy counts as unavailable.
            if (element == null || (element != null && element.activeInHierarchy == false))
            {
                processor.ProcessNextInstruction();
                yield break;
            }

            focusedButton = element.GetComponent<Button>();
            if (focusedButton == null)
            {
                processor.ProcessNextInstruction();
                yield break;
            }

            GameObject touchable = processor.CreateTouchableArea(element, OnInteraction);
            spawnedCoroutines.Add(processor.StartCoroutine(processor.KeepHighlightOnButton(element)));
            spawnedCoroutines.Add(processor.StartCoroutine(processor.KeepHandOnTouchableArea()));
            processor.ShowHandOnGameObject(touchable);
        }

    

        public override void OnInteraction()
        {
            StopAllCoroutines();
            focusedButton.onClick.Invoke();

            processor.RemoveButtonHighlight();
            processor.StopAllCoroutines();
            processor.ProcessNextInstruction();
        }

        public override void OnCleanUp()
        {
            StopAllCoroutines();
            processor.RemoveButtonHighlight();
        }
    }
}
