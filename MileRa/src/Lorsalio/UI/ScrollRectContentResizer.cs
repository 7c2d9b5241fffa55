using UnityEngine;

namespace Lorsalio.UI
{
    /// <summary>
    /// Sizes a scroll view's content to hold a number of items of type T, each itemSize long along
    /// the scroll direction.
    /// </summary>
    public abstract class ScrollRectContentResizer<T> : MonoBehaviour
    {
        [SerializeField] RectTransform content;
        [SerializeField] float itemSize;
        [SerializeField] bool horizontal;

        int numberOfItems;

        public int NumberOfItems
        {
            get { return numberOfItems; }
            set
            {
                numberOfItems = value;
                Vector2 size = content.sizeDelta;
                if (horizontal)
                    size.x = itemSize * numberOfItems;
                else
                    size.y = itemSize * numberOfItems;
                content.sizeDelta = size;
            }
        }
    }
}
