using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Lorsalio.UI
{
    /// <summary>
    /// A ScrollRect that tells listeners when the user lets go of a drag.
    /// </summary>
    public class ScrollRectDragEvents : ScrollRect
    {
        public event Action<ScrollRectDragEvents> _onEndDrag = delegate { };

        public override void OnEndDrag(PointerEventData eventData)
        {
            base.OnEndDrag(eventData);
            _onEndDrag(this);
        }
    }
}
