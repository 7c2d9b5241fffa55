using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI
{
    /// <summary>
    /// Scrolls the ScrollRect on this object so that a given item of its content is in view.
    /// </summary>
    [RequireComponent(typeof(ScrollRect))]
    public class ScrollRectSelection : MonoBehaviour
    {
        /// <summary>
        /// Scrolls to the content item that holds element (element itself or one of its parents).
        /// </summary>
        public void Select(GameObject element)
        {
            Transform content = GetComponent<ScrollRect>().content;
            Transform item = element.transform;
            while (item != null && item.parent != content)
                item = item.parent;
            if (item != null) ScrollToIndex(item.GetSiblingIndex());
        }

        /// <summary>
        /// Moves the scroll so the item at index (in content order) is at its place along the
        /// list: the first item at the start, the last at the end.
        /// </summary>
        protected void ScrollToIndex(int index)
        {
            ScrollRect scrollRect = GetComponent<ScrollRect>();
            int count = scrollRect.content.childCount;
            float along = count > 1 ? Mathf.Clamp01((float)index / (count - 1)) : 0f;
            if (scrollRect.vertical)
                scrollRect.verticalNormalizedPosition = 1f - along;
            else
                scrollRect.horizontalNormalizedPosition = along;
        }
    }
}
