using System.Collections;
using UnityEngine;

namespace Lorsalio
{
    /// <summary>
    /// Time that the time scale does not touch, so pausing (scale 0) does not stop it.
    /// </summary>
    public static class TimeDelta
    {
        /// <summary>
        /// Real seconds since the last frame.
        /// </summary>
        public static float Independent => Time.unscaledDeltaTime;

        public static IEnumerator WaitForRealSeconds(float seconds)
        {
            float end = Time.realtimeSinceStartup + seconds;
            while (Time.realtimeSinceStartup < end)
                yield return null;
        }
    }
}
