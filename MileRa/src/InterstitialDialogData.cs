/*
 * Adds each frame's duration to DisplayedTime while enabled, so other code can read or reset the
 * counter.
 */
using UnityEngine;

public class InterstitialDialogData : MonoBehaviour
{
    float displayTime;

    public float DisplayedTime
    {
        get { return displayTime; }
        set { displayTime = value; }
    }

    private void Update()
    {
        DisplayedTime += Time.deltaTime;
    }
}
