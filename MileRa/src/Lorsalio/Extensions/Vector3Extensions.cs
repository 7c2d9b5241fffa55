/*
 * Picks two Vector3 components into a Vector2 in the order the method name spells, and divides
 * Vector3s per component.
 */
using UnityEngine;

namespace Lorsalio.Extensions
{
    public static class Vector3Extensions
    {
        public static Vector2 xy( this Vector3 aVector )
        {
            return new Vector2( aVector.x, aVector.y );
        }
        /// <summary>
        /// Drops y: (1, 2, 3) becomes (1, 3), while zx gives (3, 1).
        /// </summary>
        public static Vector2 xz( this Vector3 aVector )
        {
            return new Vector2( aVector.x, aVector.z );
        }

        public static Vector2 yz( this Vector3 aVector )
        {
            return new Vector2( aVector.y, aVector.z );
        }

        public static Vector2 yx( this Vector3 aVector )
        {
            return new Vector2( aVector.y, aVector.x );
        }

        public static Vector2 zx( this Vector3 aVector )
        {
            return new Vector2( aVector.z, aVector.x );
        }

        public static Vector2 zy( this Vector3 aVector )
        {
            return new Vector2( aVector.z, aVector.y );
        }

        /// <summary>
        /// Each component divides separately: (6, 8, 9) divided by (2, 4, 3) is (3, 2, 3).
        /// </summary>
        public static Vector3 Divide(this Vector3 a, Vector3 b)
        {
            return new Vector3(a.x/b.x, a.y/b.y, a.z/b.z);
        }
    }
}
