/*
 * Moves a RectTransform to one of nine screen placements by rewriting its anchors and anchored
 * position. Awake caches the transform's height, horizontal anchor range and horizontal anchored
 * position as they were laid out. SetUIPosition builds every placement from those cached values,
 * so Awake must run before the first call, and later size changes are not picked up. The
 * centre-column placements keep the original horizontal anchors and x offset. The left and right
 * placements move the anchor range against one screen edge.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI
{
    public class UIObjectPositioner : MonoBehaviour
    {
        [SerializeField] private RectTransform rectTransform;

        /// <summary>
        /// Offset from the top edge used only by the Top placement. bottomBorder is the matching
        /// offset used only by Bottom.
        /// </summary>
        [SerializeField] private float topBorder;
        [SerializeField] private float bottomBorder;

        /// <summary>
        /// Captured once in Awake. SetUIPosition never reads these back from the transform.
        /// </summary>
        private float height;
        private float anchorXMax;
        private float anchorXMin;
        private float anchoredXPos;

        protected void Awake()
        {
            height = rectTransform.rect.height;
            anchorXMin = rectTransform.anchorMin.x;
            anchorXMax = rectTransform.anchorMax.x;
            anchoredXPos = rectTransform.anchoredPosition.x;
        }

        public void SetUIPosition(UIPosition pos)
        {
            // A value that no case matches leaves the transform unchanged.
            switch (pos)
            {
                case UIPosition.Bottom:
                    rectTransform.anchorMin = new Vector2(anchorXMin, 0);
                    rectTransform.anchorMax = new Vector2(anchorXMax, 0);
                    // Keeps the original horizontal anchors and x offset and only rests the rect
                    // bottomBorder units above the bottom edge.
                    rectTransform.anchoredPosition = new Vector2(anchoredXPos, bottomBorder);
                    break;
                case UIPosition.BottomLeft:
                    rectTransform.anchorMin = new Vector2(0, 0);
                    // The anchor range keeps its width but starts at 0. For example, anchors
                    // 0.3–0.7 become 0–0.4.
                    rectTransform.anchorMax = new Vector2(anchorXMax - anchorXMin, 0);
                    rectTransform.anchoredPosition = new Vector2(0, 0);
                    break;
                case UIPosition.Left:
                    rectTransform.anchorMin = new Vector2(0, 0.5f);
                    rectTransform.anchorMax = new Vector2(anchorXMax - anchorXMin, 0.5f);
                    // Anchored at mid-height and shifted down by half the cached height, so a
                    // 200-unit-tall rect moves down 100.
                    rectTransform.anchoredPosition = new Vector2(0f, -0.5f * height);
                    break;
                case UIPosition.TopLeft:
                    rectTransform.anchorMin = new Vector2(0, 1);
                    rectTransform.anchorMax = new Vector2(anchorXMax - anchorXMin, 1);
                    rectTransform.anchoredPosition = new Vector2(0f, -height);
                    break;
                case UIPosition.Top:
                    rectTransform.anchorMin = new Vector2(anchorXMin, 1);
                    rectTransform.anchorMax = new Vector2(anchorXMax, 1);
                    // Drops the rect by the border plus its own height. For example, a topBorder
                    // of 20 and a height of 100 give y = -120.
                    rectTransform.anchoredPosition = new Vector2(anchoredXPos, -(topBorder + height));
                    break;
                case UIPosition.TopRight:
                    // The right-hand placements start the anchor at twice the original minimum and
                    // end it at 1. With anchors 0.3–0.7 this gives 0.6–1. The width stays the same
                    // only when the original range was centred on 0.5.
                    rectTransform.anchorMin = new Vector2(anchorXMin * 2, 1);
                    rectTransform.anchorMax = new Vector2(1, 1);
                    rectTransform.anchoredPosition = new Vector2(1, -height);
                    break;
                case UIPosition.Right:
                    rectTransform.anchorMin = new Vector2(2 * anchorXMin, 0.5f);
                    rectTransform.anchorMax = new Vector2(1, 0.5f);
                    rectTransform.anchoredPosition = new Vector2(1, -0.5f * height);
                    break;
                case UIPosition.BottomRight:
                    rectTransform.anchorMin = new Vector2(2 * anchorXMin, 0);
                    rectTransform.anchorMax = new Vector2(1, 0);
                    rectTransform.anchoredPosition = new Vector2(1, 0);
                    break;
                case UIPosition.Middle:
                    rectTransform.anchorMin = new Vector2(anchorXMin, 0.5f);
                    rectTransform.anchorMax = new Vector2(anchorXMax, 0.5f);
                    rectTransform.anchoredPosition = new Vector2(anchoredXPos, -0.5f * height);
                    break;
            }
        }}
}
