/*
 * Orders kinds, and nodes by their kinds, by position in the topological list of all kinds that
 * the node set returns at construction; that one list is reused for every comparison.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class KindAndNodeTopologicalComparer : IComparer<Kind>, IComparer<Node>
    {
        #region Private
        private List<Norrizo.Ralvivia.Data.Kind> topologicallySorteredKinds;
        #endregion

        #region Constructors
        public KindAndNodeTopologicalComparer(Norrizo.Ralvivia.Data.NodeSet nodeSet, BaseTransaction transaction)
        {
            topologicallySorteredKinds = nodeSet.GetAllKindsTopologic(transaction);
        }
        #endregion

        #region Interface IComparer<Kind>
        public int Compare(Kind kind1, Kind kind2)
        {
            if (kind1.Kind_ == kind2.Kind_)
            {
                return 0;
            }
            // The kind that appears earlier sorts first: with list [A, B, C], Compare(C, A)
            // compares index 2 with index 0 and returns 1. A kind absent from the list has index
            // -1 and so sorts before every listed kind.
            if (topologicallySorteredKinds.IndexOf(kind1.Kind_) <= topologicallySorteredKinds.IndexOf(kind2.Kind_))
            {
                return -1;
            }
            return 1;
        }
        #endregion

        #region Interface IComparer<Node>
        public int Compare(Node node1, Node node2)
        {
            // Nodes of the same kind compare equal whatever their identity, so a sort leaves no
            // defined order among them.
            if (node1.Kind.Kind_ == node2.Kind.Kind_)
            {
                return 0;
            }
            if (topologicallySorteredKinds.IndexOf(node1.Kind.Kind_) <= topologicallySorteredKinds.IndexOf(node2.Kind.Kind_))
            {
                return -1;
            }
            return 1;
        }
        #endregion
    }
}
