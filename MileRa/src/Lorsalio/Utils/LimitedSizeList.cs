using System.Collections.Generic;
using UnityEngine;

namespace Lorsalio.Utils
{
    /// <summary>
    /// A list of limited size. Once the list grows beyond its max size,
    /// the oldest items are trimmed from the front.
    /// </summary>
    public class LimitedSizeList<T> : List<T>
    {
        int maxSize;

        /// <summary>
        /// maxSize is not clamped here. A value below 1 leaves the list empty after every Add.
        /// </summary>
        public LimitedSizeList(int maxSize) : base() {
            this.maxSize = maxSize;
        }

        public LimitedSizeList() : base() {
            maxSize = int.MaxValue;
        }

        public void EnforceNewMaxSize(int newMax) {
            maxSize = Mathf.Clamp(newMax, 1, int.MaxValue);
            // With 10 items and newMax 3, the 7 oldest are removed.
            if (Count > maxSize) {
                int amountToRemove = Count - maxSize;
                RemoveRange(0, amountToRemove);
            }
        }

        /// <summary>
        /// Hides List.Add rather than overriding it. Calls through a List&lt;T&gt; or IList
        /// reference, AddRange and Insert all bypass the cap.
        /// </summary>
        public void Add(T item) {
            base.Add(item);
            // One removal is enough here because each Add grows the list by one item.
            if (Count > maxSize) {
                // Remove the first item if we go past the max
                RemoveAt(0);
            }
        }
    }
}
