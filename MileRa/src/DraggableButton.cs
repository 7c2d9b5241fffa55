/*
 * Clicks and submits reach the base Button only when the GestureMonitor singleton reports
 * TapValid; otherwise the event is dropped.
 */
using Lorsalio;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DraggableButton : Button
{
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (MonoSingleton<GestureMonitor>.Instance.TapValid())
            base.OnPointerClick(eventData);
    }
    public override void OnSubmit(BaseEventData eventData)
    {
        if (MonoSingleton<GestureMonitor>.Instance.TapValid())
            base.OnSubmit(eventData);
    }
}
