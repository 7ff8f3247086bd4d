/*
 * Typed list of only kinds kept in KindList's inner list, filled through the constructors or the
 * internal add methods.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class OnlyKindList : KindList
    {

        public OnlyKindList(IEnumerable<OnlyKind> onlyKindList) { addRange(onlyKindList); }
        public OnlyKindList() { }

        internal void add(OnlyKind onlyKind) { kindList.Add(onlyKind); }

        internal void addRange(IEnumerable<OnlyKind> onlyKindList)
        {
            foreach (OnlyKind onlyKind in onlyKindList)
                kindList.Add(onlyKind);
        }


        /// <summary>
        /// Enumerates the other list itself rather than its inner kindList, so it depends on
        /// KindList's enumeration yielding OnlyKind entries.
        /// </summary>
        internal void addRange(OnlyKindList onlyKindList)
        {
            foreach (OnlyKind onlyKind in onlyKindList)
                kindList.Add(onlyKind);
        }

        public new OnlyKind this[int index] { get { return (OnlyKind)kindList[index]; } }
    }
}
