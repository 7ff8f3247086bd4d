using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// Collection which only contains a value unique.
    /// <remarks>Find better than List, and add better than HashSet</remarks>
    /// </summary>
    [DebuggerDisplay("this.Count = {this.Count}")]
    public class UniqueList<T>: ICollection<T>
    {
        /// <summary>
        /// The list keeps insertion order and index access, and the dictionary gives fast Contains.
        /// The two must always hold the same items.
        /// </summary>
        readonly List<T> list = new List<T>();
        readonly Dictionary<T, Object> hashtable = new Dictionary<T, object>();

        public UniqueList()
        {

        }

        /// <summary>
        /// Initialize a collection from an existing collection content
        /// </summary>
        /// <param name="collection">initial collection content</param>
        public UniqueList(IEnumerable<T> collection)
        {
            AddRange(collection);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }

        public T this[int index]
        {
            get
            {
                return list[index];
            }
        }


        public void Add(T item)
        {
            // Null is rejected because a null value cannot be a Dictionary key.
            if (item == null)
                throw new ArgumentNullException();

            // Adding a duplicate is silently ignored, so Count does not change.
            if (!Contains(item))
            {
                list.Add(item);
                hashtable.Add(item, null);
            }
        }

        public void AddRange(IEnumerable<T> collection)
        {
            foreach (T item in collection)
                Add(item);
        }

        public void AddRange(UniqueList<T> collection)
        {
            foreach (T item in collection)
                Add(item);
        }

        public void Clear()
        {
            list.Clear();
            hashtable.Clear();
        }

        public bool Contains(T item)
        {
            return hashtable.ContainsKey(item);
        }

        public void CopyTo(T[] arrayDest, int arrayIndex)
        {
            list.CopyTo(arrayDest, arrayIndex);
        }

        /// <summary>
        /// Number of items
        /// </summary>
        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>
        /// Read-only state of the underlying list
        /// </summary>
        public bool IsReadOnly
        {
            // This always returns false, because a List is never read-only.
            get { return ((ICollection<T>) list).IsReadOnly; }
        }

        /// <summary>
        /// Removing an object
        /// </summary>
        /// <param name="item">Item to be removed from the collection</param>
        /// <returns>True if the object was collection once, false otherwise</returns>
        public bool Remove(T item)
        {
            // The item is removed from both stores. The return value comes from the list, so the
            // result is false when the item was absent.
            hashtable.Remove(item);
            return list.Remove(item);
        }

        /// <summary>
        /// Copying the content of this collection into an array
        /// </summary>
        /// <returns>Array containing all items of this collection</returns>
        public T[] ToArray()
        {
            T[] array = new T[list.Count];
            CopyTo(array, 0);
            return array;
        }

        /// <summary>
        /// Copy the content of this ordered collection into a List collection
        /// </summary>
        /// <returns>Ordered List containing the content of this UniqueList</returns>
        public List<T> ToList()
        {
            return new List<T>(list);
        }

        /// <summary>
        /// Direct access to the List collection hold by this UniqueList
        /// </summary>
        /// <returns>The internal List</returns>
        public List<T> GetList()
        {
            // The caller gets the internal list itself. Adding to or removing from it bypasses the
            // dictionary and breaks the uniqueness guarantee.
            return list;
        }

        /// <summary>
        /// Create a new UniqueList containing the common elements with the collection "l"
        /// </summary>
        /// <param name="l">Enumerable collection on which the intersection is based</param>
        /// <returns>New UniqueList containing the common elements</returns>
        public UniqueList<T> Intersect(IEnumerable<T> l)
        {
            UniqueList<T> result = new UniqueList<T>();
            // The result follows the order of "l", not the order of this list, and duplicates in
            // "l" collapse to one entry.
            foreach (T item in l)
                if (Contains(item))
                    result.Add(item);

            return result;
        }

        public override string ToString()
        {
            string s = "[";
            int nb = 0;
            foreach (object o in this)
            {
                if (o != null)
                    s += o.ToString();
                else
                    s += "null";
                nb++;

                if (nb != Count)
                    s += ",";

                // Output stops after 9 items and ends with "..." once that limit is reached.
                if (nb > 8)
                {
                    s += "...";
                    break;
                }
            }
            s += "]";
            return s;
        }

        /// <summary>
        /// Provide a hashcode based on the content of the collection
        /// </summary>
        /// <remarks>Adding all the hashcode of each object housed in this array</remarks>
        /// <returns>Content-based hashcode of this array</returns>
        public override int GetHashCode()
        {
            int hash = 0;
            foreach (T t in list)
                hash += t.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Compare two collections
        /// </summary>
        public override bool Equals(object obj)
        {
            // Equality is based on content and ignores order: the counts must match and every item
            // here must be in the other list.
            if (!(obj is UniqueList<T>))
                return false;

            UniqueList<T> shared = (UniqueList<T>) obj;
            if (Count != shared.Count)
                return false;

            foreach (T el in list)
            {
                if (!shared.Contains(el))
                    return false;
            }
            return true;
        }
    }
}
