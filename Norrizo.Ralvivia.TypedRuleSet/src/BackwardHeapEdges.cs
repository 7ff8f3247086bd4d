/*
 * Wraps a list of BackwardHeapEdge items bound to one TypedRuleSet and exposes, through Edges, the
 * Edge of each item, gathered in enumeration order into a new Edges collection on every read.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
public class BackwardHeapEdges : __TypedRuleSetObjectList<BackwardHeapEdge>
{
	internal BackwardHeapEdges(TypedRuleSet typedRuleSet, UniqueLinkedList<BackwardHeapEdge> enumerator)
		: base(typedRuleSet, enumerator)
	{
	}
	internal BackwardHeapEdges(TypedRuleSet typedRuleSet, List<BackwardHeapEdge> enumerator)
		: base(typedRuleSet, enumerator)
	{
	}

	public Edges Edges
	{
		get
		{
			UniqueLinkedList<Edge> list = new UniqueLinkedList<Edge>();
			foreach (BackwardHeapEdge backwardHeapEdge in this)
			{
				list.Add(backwardHeapEdge.Edge);
			}
			return new Edges(typedRuleSet, list);
		}
	}
}
}
