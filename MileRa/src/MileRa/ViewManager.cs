/*
 * Spreads view refreshes over frames. Views join a queue without duplicates, and each LateUpdate
 * refreshes at most maxOperations of them through the overridable OnRefreshImmediate, leaving the
 * rest for later frames. FlushAll empties the whole queue at once.
 */
using Lorsalio.UI.Binding;
using UnityEngine;
using System.Collections.Generic;
using System;

namespace MileRa
{
    public class ViewManager<TView, TItem, TType> : MonoSingleton<TType>
        where TView : NetworkItemView<TItem>
        where TItem : NetworkItem
        where TType : MonoBehaviour
    {
        private Queue<TView> viewQueue = new Queue<TView>();

        /// <summary>
        /// Per-frame refresh budget; with the default of 5, a queue of 12 views takes three frames
        /// (5, 5, 2).
        /// </summary>
        [SerializeField] private int maxOperations = 5;
        private int currentOperations = 0;

        private void LateUpdate()
        {
            while (currentOperations < maxOperations)
            {
                // No operations to do
                if(viewQueue.Count == 0)
                {
                    break;
                }

                // Get the next item
                var next = viewQueue.Dequeue();
                var equals = next.Equals(null) || next == null;
                if (equals)
                {
                    // Null or destroyed views are dropped without using up the frame's budget.
                    continue;
                }

                OnRefreshImmediate(next);
                currentOperations += 1;
            }

            // The counter is reset so the next frame starts with a full budget.
            currentOperations = 0;
        }

        public virtual void OnRefreshImmediate(TView view)
        {
            view.RefreshImmediate();
        }

        public virtual void AddToQueue(TView view)
        {
            // Contains scans the whole queue, so a view queued twice before its turn is refreshed
            // once.
            if (!viewQueue.Contains(view))
            {
                viewQueue.Enqueue(view);
            }
        }

        public void FlushAll()
        {
            while (viewQueue.Count > 0)
            {
                // Each refresh has its own try, so a failing view is logged and the rest are still
                // flushed.
                try
                {
                    var next = viewQueue.Dequeue();
                    if (next != null)
                    {
                        OnRefreshImmediate(next);
                    }
                }
                catch (Exception ex)
                {
                    HLOutput.LogError(ex.Message);
                    HLOutput.LogError(ex.StackTrace);
                }
            }
        }
    }
}
