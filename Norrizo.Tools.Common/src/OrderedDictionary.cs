/*
 * Keeps two structures in step: a Dictionary for lookups by key and a List recording keys in
 * first-insertion order. Lookups and membership tests go to the dictionary, while Count, Keys,
 * Values, CopyTo and enumeration follow the list, so every writer must update both.
 */
using System.Collections;
using System.Collections.Generic;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// Dictionary that enumerates its keys, values and pairs in the order they were added.
    /// </summary>
    public class OrderedDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> dictionary = new Dictionary<TKey, TValue>();
        private readonly List<TKey> keys = new List<TKey>();

        public TValue this[TKey key]
        {
            get { return dictionary[key]; }
            set
            {
                // Only a new key is appended, so overwriting keeps the original position: after
                // adding a then b and setting a again, the order stays a, b.
                if (!dictionary.ContainsKey(key))
                    keys.Add(key);
                dictionary[key] = value;
            }
        }

        public ICollection<TKey> Keys
        {
            // Read-only wrapper over the key list, so it reflects later additions and removals.
            get { return keys.AsReadOnly(); }
        }

        public ICollection<TValue> Values
        {
            // A new list built on each call in key order; later changes are not reflected in it.
            get { return keys.ConvertAll(delegate(TKey key) { return dictionary[key]; }); }
        }

        public int Count
        {
            get { return keys.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(TKey key, TValue value)
        {
            // The dictionary goes first: a duplicate key throws there before the list is touched,
            // keeping both in step.
            dictionary.Add(key, value);
            keys.Add(key);
        }

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            Add(item.Key, item.Value);
        }

        public void Clear()
        {
            dictionary.Clear();
            keys.Clear();
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            // Matches both key and value, comparing values with their default equality comparer.
            return ((ICollection<KeyValuePair<TKey, TValue>>)dictionary).Contains(item);
        }

        public bool ContainsKey(TKey key)
        {
            return dictionary.ContainsKey(key);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            foreach (KeyValuePair<TKey, TValue> pair in this)
                array[arrayIndex++] = pair;
        }

        public bool Remove(TKey key)
        {
            // List removal scans linearly; an absent key changes neither structure and the call
            // returns false.
            keys.Remove(key);
            return dictionary.Remove(key);
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            // Removes only when the stored value also equals the pair's value.
            return Contains(item) && Remove(item.Key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return dictionary.TryGetValue(key, out value);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // Walks the key list lazily; adding or removing keys during enumeration throws from
            // the list enumerator, while overwriting an existing key's value does not, since the
            // list stays unchanged.
            foreach (TKey key in keys)
                yield return new KeyValuePair<TKey, TValue>(key, dictionary[key]);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
