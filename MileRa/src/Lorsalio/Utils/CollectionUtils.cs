/*
 * In-place Fisher–Yates shuffle driven by UnityEngine.Random.
 */
using System.Collections.Generic;

namespace Lorsalio.Utils
{
    public static class CollectionUtils
    {
        public static void Shuffle<T>(List<T> list)
        {
            var n = list.Count;
            while (n > 1)
            {
                n--;
                // The int overload of Range excludes its max, so k falls in 0..n inclusive. Lists
                // with 0 or 1 items are left untouched.
                var k = UnityEngine.Random.Range(0, n + 1);
                var value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }
    }
}
