/*
 * A target that resource fly-outs move toward. It registers with the ResourceAttractionManager
 * while enabled and deregisters on disable, and the manager keeps attractors sorted by priority.
 * Misc attractors count overlapping incoming emissions through SetMiscAttraction. The start
 * animation and particle object fire when the first emission arrives, and the end animation plays
 * when the last one finishes.
 */
using System;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    public class ResourceAttractor : MonoBehaviour, IComparable<ResourceAttractor>
    {
        public enum ResourceAttractorType
        {
            Misc,
            Specific
        }

        [SerializeField]
        private ResourceAttractorType attractorType = ResourceAttractorType.Specific;

        [SerializeField]
        [HashEnum(typeof(Resources))]
        private Resources resourceToAttract;

        [SerializeField]
        private int attractorPriority;

        [SerializeField]
        private string miscAttractionStartAnim = string.Empty;

        [SerializeField]
        private string miscAttractionEndAnim = string.Empty;

        [SerializeField]
        private Animator miscAttractorAnimator;

        [SerializeField]
        private GameObject miscAttractionParticle;

        private bool isAttracting = false;
        /// <summary>
        /// Number of emissions currently in flight toward this misc attractor.
        /// </summary>
        private int attractionCount = 0;

        public ResourceAttractorType AttractorType => attractorType;
        public Resources ResourceToAttract => resourceToAttract;

        public int AttractorPriority => attractorPriority;
        public Vector3 AttractorPosition => transform.position;

        protected void OnEnable()
        {
            MonoSingleton<ResourceAttractionManager>.Instance.RegisterAttractor(this);
        }

        protected void OnDisable()
        {
            MonoSingleton<ResourceAttractionManager>.Instance.DeregisterAttractor(this);

            // Resetting the counter drops any emissions still in flight, so the next enable starts
            // counting from zero.
            isAttracting = false;
            attractionCount = 0;

            if (miscAttractorAnimator != null)
            {
                miscAttractorAnimator.Stop();
            }

            if (miscAttractionParticle != null)
            {
                miscAttractionParticle.SetActive(false);
            }
        }

        public int CompareTo(ResourceAttractor other)
        {
            // Negated so that higher priority sorts first. For example, priorities 5 and 2 sort as
            // 5 then 2, and the manager takes index 0.
            return -attractorPriority.CompareTo(other.AttractorPriority);
        }

        public void SetMiscAttraction(bool attraction)
        {
            if (AttractorType != ResourceAttractorType.Misc)
            {
                return;
            }

            if (attraction)
            {
                // Start effects fire only for the first of several overlapping emissions. For
                // example, two emissions in flight raise the count to 2 but play the start
                // animation once.
                if (!isAttracting)
                {
                    if (miscAttractorAnimator != null)
                    {
                        miscAttractorAnimator.Play(miscAttractionStartAnim);
                    }

                    if (miscAttractionParticle != null)
                    {
                        miscAttractionParticle.SetActive(true);
                    }
                }

                attractionCount++;
                isAttracting = attraction;
            }
            else
            {
                attractionCount--;
                // The end animation plays only when the count falls back to 0, after the last
                // overlapping emission arrives.
                if (attractionCount == 0)
                {
                    isAttracting = false;

                    if (miscAttractorAnimator != null)
                    {
                        miscAttractorAnimator.Play(miscAttractionEndAnim);
                    }
                }
            }
        }
    }
}
