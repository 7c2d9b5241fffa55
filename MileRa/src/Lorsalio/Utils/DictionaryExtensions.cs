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

        /// <summary>
        /// The value stored under key, or defaultValue when there is none.
        /// </summary>
        public static TValue TryGetWithDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default(TValue))
        {
            TValue value;
            return dictionary.TryGetValue(key, out value) ? value : defaultValue;
        }
    }
}
