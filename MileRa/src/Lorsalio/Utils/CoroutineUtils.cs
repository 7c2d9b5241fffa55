using System;
using System.Collections;
using UnityEngine;

namespace Lorsalio.Utils
{
    /// <summary>
    /// Runs an action later from static code. The coroutines run on one hidden object that lives
    /// across scene loads, so they go on when the caller is disabled.
    /// </summary>
    public static class CoroutineUtils
    {
        class Runner : MonoBehaviour { }

        static Runner runner;

        static Runner Host
        {
            get
            {
                if (runner == null)
                {
                    GameObject host = new GameObject("CoroutineUtils");
                    UnityEngine.Object.DontDestroyOnLoad(host);
                    runner = host.AddComponent<Runner>();
                }
                return runner;
            }
        }

        /// <summary>
        /// Runs the action at the end of the current frame, after rendering and layout.
        /// </summary>
        public static void OnFrameEnd(Action action)
        {
            Host.StartCoroutine(DoOnFrameEnd(action));
        }

        public static void Delay(Action action, float seconds)
        {
            Host.StartCoroutine(DoDelay(action, seconds));
        }

        /// <summary>
        /// Runs the action on the first frame the predicate holds, checking once a frame.
        /// </summary>
        public static void OnPredicateActive(Action action, Func<bool> predicate)
        {
            Host.StartCoroutine(DoOnPredicateActive(action, predicate));
        }

        static IEnumerator DoOnFrameEnd(Action action)
        {
            yield return new WaitForEndOfFrame();
            action();
        }

        static IEnumerator DoDelay(Action action, float seconds)
        {
            yield return new WaitForSeconds(seconds);
            action();
        }

        static IEnumerator DoOnPredicateActive(Action action, Func<bool> predicate)
        {
            while (!predicate())
                yield return null;
            action();
        }
    }
}
