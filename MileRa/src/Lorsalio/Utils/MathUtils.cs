using UnityEngine;

namespace Lorsalio.Utils
{
    public static class MathUtils
    {
        /// <summary>
        /// Eases from one value to another: Evaluate(0) is from, Evaluate(1) is to, and a higher
        /// exponent covers more of the way early and slows down towards the end.
        /// </summary>
        public class FloatFromTo
        {
            readonly float from;
            readonly float to;
            readonly float exponent;

            public FloatFromTo(float from, float to, float exponent)
            {
                this.from = from;
                this.to = to;
                this.exponent = exponent;
            }

            public float Evaluate(float t)
            {
                t = Mathf.Clamp01(t);
                return from + (to - from) * (1 - Mathf.Pow(1 - t, exponent));
            }
        }
    }
}
