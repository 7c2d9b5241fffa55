/*
 * Wraps a Dictionary behind both the generic and the non-generic dictionary interfaces and
 * forwards nearly every member. Reads, however, never fail on a missing key: TryGetValue fills in
 * default(TValue) and always returns true, and both indexer getters go through it. A missing key
 * therefore reads as 0 for int values or null for reference values, and nothing is inserted. Code
 * that must know whether a key exists has to use ContainsKey or Contains, not TryGetValue's
 * result.
 */
using System.Collections;
using System.Collections.Generic;

namespace Lorsalio.Utils
{
    public class DictionaryWithDefault<TKey, TValue> : IDictionary, IDictionary<TKey, TValue>
    {
        /// <summary>
        /// The backing store. Each constructor creates it and passes on the given capacity and
        /// comparer.
        /// </summary>
        IDictionary<TKey, TValue> dictionary;

        public DictionaryWithDefault()
        {
            dictionary = new Dictionary<TKey, TValue>();
        }

        public DictionaryWithDefault(IEqualityComparer<TKey> comparer)
        {
            dictionary = new Dictionary<TKey, TValue>(comparer);
        }

        public DictionaryWithDefault(int capacity)
        {
            dictionary = new Dictionary<TKey, TValue>(capacity);
        }

        public DictionaryWithDefault(int capacity, IEqualityComparer<TKey> comparer)
        {
            dictionary = new Dictionary<TKey, TValue>(capacity, comparer);
        }

        object ICollection.SyncRoot
        {
            get { return null; }
        }

        ICollection IDictionary.Keys
        {
            // Dictionary's key and value collections implement the non-generic ICollection, so
            // these casts return the live views.
            get { return dictionary.Keys as ICollection; }
        }


        ICollection IDictionary.Values
        {
            get { return dictionary.Values as ICollection; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return dictionary.GetEnumerator();
        }


        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return ((IDictionary)dictionary).GetEnumerator();
        }


        public ICollection<TKey> Keys
        {
            get
            {
                return dictionary.Keys;
            }
        }


        public ICollection<TValue> Values
        {
            get
            {
                return dictionary.Values;
            }
        }


        public int Count
        {
            get
            {
                return dictionary.Count;
            }
        }


        public bool IsReadOnly
        {
            get
            {
                // Forwards the inner Dictionary's value, which is false.
                return dictionary.IsReadOnly;
            }
        }


        public bool IsFixedSize
        {
            get
            {
                return false;
            }
        }


        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Unlike Dictionary, this never throws KeyNotFoundException. A missing key returns
        /// default(TValue) without adding an entry, and the setter adds or overwrites.
        /// </summary>
        public TValue this[TKey key]
        {
            get
            {
                TValue result;
                TryGetValue(key, out result);
                return result;
            }
            set
            {
                dictionary[key] = value;
            }
        }


        /// <summary>
        /// The casts throw InvalidCastException for a key or value of another type. A missing key
        /// of the right type reads as default(TValue), as in the generic indexer.
        /// </summary>
        public object this[object key]
        {
            get
            {
                return this[(TKey)key];
            }
            set
            {
                dictionary[(TKey)key] = (TValue)value;
            }
        }


        /// <summary>
        /// Throws, as Dictionary.Add does, when the key is already present. Use the indexer setter
        /// to overwrite.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            dictionary.Add(key, value);
        }


        public bool ContainsKey(TKey key)
        {
            return dictionary.ContainsKey(key);
        }


        public bool Remove(TKey key)
        {
            return dictionary.Remove(key);
        }


        /// <summary>
        /// Always reports success. For example, on an empty DictionaryWithDefault&lt;string,
        /// int&gt;, TryGetValue("a", out v) returns true with v = 0.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value)
        {
            if (!dictionary.TryGetValue(key, out value))
            {
                value = default(TValue);
            }

            return true;

        }


        public void Add(KeyValuePair<TKey, TValue> kvp)
        {
            dictionary.Add(kvp);
        }


        public void Add(object key, object value)
        {
            dictionary.Add((TKey)key, (TValue)value);
        }

        public void Clear()
        {
            dictionary.Clear();
        }


        public bool Contains(KeyValuePair<TKey, TValue> kvp)
        {
            return dictionary.Contains(kvp);
        }


        /// <summary>
        /// Unlike the non-generic indexer, a key of another type, or null, returns false instead of
        /// throwing.
        /// </summary>
        public bool Contains(object key)
        {
            return key is TKey && dictionary.ContainsKey((TKey)key);
        }


        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            dictionary.CopyTo(array, arrayIndex);
        }


        public bool Remove(KeyValuePair<TKey, TValue> kvp)
        {
            return dictionary.Remove(kvp);
        }


        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return dictionary.GetEnumerator();
        }


        /// <summary>
        /// Keys of another type are silently ignored.
        /// </summary>
        public void Remove(object key)
        {
            if (key is TKey)
            {
                dictionary.Remove((TKey)key);
            }
        }


        public void CopyTo(System.Array array, int index)
        {
            ((ICollection)dictionary).CopyTo(array, index);
        }

        // Extensions for DictionaryWithDefault

        public TValue FindValue(System.Predicate<TValue> match)
        {
            // Runs the predicate only over values actually stored in the inner dictionary, never
            // over defaults for missing keys.
            return DictionaryExtensions.GetValues(dictionary).Find(match);
        }
    }
}
