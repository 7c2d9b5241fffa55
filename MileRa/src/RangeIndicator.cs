/*
 * Scales a RectTransform to cover a range around a centre cell.
 */
using UnityEngine;

public class RangeIndicator : MonoBehaviour
{
    [SerializeField]
    private RectTransform rectTransform;

    Vector2 startingSizeDelta = Vector2.zero;

    private void Awake()
    {
        // The starting size is captured once, so repeated SetRange calls don't compound.
        startingSizeDelta = rectTransform.sizeDelta;
    }

    public void SetRange(float range)
    {
        // For example, range 2 gives 5 times the starting size: two on each side plus the centre.
        range = (range * 2) + 1;

        rectTransform.sizeDelta = startingSizeDelta * range;
    }
}
