/*
 * Sets the Slider on the same object to a point given as a fraction of its min-to-max range, at
 * Awake, at every enable, or both, as the two flags choose, and then notifies the slider's
 * listeners.
 */
#region

using UnityEngine;
using UnityEngine.UI;

#endregion

namespace Lorsalio
{
    public class SliderStartingValue : MonoBehaviour
    {
        [SerializeField]
        private bool onAwake;

        [SerializeField]
        private bool onEnable;

        [SerializeField]
        private float normalisedValue;

        private Slider slider;

        private void Awake()
        {
            // The Slider is looked up once here; if there is none, SetSlider does nothing.
            // OnEnable runs after Awake, so the lookup is already done when it runs.
            slider = GetComponent<Slider>();

            if (onAwake)
            {
                SetSlider();
            }
        }

        private void OnEnable()
        {
            if (onEnable)
            {
                SetSlider();
            }
        }

        private void SetSlider()
        {
            if (slider != null)
            {
                // Maps the fraction onto the range: min 10, max 30 and fraction 0.25 give 10 +
                // 0.25 * 20 = 15.
                float value = slider.minValue + normalisedValue * (slider.maxValue - slider.minValue);
                slider.value = value;
                // Listeners are invoked directly, so they run even when the assigned value equals
                // the current one.
                slider.onValueChanged.Invoke(value);
            }
        }
    }
}
