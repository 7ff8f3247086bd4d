/*
 * Wraps a private Dictionary so that every read and write runs under a lock on one private object,
 * which no outside code can take. Members that hand out contents build a List copy while they hold
 * the lock and return that copy. Callers can then iterate without the lock, and never see the
 * collection change under them. A check followed by a write, such as ContainsKey then Add, is two
 * separate locked steps.
 */
using System.Collections;
using System.Collections.Generic;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// Dictionary whose members each run under one lock. Keys, Values and enumeration work on
    /// copies, so other threads may change the dictionary meanwhile.
    /// </summary>
    public class ThreadSafeDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> dictionary = new Dictionary<TKey, TValue>();
        private readonly object locker = new object();

        public TValue this[TKey key]
        {
            // The getter throws KeyNotFoundException for a missing key; the setter adds the key or
            // overwrites its value.
            get { lock (locker) return dictionary[key]; }
            set { lock (locker) dictionary[key] = value; }
        }

        public ICollection<TKey> Keys
        {
            get { lock (locker) return new List<TKey>(dictionary.Keys); }
        }

        public ICollection<TValue> Values
        {
            get { lock (locker) return new List<TValue>(dictionary.Values); }
        }

        public int Count
        {
            get { lock (locker) return dictionary.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(TKey key, TValue value)
        {
            lock (locker) dictionary.Add(key, value);
        }

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            // Goes through the locking Add, so it also throws ArgumentException when the key is
            // already present.
            Add(item.Key, item.Value);
        }

        public void Clear()
        {
            lock (locker) dictionary.Clear();
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            // Matches only when the key is present and its value equals item.Value under the
            // default comparer; Remove(item) uses the same test.
            lock (locker) return ((ICollection<KeyValuePair<TKey, TValue>>)dictionary).Contains(item);
        }

        public bool ContainsKey(TKey key)
        {
            lock (locker) return dictionary.ContainsKey(key);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            // Throws if the array has fewer than Count places from arrayIndex on.
            lock (locker) ((ICollection<KeyValuePair<TKey, TValue>>)dictionary).CopyTo(array, arrayIndex);
        }

        public bool Remove(TKey key)
        {
            lock (locker) return dictionary.Remove(key);
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            lock (locker) return ((ICollection<KeyValuePair<TKey, TValue>>)dictionary).Remove(item);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            lock (locker) return dictionary.TryGetValue(key, out value);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // The snapshot is taken under the lock, so changes made later do not show in this
            // enumeration.
            lock (locker) return new List<KeyValuePair<TKey, TValue>>(dictionary).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
