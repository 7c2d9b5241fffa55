/*
 * Queues prefab instantiations under given parents and runs them one per frame from a coroutine,
 * after a one-time initial delay. Each step removes the entry whose parent is nearest the camera's
 * view center, adjusted by priority. It asks the optional pre-callback whether to go on,
 * instantiates under the parent, and passes the new object to the optional post-callback. A
 * processingQueue flag keeps a single coroutine running: AddObjectToQueue starts one when idle and
 * active, and OnEnable restarts it for leftover entries.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

namespace Lorsalio
{
    public class CityDelayedPopulationManager : MonoSingleton<CityDelayedPopulationManager>
    {
        public float InitialDelaySeconds = 4f;
        
        private float delaySeconds;
        private bool processingQueue;
        List<DelayedData> delayedDataList = new List<DelayedData>();

        struct DelayedData
        {
            public Transform parent;
            public GameObject objectToPlace;
            public Func<bool> prePopulateCallback;
            public Action<GameObject> onPopulateCallback;
            public float priority;
        }

        protected override void Awake()
        {
            base.Awake();
            // The first population is delayed so that the UI can initialize before objects start appearing
            delaySeconds = InitialDelaySeconds;
        }

        /// <param name="prePopulateCallback">
        /// When specified, will be called immediately before instantiating, and will only instantiate if they return true
        /// </param>
        /// <param name="onPopulateCallback">
        /// When specified, will be called immediately after instantiating
        /// </param>
        public void AddObjectToQueue(Transform parent, GameObject objectToPlace, System.Func<bool> prePopulateCallback, System.Action<GameObject> onPopulateCallback, bool highPriority = false)
        {
            HLAssert.True(parent != null, "CityDelayedPopulationManager: A parent must be specified for the game object to be instantiated under");

            DelayedData dd = new DelayedData();
            dd.parent = parent;
            dd.objectToPlace = objectToPlace;
            dd.prePopulateCallback = prePopulateCallback;
            dd.onPopulateCallback = onPopulateCallback;
            // The priority is added to the viewport distance, so a high-priority entry beats a
            // normal one unless the normal one is more than one unit closer: 0.9 + 1 = 1.9 wins
            // over 0.1 + 2 = 2.1.
            dd.priority = highPriority ? 1 : 2;

            delayedDataList.Add(dd);

            // Starting a coroutine needs an active object; entries added while inactive wait for
            // OnEnable.
            if ((processingQueue == false) && gameObject.activeInHierarchy)
            {
                StartCoroutine(ProcessQueue());
            }
        }

        protected void OnEnable()
        {
            // Disabling stopped any running queue coroutine, so none is processing now.
            processingQueue = false;
            if (delayedDataList.Count > 0)
            {
                StartCoroutine(ProcessQueue());
            }
        }

        private DelayedData RemoveBestFromList()
        {
            // Falls back to the oldest entry when no game camera is available or no entry has a
            // parent.
            int bestIndex = 0;

            ContextUIManager contextUI = MonoSingleton<ContextUIManager>.Instance;
            if (contextUI != null && contextUI.GameCamera != null)
            {
                Camera camera = contextUI.GameCamera.Camera;
                // Adding this to a viewport point gives its offset from the view center, whose
                // length is the distance compared below.
                Vector3 screenCenter = new Vector3(-0.5f, -0.5f);

                // iterate though the list to find the closest parent GO to the camera focus
                float bestDistance = float.MaxValue;
                for (int i = 0, len = delayedDataList.Count; i < len; ++i)
                {
                    DelayedData data = delayedDataList[i];
                    if (data.parent == null)
                    {
                        continue;
                    }
                    Vector3 viewPoint = camera.WorldToViewportPoint(data.parent.transform.position) + screenCenter;
                    viewPoint.z = 0;
                    float dist = viewPoint.magnitude + data.priority;
                    if (dist < bestDistance)
                    {
                        bestDistance = dist;
                        bestIndex = i;
                    }
                }
            }

            DelayedData ret = delayedDataList[bestIndex];
            delayedDataList.RemoveAt(bestIndex);
            return ret;
        }

        IEnumerator ProcessQueue()
        {
            processingQueue = true;

            if (delaySeconds > 0)
            {
                yield return new WaitForSeconds(delaySeconds);
                delaySeconds = 0; // Only delay once if there happens to be a break during the process
            }

            while (delayedDataList.Count > 0)
            {
                DelayedData data = RemoveBestFromList();

                // A false return from the pre-callback drops the entry without instantiating.
                bool instantiate = true;
                if (data.prePopulateCallback != null)
                {
                    instantiate = data.prePopulateCallback();
                }

                // Entries whose parent was destroyed while queued are dropped.
                if (instantiate && data.parent != null)
                {
                    GameObject newObj = GameObject.Instantiate(data.objectToPlace);
                    // Passing false keeps the prefab's local position, rotation and scale relative
                    // to the new parent.
                    newObj.transform.SetParent(data.parent, false);

                    if (data.onPopulateCallback != null)
                    {
                        data.onPopulateCallback(newObj);
                    }
                }

                // Yielding after every entry spreads instantiation over frames.
                yield return null;
            }

            processingQueue = false;
        }
    }
}
