/*
 * Scales the event system's drag threshold by screen DPI once in Awake.
 */
using UnityEngine;

public class EventSystemModuleMananger : MonoBehaviour
{
    // ------------------------------------------------------------------------
    // Public Properties

    [SerializeField]
    private UnityEngine.EventSystems.EventSystem eventSystem = null;

    [SerializeField]
    private float defaultPixelDragThreshold = 8f;

    [SerializeField]
    private float defaultPixelDragDPI = 100f;

    // ------------------------------------------------------------------------
    // Awake
    private void Awake()
    {
        FixPixelDragThreshold();
    }

    // ------------------------------------------------------------------------
    // Methods
    private void FixPixelDragThreshold()
    {
        // Example: at 300 dpi, 300 / 100 * 8 rounds to a threshold of 24 pixels.
        eventSystem.pixelDragThreshold = Mathf.RoundToInt(Screen.dpi / defaultPixelDragDPI * defaultPixelDragThreshold);
    }
}
