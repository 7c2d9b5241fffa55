/*
 * Works the same way as DictionaryWithDefault, except that reading a missing key creates and
 * stores a value. TryGetValue inserts default(TValue) for value types or a fresh new TValue() for
 * reference types, then returns true. Both indexer getters go through it, so reading dict[key]
 * grows the dictionary, and a list-valued map can take dict[key].Add(x) without setting up the
 * entry first. Because reads can write, reading a missing key while enumerating changes the
 * collection underneath the enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Lorsalio.Utils
{
    /// <summary>
    /// The new() constraint is what lets TryGetValue build a fresh value for a missing key.
    /// </summary>
    public class DictionaryWithNew<TKey, TValue> : IDictionary, IDictionary<TKey, TValue> where TValue : new()
    {
        IDictionary<TKey, TValue> dictionary;

        public DictionaryWithNew()
        {
            dictionary = new Dictionary<TKey, TValue>();
        }

        public DictionaryWithNew(IEqualityComparer<TKey> comparer)
        {
            dictionary = new Dictionary<TKey, TValue>(comparer);
        }

        public DictionaryWithNew(int capacity)
        {
            dictionary = new Dictionary<TKey, TValue>(capacity);
        }

        public DictionaryWithNew(int capacity, IEqualityComparer<TKey> comparer)
        {
            dictionary = new Dictionary<TKey, TValue>(capacity, comparer);
        }

        object ICollection.SyncRoot
        {
            get { return null; }
        }

        ICollection IDictionary.Keys
        {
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
        /// Reading a missing key through this getter inserts an entry. For example, dict["a"] on an
        /// empty DictionaryWithNew&lt;string, List&lt;int&gt;&gt; leaves Count at 1.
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
        /// The getter goes through the generic indexer, so it also inserts on a miss. Keys of
        /// another type throw InvalidCastException.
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


        public void Add(TKey key, TValue value)
        {
            dictionary.Add(key, value);
        }


        /// <summary>
        /// Does not insert, so this is the way to test whether a key is present without creating
        /// it.
        /// </summary>
        public bool ContainsKey(TKey key)
        {
            return dictionary.ContainsKey(key);
        }


        public bool Remove(TKey key)
        {
            return dictionary.Remove(key);
        }


        public bool TryGetValue(TKey key, out TValue value)
        {
            if (!dictionary.TryGetValue(key, out value))
            {
                // default(TValue) != null holds for value types, which keep their zero value.
                // Reference types get a new instance, so every missing key gets its own object
                // rather than a shared one.
                value = default(TValue) != null ? default(TValue) : new TValue();

                // The key was just found absent, so this Add cannot hit a duplicate. The new entry
                // stays in the dictionary after the read.
                Add(key, value);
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
        /// Returns false, without throwing, for null or a key of another type.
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


        public void CopyTo(Array array, int index)
        {
            ((ICollection)dictionary).CopyTo(array, index);
        }
    }
}
