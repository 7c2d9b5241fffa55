/*
 * Picks a layout for a tutorial hand graphic from where the centre of its anchors sits inside its
 * parent. SetHandPosition asks GetScreenQuadrant for a quadrant index and applies a new layout
 * only when the index differs from the cached positionIndex. A layout sets the horizontal scale,
 * the offset child's anchored position and the vertical flip. OnEnable clears the cache so that
 * the next call always applies a layout.
 */
using UnityEngine;

public class FTUEHandController : MonoBehaviour {

    [SerializeField]
    private RectTransform offsetObject;
    [SerializeField]
    private MileRa.Flip flip;
    [SerializeField]
    private Vector2 offsetHandAbove;
    [SerializeField]
    private Vector2 offsetHandBelow;

    /// <summary>
    /// Holds -1, which matches no quadrant index from 0 to 3, so the first SetHandPosition after
    /// enabling always applies a layout.
    /// </summary>
    private int positionIndex = -1;

    protected void OnEnable()
    {
        positionIndex = -1; //need to reset this on re-enabling
    }

    public void SetHandPosition()
    {
        int currentIndex = GetScreenQuadrant();
        // Skipping an unchanged quadrant keeps this cheap when it is called every frame.
        if (currentIndex == positionIndex)
        {
            return;
        }
        positionIndex = currentIndex;
        // Cases 1 and 2 keep an x scale of 1, and case 3 and the default mirror it with -1. Cases
        // 1 and 0 use the above offset with no vertical flip, while cases 2 and 3 use the below
        // offset and flip.
        switch (positionIndex)
        {
            case 1:
                transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                offsetObject.anchoredPosition = offsetHandAbove;
				flip.SetVerticalFlip(false);
                break;
            case 2:
                transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                offsetObject.anchoredPosition = offsetHandBelow;
				flip.SetVerticalFlip(true);
                break;
            case 3:
                transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
                offsetObject.anchoredPosition = offsetHandBelow;
				flip.SetVerticalFlip(true);
                break;
            default:
                transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
                offsetObject.anchoredPosition = offsetHandAbove;
				flip.SetVerticalFlip(false);
                break;
        }
    }

    private int GetScreenQuadrant()
    {
        RectTransform rectTransform = transform as RectTransform;
        // This is the centre of the anchor box in parent-relative 0..1 units. For example,
        // anchorMin (0.6, 0.2) and anchorMax (0.8, 0.4) give xAnchor 0.7 and yAnchor 0.3, so the
        // method returns 1. A value of exactly 0.5 falls on the left or bottom side.
        float xAnchor = (rectTransform.anchorMax.x - rectTransform.anchorMin.x)/2 + rectTransform.anchorMin.x;
        float yAnchor = (rectTransform.anchorMax.y - rectTransform.anchorMin.y) / 2 + rectTransform.anchorMin.y;
        if (xAnchor > 0.5f)
        {
            if (yAnchor > 0.5f)
            {
                return 3;
            }
            return 1;
        }
        if(yAnchor > 0.5f) 
        {
            return 2;
        }
        return 0;
    }
}
