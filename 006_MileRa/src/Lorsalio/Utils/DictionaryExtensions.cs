using System.Collections.Generic;

namespace Lorsalio.Utils
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// The values copied into a new list.
        /// </summary>
        public static List<TValue> GetValues<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
        {
            return new List<TValue>(dictionary.Values);
        }
    }
}
