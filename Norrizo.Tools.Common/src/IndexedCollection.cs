/*
 * Keeps a set of distinct T values as the keys of a Dictionary whose values are always null, and
 * exposes them as an ICollection<T>. Adding an item already present changes nothing, so the
 * collection never holds duplicates, and the order of items is not guaranteed. Adding, removing,
 * lookups, counting, copying and the Object overrides lock lockObject; the enumerators return the
 * dictionary's key enumerator and take no lock. Two collections are Equal when they hold the same
 * items in any order, and GetHashCode sums the item hashes so that equal collections hash alike.
 * Dispose empties the collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Norrizo.Tools.Common
{
    ///<summary>
    /// IndexedCollection is an hash list, exactly the same as System.Collection.Hashtable
    /// but implementing ICollection<T> where Hashtable's queue can only match ICollection. 
    ///<summary>
    public class IndexedCollection<T> : ICollection<T>, IDisposable
    {
        /// <summary>
        /// Only the keys matter; a null item makes the Dictionary throw ArgumentNullException.
        /// </summary>
        private Dictionary<T, object> content = new Dictionary<T, object>();
        private object lockObject = new object();

        public IndexedCollection()
        {

        }

        /// <summary>
        /// Duplicates in the source collapse: the items 1, 1, 2 give a Count of 2.
        /// </summary>
        public IndexedCollection(IEnumerable<T> items)
        {
            AddRange(items);
        }

        public void AddRange(IEnumerable<T> items)
        {
            lock (lockObject)
            {
                foreach (T item in items)
                {
                    // The indexer assignment is used because Dictionary.Add throws on a key that
                    // is already present.
                    content[item] = null;
                }
            }
        }

        #region ICollection<T> Members

        public void Add(T item)
        {
            lock(lockObject)
            {
                content[item] = null;
            }
        }

        public void Clear()
        {
            lock(lockObject)
            {
                content.Clear();
            }
        }

        public bool Contains(T item)
        {
            lock (lockObject)
            {
                return content.ContainsKey(item);
            }
        }

        /// <summary>
        /// Items are written from arrayIndex onward; if the array is too short, the indexer throws
        /// part-way with the earlier items already copied.
        /// </summary>
        public void CopyTo(T[] array, int arrayIndex)
        {
            int i = 0;
            lock(lockObject)
            {
                foreach (T item in this)
                {
                    array[arrayIndex + i] = item;
                    i++;
                }
            }
        }

        public int Count
        {
            get { lock (lockObject) { return content.Count; } }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(T item)
        {
            lock(lockObject)
            {
                return content.Remove(item);
            }
        }

        #endregion

        #region IEnumerable<T> Members

        /// <summary>
        /// The lock is not held while the caller enumerates; a change to the collection during
        /// enumeration makes the Dictionary enumerator throw InvalidOperationException on its next
        /// step.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return content.Keys.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((System.Collections.IEnumerable)content.Keys).GetEnumerator();
        }

        #endregion

        #region Object methods override

        /// <summary>
        /// The sum does not depend on order, so equal sets hash alike: for ints, {1, 2} and {2, 1}
        /// both give 3. In the default unchecked context the sum wraps on overflow.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 0;
            lock(lockObject)
            {
                foreach (T item in this)
                {
                    hashCode += item.GetHashCode();
                }
            }
            return hashCode;
        }
        public override bool Equals(object obj)
        {
            // A subclass of IndexedCollection<T> passes this check as well.
            if (!(obj is IndexedCollection<T>)) return false;
            IndexedCollection<T> compared = (IndexedCollection<T>)obj;
            // Equal counts plus every item of this one being present in the other prove that both
            // hold the same set, because neither can contain duplicates.
            if (this.Count != compared.Count) return false;
            lock (lockObject)
            {
                foreach (T item in this)
                {
                    // compared.Contains takes the other collection's own lock while this one's is
                    // held.
                    if (!compared.Contains(item)) return false;
                }
            }
            return true;
        }

        public override string ToString()
        {
            // Lists at most nine items. With twelve items the ninth is not the last, so ",..." is
            // appended after it, giving "[i1,...,i9,...]"; with exactly nine items all are shown.
            string result = "[";
            int count = 0;
            lock (lockObject)
            {
                foreach (T o in this)
                {
                    if (o != null) { result += o.ToString(); } else { result += "null"; }
                    count++;
                    if (count != this.Count)
                    {
                        result += ",";
                        if (count > 8)
                        {
                            result += "...";
                            break;
                        }
                    }
                }
            }
            return result + "]";
        }

        #endregion

        #region IDisposable Membres

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer passes false and does nothing, since the dictionary is managed and needs
        /// no release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (lockObject)
                {
                    content.Clear();
                }
            }
        }

        ~IndexedCollection()
        {
            Dispose(false);
        }

        #endregion
    }
}
