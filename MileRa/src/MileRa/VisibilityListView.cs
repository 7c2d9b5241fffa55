/*
 * Shows and hides list views. A view that carries a Canvas is hidden by disabling the Canvas while
 * its GameObject stays active; other views are switched on and off. New views are created only
 * when one is needed for display.
 */
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public abstract class VisibilityListView<T, TItem> : DynamicListView<T, TItem> where T : ItemView<TItem>
    {
        protected override T ActivateView(int viewIndex, bool active)
        {
            T view = null;

            // Past the existing views, a view is made only when activating; deactivating such an
            // index returns null.
            if(viewIndex >= views.Count)
            {
                if(active)
                {
                    view = base.ActivateView(viewIndex, active);
                }
            }
            else
            {
                view = views[viewIndex];
            }

            if(view != null)
            {
                var canvas = view.gameObject.GetComponent<Canvas>();
                if(canvas != null)
                {
                    canvas.enabled = active;
                    view.gameObject.SetActive(true);
                }
                else
                {
                    view.gameObject.SetActive(active);
                }

                // Hidden views drop their item so they keep no stale data.
                if (!active)
                {
                    view.Item = default(TItem);
                }
            }

            return view;
        }

        protected override void RemoveView(T view)
        {
            if(view != null)
            {
                var canvas = view.gameObject.GetComponent<Canvas>();
                // Canvas views stay in the list, hidden, instead of being removed; the others go
                // through the base removal.
                if (canvas != null)
                {
                    canvas.enabled = false;
                }
                else
                {
                    base.RemoveView(view);
                }
            }   
        }
    }
}
