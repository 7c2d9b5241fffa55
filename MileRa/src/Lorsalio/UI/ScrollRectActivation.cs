using UnityEngine;

namespace Lorsalio.UI
{
    /// <summary>
    /// Brings an entry of the scroll list into view, by its index in the list or by its object.
    /// </summary>
    public class ScrollRectActivation : ScrollRectSelection
    {
        public void Activate(int index)
        {
            ScrollToIndex(index);
        }

        public void Activate(GameObject entry)
        {
            Select(entry);
        }
    }
}
