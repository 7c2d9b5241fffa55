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
    private float clickTime = 0;

    public override void OnPointerDown(PointerEventData eventData)
    {
        // Records the press time so the click can compare it with debounceTime on release.
        clickTime = Time.time;
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        // Validate debounce time until the next action happens
        if (Time.time - clickTime < debounceTime)
            base.OnPointerClick(eventData);
    }
}
