/*
 * Wraps a List of VtvEdge, keeping insertion order, and adds a lookup of an edge by its next
 * vertex. Enumeration, Add, Remove, Contains and Count all pass straight through to the list.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetProcessor.VtvWayExplorer;
using System.Collections;

namespace Norrizo.Ralvivia.RuleSetProcessor.VtvWayExplorer
{
    public class VtvEdgeList : IEnumerable<VtvEdge>
    {
        #region IEnumerable<VtvEdge> Members
        public IEnumerator<VtvEdge> GetEnumerator()
        {
            return edgeList.GetEnumerator();
        }
        #endregion

        #region IEnumerable Members
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return edgeList.GetEnumerator();
        }
        #endregion

        #region Methods
        public void Add(VtvEdge edge)
        {
            edgeList.Add(edge);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Linear search that returns the first edge whose NextVertex equals the argument under ==.
        /// If several edges share a next vertex, the earliest added one wins.
        /// </summary>
        public VtvEdge this[VtvVertex nextVertex]
        {
            get
            {
                foreach (VtvEdge edge in edgeList)
                {
                    if (edge.NextVertex == nextVertex)
                    {
                        return edge;
                    }
                }
                // A missing vertex throws rather than returning null, so callers that are unsure
                // should search the list themselves.
                throw new ArgumentOutOfRangeException();
            }
        }
        
        internal void Remove(VtvEdge edge)
        {
            // List.Remove removes only the first matching occurrence and does nothing if the edge
            // is absent.
            edgeList.Remove(edge);
        }

        public bool Contains(VtvEdge edge)
        {
            // List.Contains compares with the default equality comparer, so it may differ from the
            // == test used by the indexer.
            return edgeList.Contains(edge);
        }

        public int Count
        {
            get
            {
                return edgeList.Count;
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Protected so that subclasses can reach the list directly.
        /// </summary>
        protected List<VtvEdge> edgeList = new List<VtvEdge>();
        #endregion
    }
}
