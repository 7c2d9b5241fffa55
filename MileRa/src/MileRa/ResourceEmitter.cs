/*
 * A pooled image that flies from an emitter's position to an attractor. The manager calls SetUp
 * with size, position and sprite, then TriggerEmission starts the Emission coroutine and raises
 * onResourceEmission. The coroutine asks the manager for an attractor and moves and scales the
 * image along two curves until it arrives. It then calls EmissionFinished so the manager returns
 * the image to the pool.
 */
using System;
using System.Collections;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    public class ResourceEmitter : MonoBehaviour, IEquatable<ResourceEmitter>
    {
        /// <summary>
        /// Raised once per triggered emission with the resource type, or with Resources.Nothing
        /// when no amount is set.
        /// </summary>
        public static FastAction<Resources> onResourceEmission;

        [SerializeField]
        private Image mainImage;

        [SerializeField]
        private AnimationCurve nonParticleLerpCurve = new AnimationCurve();

        [SerializeField]
        private AnimationCurve scaleLerpCurve = new AnimationCurve();

        #pragma warning disable 0649
        private ResourceAmount resourceAmount;
        #pragma warning restore 0649

        private Coroutine emission;

        public void Awake()
        {
            if (uiCamera == null)
            {
                GameObject uiCameraGameObj = GameObject.FindWithTag("UI Camera");
                if (uiCameraGameObj != null)
                {
                    uiCamera = uiCameraGameObj.GetComponent<Camera>();
                }
            }
        }

        private Camera uiCamera;

        public void SetUp(ResourceAmount resourceAmount, Vector3 location, Vector2 size, Sprite sprite)
        {
            this.resourceAmount = resourceAmount;
            ((RectTransform)transform).sizeDelta = size;
            transform.localPosition = location;

            if (this.mainImage != null)
            {
                this.mainImage.sprite = sprite;
            }
        }

        public void OnDisable()
        {
            if (emission != null)
            {
                StopCoroutine(emission);
                emission = null;
                // Pooled objects are reused, so the scale left by an interrupted flight is reset
                // to one here.
                transform.localScale = Vector3.one;
            }
        }

        public void TriggerEmission()
        {
            // A running emission is not restarted; repeated calls do nothing until the coroutine
            // handle is cleared.
            if (emission == null)
            {

                Resources emittingResource = resourceAmount != null ? resourceAmount.Type : Resources.Nothing;

                emission = StartCoroutine(Emission(emittingResource));

                if (onResourceEmission != null)
                {
                    onResourceEmission.Invoke(emittingResource);
                }
            }
        }

        private IEnumerator Emission(Resources emittingResource)
        {
            // With no attractor registered, the flight is skipped and the emitter is handed back
            // to the pool at once.
            ResourceAttractor attractor = MonoSingleton<ResourceAttractionManager>.Instance.GetAttractor(emittingResource);

            if (attractor != null)
            {
                if (attractor.AttractorType == ResourceAttractor.ResourceAttractorType.Misc)
                {
                    attractor.SetMiscAttraction(true);
                }

                float accumulatedTime = 0f;
                Vector3 startPos = transform.position;
                Vector3 endPos = CalculateEndPoint(attractor);

                WaitForEndOfFrame wait = new WaitForEndOfFrame();

                bool reachedDestination = false;

                while (!reachedDestination)
                {
                    accumulatedTime += Time.deltaTime;

                    // Both curves are evaluated at elapsed seconds, so their time axes set the
                    // flight length. The lerp curve must bring the image within the stop distance
                    // of the end point, or the loop keeps running.
                    float lerpVal = nonParticleLerpCurve.Evaluate(accumulatedTime);
                    transform.position = Vector3.Lerp(startPos, endPos, lerpVal);

                    float scaleValue = scaleLerpCurve.Evaluate(accumulatedTime);
                    transform.localScale = new Vector3(scaleValue, scaleValue, scaleValue);

                    // 0.001 is a squared distance, so the flight stops within about 0.03 world
                    // units of the end point.
                    reachedDestination = Vector3.SqrMagnitude(transform.position - endPos) < 0.001;

                    yield return wait;
                }

                if (attractor.AttractorType == ResourceAttractor.ResourceAttractorType.Misc)
                {
                    attractor.SetMiscAttraction(false);
                }
            }

            EmissionComplete();

            yield return null;
        }

        public void EmissionComplete()
        {
            MonoSingleton<ResourceAttractionManager>.Instance.EmissionFinished(this);
        }

        /// <summary>
        /// Equality looks only at resource type, and the manager's queue Contains check relies on
        /// this. An emitter without an amount never equals anything.
        /// </summary>
        public bool Equals(ResourceEmitter other)
        {
            if (other == null || other.resourceAmount == null || resourceAmount == null)
            {
                return false;
            }
            return resourceAmount.Type == other.resourceAmount.Type;
        }

        private Vector2 CalculateEndPoint(ResourceAttractor attractor)
        {
            Vector3 endPoint;
            // Projects the attractor's world position to screen space with the UI camera. It then
            // maps that point back to a world point on the plane of the manager's RectTransform,
            // which is where the emitter flies.
            Vector2 attractorScreenPos = (Vector2)uiCamera.WorldToScreenPoint(attractor.AttractorPosition);

            RectTransformUtility.ScreenPointToWorldPointInRectangle(
                (RectTransform)MonoSingleton<ResourceAttractionManager>.Instance.transform,
                attractorScreenPos,
                uiCamera,
                out endPoint
            );

            return endPoint;
        }
    }
}
