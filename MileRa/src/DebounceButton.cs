using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Extends set of validations on the button 
/// </summary>
public class DebounceButton : Button
{
    [SerializeField]
    public float debounceTime = 1f;
    private float clickTime = float.NegativeInfinity;

    public override void OnPointerDown(PointerEventData eventData)
    {
        // Keeps the default press handling; the click time is recorded when a click is accepted.
        base.OnPointerDown(eventData);
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        // Validate debounce time until the next action happens
        if (Time.time - clickTime >= debounceTime)
        {
            clickTime = Time.time;
            base.OnPointerClick(eventData);
        }
    }
}
