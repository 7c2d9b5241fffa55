using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
using Spine;
using UnityEngine.SceneManagement;
using System;

namespace MileRa
{
    // Add this component to an animator to set parameters of that animator.
    public class AnimationFloatParameterController : MonoBehaviour
    {
        // Animator you want to set parameters on
        [SerializeField]
        private List<Animator> animators = null;

        // Name of parameter
        [SerializeField]
        private string parameter = String.Empty;

        // Value to set parameter to
        [SerializeField]
        private float value = 0f;

        // if true, ignores 'value' and puts a random value in
        [SerializeField]
        private bool random = false;

        // Readying for Onenable which sets the parameters
        void OnEnable()
        {
            if (random)
            {
                // Overwrites the serialized value, so each enable draws a fresh number in the
                // range 0 to 1.
                value = UnityEngine.Random.Range(0f, 1f);
            }

            // The list itself must not be null; only its elements are checked.
            for (int i = 0; i < animators.Count; i++)
            {
                // Make sure animator isn't null
                var animator = animators[i];

                if (animator != null)
                {
                    animator.SetFloat(parameter, value);
                }
            }
        }
    }
}
