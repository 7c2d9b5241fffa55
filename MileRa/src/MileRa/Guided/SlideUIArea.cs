/*
 * Tutorial step that makes the player drag a named Slider to its end. It resets the slider to 0,
 * lays over it a slidable area that feeds values to SetSliderValue, and animates a guide across
 * the slider's width. When the value reaches exactly 1, the highlight is cleared and the next
 * instruction is scheduled after the command's delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Events;

namespace MileRa.Guided
{
    public class SlideUIArea : GuidedProcess
    {
        protected Slider focusedSlider;

        public SlideUIArea(FTUECommandDefinition instruction, FTUEGuidedPhase phaseProcessor) : base(instruction, phaseProcessor)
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
            processor.StartCoroutine(WaitForSceneElement(instruction.SceneElementName));

            while (element == null)
            {
                yield return null;
            }

            focusedSlider = element.GetComponent<Slider>();
            if (focusedSlider == null)
            {
                error = instruction.SceneElementName + " is not a slider, quitting ftue.";
                processor.ShowErrorPopup(this);
                yield break;
            }

            focusedSlider.value = 0f;
            GameObject slider = processor.CreateSlidableArea(element, SetSliderValue);

            yield return null;
            processor.MatchUIPosition(slider.transform, element.transform);

            // Set up animation
            AnimateBetweenPoints animation = slider.GetComponentInChildren<AnimateBetweenPoints>();
            if (animation == null)
            {
                error = "No animation found on slider.";
                processor.ShowErrorPopup(this);
                yield break;
            }

            RectTransform rectTransform = focusedSlider.transform as RectTransform;

            // The animation points sit half the slider's rect width on either side of centre: a
            // slider 400 wide animates from (-200,0,0) to (200,0,0).
            Vector3 halfWidth = Vector3.right * (rectTransform.rect.width / 2);
            animation.SetAnimationPoints(-halfWidth, halfWidth);
        }

        public void SetSliderValue(float sliderValue)
        {
            // Mirrors the dragged value onto the real slider.
            focusedSlider.value = sliderValue;
            // Only an exact 1 completes the step, so a value like 0.99 just moves the slider;
            // every call that reaches 1 calls OnInteraction again.
            if (sliderValue == 1f)
            {
                OnInteraction();
            }
        }

        public override void OnInteraction()
        {
            processor.RemoveButtonHighlight();
            processor.StopAllCoroutines();
            processor.StartCoroutine(processor.ProcessInstructionAfterDelay(instruction.DurationSeconds));
        }

        public override void OnCleanUp()
        {
            processor.RemoveButtonHighlight();
        }
    }
}
