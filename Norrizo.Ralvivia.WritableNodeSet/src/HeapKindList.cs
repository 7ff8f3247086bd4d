/*
 * Typed list of heap kinds stored in KindList's inner list, filled through the constructors or the
 * internal add methods.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class HeapKindList : KindList
    {
        public HeapKindList(IEnumerable<HeapKind> heapKindList)  { addRange(heapKindList); }
        public HeapKindList() { }

        internal void add(HeapKind heapKind) { kindList.Add(heapKind); }

        internal void addRange(IEnumerable<HeapKind> heapKindList)
        {
            foreach (HeapKind heapKind in heapKindList)
                kindList.Add(heapKind);
        }

        internal void addRange(HeapKindList heapKindList)
        {
            foreach (HeapKind heapKind in heapKindList.kindList)
                kindList.Add(heapKind);
        }

        /// <summary>
        /// Hides the base indexer to return HeapKind; the cast holds for entries added through this
        /// class's typed methods.
        /// </summary>
        public new HeapKind this[int index]
        {
            get { return (HeapKind)kindList[index]; }
        }
    }
}
