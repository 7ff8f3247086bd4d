using System.Collections;
using System.Collections.Generic;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// The UniqueList under the name the typed rule set and its generator use: keeps insertion
    /// order and drops repeated items. With Reverse set, it enumerates from the last item.
    /// </summary>
    public class UniqueLinkedList<T> : UniqueList<T>, IEnumerable<T>
    {
        public UniqueLinkedList()
        {
        }

        public UniqueLinkedList(IEnumerable<T> collection) : base(collection)
        {
        }

        public bool Reverse { get; set; }

        public new IEnumerator<T> GetEnumerator()
        {
            if (!Reverse)
                return base.GetEnumerator();
            List<T> items = ToList();
            items.Reverse();
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
