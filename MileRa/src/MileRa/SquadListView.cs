/*
 * Shows a dynamic list of squad views. When a drag area or drag root is assigned, it refreshes
 * once a second while enabled and passes both objects to each view's InputDragHandler on every
 * refresh.
 */
using Lorsalio.UI.Binding;
using System.Collections.Generic;
using Lorsalio;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.Utils;
using System.Collections;

namespace MileRa
{
    public class SquadListView : DynamicListView<SquadView, Squad>
    {
        [SerializeField]
 private GameObject DragArea;
        [SerializeField]
 private GameObject DragAreaRoot;

        private Coroutine refreshCoroutine;

        /// <summary>
        /// The periodic refresh starts only when some drag target is set; OnDisable stops it and
        /// clears the handle.
        /// </summary>
        private void OnEnable()
        {
            if (DragArea != null || DragAreaRoot != null)
            {
                refreshCoroutine = StartCoroutine(RefreshInSeconds(1.0f));
            }
        }

        /// <summary>
        /// Waits the given number of seconds between refreshes, reusing one wait object, and runs
        /// until it is stopped.
        /// </summary>
        IEnumerator RefreshInSeconds(float seconds)
        {
            WaitForSeconds twoSeconds = new WaitForSeconds(seconds);
            while (true)
            {
                yield return twoSeconds;
                Refresh();
            }
        }

        protected override void Refresh()
        {
            base.Refresh();

            // Each refresh hands the drag targets to the views again, so views added since the
            // last refresh also get them.
            if (DragArea != null || DragAreaRoot != null)
            {
                for (int i = 0, count = items.Count; i < count; i++)
                {
                    var view = views[i];
                    var handler = view.gameObject.GetComponent<InputDragHandler>();
                    if (handler != null)
                    {
                        handler.DragArea = DragArea;
                        handler.DragAreaRoot = DragAreaRoot;
                    }
                }
            }
        }

     
        private void OnDisable()
        {
            if (refreshCoroutine != null)
            {
                StopCoroutine(refreshCoroutine);
                refreshCoroutine = null;
            }
        }
    }
}
