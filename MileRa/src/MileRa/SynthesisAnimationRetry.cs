/*
 * Forwards a retry request to the assigned SynthesisAnimationPage, and does nothing when no page
 * is assigned.
 */
using UnityEngine;

namespace MileRa
{
    public class SynthesisAnimationRetry : MonoBehaviour
    {
        [SerializeField] private SynthesisAnimationPage animationPage;

        public void Retry()
        {
            if (animationPage != null)
            {
                animationPage.RetrySynthesis();
            }
        }
    }
}
