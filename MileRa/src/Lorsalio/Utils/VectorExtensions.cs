/*
 * Inlined extension helpers for Unity vectors. They round a Vector2, compare two Vector2s within
 * tolerance, and replace NaN with zero in a float or a Vector3.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Lorsalio.Utils  {
	public static class VectorExtensions {
         /// <summary>Rounds the values of a vector to integera and returns it.</summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector2 Round(this Vector2 vec) {
            // Mathf.Round sends a .5 case to the even integer. So (2.5, -1.5) becomes (2, -2).
            Vector2 res = new Vector2(Mathf.Round(vec.x), Mathf.Round(vec.y));
            return res;
        }

        /// <summary>Checks if two Vector2's are approximately equal.</summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool Approximately(this Vector2 vec, Vector2 other) {
            // Both axes must pass Mathf.Approximately's small float tolerance; one differing axis
            // gives false.
            return (Mathf.Approximately(vec.x, other.x) && Mathf.Approximately(vec.y, other.y));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector3 Validate(this Vector3 vec) {
            // Runs each axis through the float overload below, so only NaN components change.
            return new Vector3(
                Validate(vec.x),
                Validate(vec.y),
                Validate(vec.z)
            );
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static float Validate(float fl) {
            // Only NaN becomes 0. Infinities and every other value come back unchanged.
            return float.IsNaN(fl) ? 0f : fl;
        }

	}


}
