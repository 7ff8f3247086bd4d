/*
 * Wraps a collection of backward-only edges that belongs to a typed rule set, and exposes the
 * plain edges they carry as an Edges collection tied to the same rule set.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class BackwardOnlyEdges : __TypedRuleSetObjectList<BackwardOnlyEdge>
	{
		internal BackwardOnlyEdges(TypedRuleSet typedRuleSet, UniqueLinkedList<BackwardOnlyEdge> enumerator)
		: base(typedRuleSet, enumerator)
		{
		}
		
		internal BackwardOnlyEdges(TypedRuleSet typedRuleSet, List<BackwardOnlyEdge> enumerator)
		: base(typedRuleSet, enumerator)
		{
		}
		
		///<summary>
		///Returns the edges from this collection of backward only edges.
		///</summary>
		public Edges Edges
		{
			get
			{
				// The list is rebuilt from the current members on every read, in enumeration
				// order, so an empty collection yields an empty Edges.
				UniqueLinkedList<Edge> edges = new UniqueLinkedList<Edge>();
				foreach (BackwardOnlyEdge be in this)
					edges.Add(be.Edge);
				
				return new Edges(typedRuleSet, edges);
			}
		}
	}
}
