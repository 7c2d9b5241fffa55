/*
 * Adds Rect helpers that name corners in GUI orientation, where y grows downward, and that test
 * whether one Rect lies in another by checking its four corners.
 */
using UnityEngine;

namespace Lorsalio.Extensions
{
    public static class RectExtensions
    {
        public static void Clamp( this Rect a, float minXVal, float maxXVal, float minYVal, float maxYVal )
        {
            a.xMin = Mathf.Clamp( a.xMin, minXVal, maxXVal );
            a.yMin = Mathf.Clamp( a.yMin, minYVal, maxYVal );
            a.xMax = Mathf.Clamp( a.xMax, minXVal, maxXVal );
            a.yMax = Mathf.Clamp( a.yMax, minYVal, maxYVal );
        }

        /// <summary>
        /// Top is yMin: for Rect(10, 20, 30, 40), TopLeft is (10, 20) and BtmRight is (40, 60).
        /// </summary>
        public static Vector2 TopLeft(this Rect a)
        {
            return new Vector2(a.xMin, a.yMin);
        }

        public static Vector2 TopRight(this Rect a)
        {
            return new Vector2(a.xMax, a.yMin);
        }

        public static Vector2 BtmLeft(this Rect a)
        {
            return new Vector2(a.xMin, a.yMax);
        }

        public static Vector2 BtmRight(this Rect a)
        {
            return new Vector2(a.xMax, a.yMax);
        }

        public static bool Contains( this Rect a, Rect b )
        {
            // All four corners of b must lie in a.
            return (a.Contains(b.TopLeft()) && a.Contains(b.TopRight()) && a.Contains(b.BtmLeft()) && a.Contains(b.BtmRight()));
        }

        public static bool ContainsPartial( this Rect a, Rect b )
        {
            // True as soon as any one corner of b lies in a.
            return (a.Contains(b.TopLeft()) || a.Contains(b.TopRight()) || a.Contains(b.BtmLeft()) || a.Contains(b.BtmRight()));
        }
    }
}
