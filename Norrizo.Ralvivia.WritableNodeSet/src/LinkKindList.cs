/*
 * Typed list of link kinds kept in KindList's inner list. It is filled through the constructors or
 * the internal add methods, and the indexer casts stored entries back to LinkKind.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class LinkKindList : KindList
    {

        public LinkKindList(IEnumerable<LinkKind> linkKindList) { addRange(linkKindList); }
        public LinkKindList() { }

        internal void add(LinkKind linkKind) { kindList.Add(linkKind); }

        internal void addRange(IEnumerable<LinkKind> linkKindList)
        {
            foreach (LinkKind linkKind in linkKindList)
                kindList.Add(linkKind);
        }


        internal void addRange(LinkKindList linkKindList)
        {
            foreach (LinkKind linkKind in linkKindList.kindList)
                kindList.Add(linkKind);
        }

        public new LinkKind this[int index] { get { return (LinkKind)kindList[index]; } }
    }
}
