/*
 * Divides one Vector2 by another per component: (6, 8) divided by (2, 4) is (3, 2).
 */
using UnityEngine;

namespace Lorsalio.Extensions
{
    public static class Vector2Extensions
    {
        public static Vector2 Divide(this Vector2 a, Vector2 b)
        {
            return new Vector2(a.x/b.x, a.y/b.y);
        }
    }
}
