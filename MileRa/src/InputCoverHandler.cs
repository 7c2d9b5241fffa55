/*
 * Fires OnCoveredEvent repeatedly while a dragged object rests over this handler, and OnExitEvent
 * when it leaves; base-class drag callbacks set the flag, Update turns covered time into events.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Serialization;
using UnityEngine.UI;

public class InputCoverHandler : InputDropHandler
{
    [SerializeField]
    private float CoverTime = 1.0f;
    [SerializeField]
    private float StaticDelta = 0.001f;
    private float StaticDeltaSqr = 1;

    private bool isCovered;

    private float coveredTimer;

    [SerializeField]
    public UnityEvent OnCoveredEvent = new UnityEvent();

    [SerializeField]
    public UnityEvent OnExitEvent = new UnityEvent();

    private void Awake()
    {
        // Squared once so drag callbacks skip a square root; the default 0.001 gives 0.000001.
        StaticDeltaSqr = StaticDelta * StaticDelta;
    }

    private void OnEnable()
    {
        // Resets the timer and flag, and also fires OnExitEvent on every enable.
        HandleDragExit(null);
        if (OnCoveredEvent != null)
        {
            OnDragCovered += HandleDragCovered;
            OnDragExit += HandleDragExit;
        }
    }


    private void OnDisable()
    {
        if (OnCoveredEvent != null)
        {
            HandleDragExit(null);
            OnDragCovered -= HandleDragCovered;
            OnDragExit -= HandleDragExit;
        }
    }


    private void Update()
    {
        if (isCovered)
        {
            coveredTimer += Time.deltaTime;
            if (coveredTimer >= CoverTime)
            {
                OnCoveredEvent.Invoke();

                // Reset to zero, so with CoverTime 1 the event repeats about once a second and any
                // overshoot is dropped.
                coveredTimer = 0;
            }
        }

    }

    private void HandleDragCovered(GameObject other, Vector2 delta)
    {

        // A faster drag leaves the flag unchanged; only an exit clears it.
        if (delta.SqrMagnitude() <= StaticDeltaSqr)
            isCovered = true;

    }

    private void HandleDragExit(GameObject other)
    {
        coveredTimer = 0;
        isCovered = false;
        OnExitEvent.Invoke();
    }

}
