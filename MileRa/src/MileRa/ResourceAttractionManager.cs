/*
 * Queues and paces resource fly-out animations and tracks the targets they fly to. QueueEmission
 * takes an emitter from a pool, configures it from an EmittableResource and enqueues it. The
 * HandleEmission coroutine waits once, then triggers one emitter per stagger interval until the
 * queue is empty. Attractors register themselves when enabled, either under one resource or in the
 * misc list, and GetAttractor returns the first entry of the matching list. When an emitter
 * finishes it calls EmissionFinished, which returns it to the pool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    public class ResourceAttractionManager : MonoSingleton<ResourceAttractionManager>
    {
        [SerializeField]
        private float delayStartEmissionsBySeconds = 0.3f;

        [SerializeField]
        private float staggerEmissionsBySeconds = 0.3f;

        /// <summary>
        /// Queued emitters wait here until HandleEmission dequeues them. Emitters compare equal by
        /// resource type, so at most one per type is queued at a time.
        /// </summary>
        Queue<ResourceEmitter> EmissionQueue = new Queue<ResourceEmitter>();

        /// <summary>
        /// Each list is kept sorted so that index 0 holds the attractor with the highest priority.
        /// </summary>
        Dictionary<Resources, List<ResourceAttractor>> attractorsForSpecificResources =
            new Dictionary<Resources, List<ResourceAttractor>>(EnumComparers.ResourcesComparer);

        /// <summary>
        /// Fallback attractors, used for any resource type that has no specific attractor
        /// registered.
        /// </summary>
        List<ResourceAttractor> attractorsForMiscResources = new List<ResourceAttractor>();

        [SerializeField]
        private CanvasScaler resourceAttractionCanvasScaler;

        [SerializeField]
        private Transform emitterPoolParent;

        [SerializeField]
        private GameObject resourceEmitterPrefab;

        public CanvasScaler ResourceAttractionCanvasScaler => resourceAttractionCanvasScaler;

        private Coroutine emissionHandler;

        private WaitForSeconds staggerEmissionTime;
        private WaitForSeconds delayEmissionTime;

        private Camera uiCamera;

        private GameObjectPool emitterPool;

        protected override void Awake()
        {
            base.Awake();

            // The waits are built once here, so changing the serialized delays after Awake does
            // not change the timing.
            staggerEmissionTime = new WaitForSeconds(staggerEmissionsBySeconds);
            delayEmissionTime = new WaitForSeconds(delayStartEmissionsBySeconds);

            emitterPool = new GameObjectPool(emitterPoolParent, resourceEmitterPrefab, 10);
        }

        public void OnEnable()
        {
            // OnDisable stops the coroutine, so enabling again restarts it for emitters still in
            // the queue.
            if (emissionHandler == null && EmissionQueue.Count > 0)
            {
                emissionHandler = StartCoroutine(HandleEmission());
            }

            if (uiCamera == null)
            {
                GameObject uiCameraGameObj = GameObject.FindWithTag("UI Camera");
                if (uiCameraGameObj != null)
                {
                    uiCamera = uiCameraGameObj.GetComponent<Camera>();
                }
            }
        }

        public void OnDisable()
        {
            if (emissionHandler != null)
            {
                StopCoroutine(emissionHandler);
                emissionHandler = null;
            }
        }

        public void RegisterAttractor(ResourceAttractor attractor)
        {
            if (attractor.AttractorType == ResourceAttractor.ResourceAttractorType.Specific)
            {
                // A list is created the first time an attractor registers for a resource type.
                if (!this.attractorsForSpecificResources.ContainsKey(attractor.ResourceToAttract))
                {
                    this.attractorsForSpecificResources[attractor.ResourceToAttract] = new List<ResourceAttractor>();
                }

                if (!this.attractorsForSpecificResources[attractor.ResourceToAttract].Contains(attractor))
                {
                    this.attractorsForSpecificResources[attractor.ResourceToAttract].Add(attractor);
                    // Sorting after each add keeps the highest-priority attractor first, because
                    // GetAttractor reads index 0.
                    this.attractorsForSpecificResources[attractor.ResourceToAttract].Sort();
                }
                return;
            }
            if (!this.attractorsForMiscResources.Contains(attractor))
            {
                this.attractorsForMiscResources.Add(attractor);
                this.attractorsForMiscResources.Sort();
            }
        }

        public void DeregisterAttractor(ResourceAttractor attractor)
        {
            if (attractor.AttractorType == ResourceAttractor.ResourceAttractorType.Specific)
            {
                if (!this.attractorsForSpecificResources.ContainsKey(attractor.ResourceToAttract))
                {
                    this.attractorsForSpecificResources[attractor.ResourceToAttract] = new List<ResourceAttractor>();
                }

                if (this.attractorsForSpecificResources[attractor.ResourceToAttract].Contains(attractor))
                {
                    this.attractorsForSpecificResources[attractor.ResourceToAttract].Remove(attractor);
                    this.attractorsForSpecificResources[attractor.ResourceToAttract].Sort();
                }
                return;
            }
            if (this.attractorsForMiscResources.Contains(attractor))
            {
                this.attractorsForMiscResources.Remove(attractor);
                this.attractorsForMiscResources.Sort();
            }
        }

        public void QueueEmission(EmittableResource resource)
        {
            GameObject resourceEmitterGameObj = emitterPool.TakeFromPool();
            ResourceEmitter resourceEmitter = resourceEmitterGameObj.GetComponent<ResourceEmitter>();
            // Reparenting under the manager makes the localPosition set in SetUp relative to this
            // transform, which matches the centred reference-space position from EmitterPosition.
            resourceEmitter.transform.SetParent(transform);

            resourceEmitter.SetUp(
                resource.EmitterResourceAmount,
                resource.EmitterPosition,
                new Vector2(resource.EmitterRect.width, resource.EmitterRect.height),
                resource.GetSprite());

            // Contains uses ResourceEmitter.Equals, which matches on resource type. If an emitter
            // for the same type is already waiting, the new one goes straight back to the pool and
            // only the queued one runs.
            if (!EmissionQueue.Contains(resourceEmitter))
                {
                EmissionQueue.Enqueue(resourceEmitter);
                // Only one coroutine runs at a time, and a running one picks up the new entry on
                // its next pass.
                if (emissionHandler == null)
                {
                    emissionHandler = StartCoroutine(HandleEmission());
                }
            }
            else
            {
                EmissionFinished(resourceEmitter);
            }
        }

        public void EmissionFinished(ResourceEmitter emitter)
        {
            emitterPool.ReturnToPool(emitter.gameObject);
        }

        public ResourceAttractor GetAttractor(Resources resourceType)
        {
            // Specific attractors win over misc ones. For example, Wood with a registered Wood
            // attractor returns that attractor even when misc attractors exist. With no Wood
            // attractor, the first misc attractor is returned, or null if there is none.
            if (attractorsForSpecificResources.ContainsKey(resourceType) &&
                attractorsForSpecificResources[resourceType].Count > 0)
            {
                return attractorsForSpecificResources[resourceType][0];
            }

            if (attractorsForMiscResources.Count > 0)
            {
                return attractorsForMiscResources[0];
            }

            return null;
        }

        private IEnumerator HandleEmission()
        {
            bool delayForFirstEmission = true;

            // The count is checked on every pass, so emitters queued during the waits are handled
            // in the same run.
            while (EmissionQueue.Count > 0)
            {
                if (delayForFirstEmission)
                {
                    delayForFirstEmission = false;
                    // Only the first emitter of a run waits for the start delay; later emitters
                    // are spaced by the stagger wait.
                    yield return delayEmissionTime;
                }

                ResourceEmitter emission = EmissionQueue.Dequeue();
                emission.TriggerEmission();

                yield return staggerEmissionTime;
            }

            // Clearing the handle lets the next QueueEmission or OnEnable start a new run.
            emissionHandler = null;
        }
    }
}
