/*
 * Holds a rule-set-bound collection of backward state edges, built from either a unique linked
 * list or a plain list, and offers two projections: Edges gathers each element's edge and States
 * gathers each element's state, in this collection's iteration order. Each projection is wrapped
 * in a new collection tied to the same rule set.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class BackwardStateEdges : global::Norrizo.Ralvivia.TypedRuleSet.__TypedRuleSetObjectList<BackwardStateEdge>
	{
		internal BackwardStateEdges(TypedRuleSet typedRuleSet, UniqueLinkedList<BackwardStateEdge> enumerator) : base(typedRuleSet, enumerator)
		{
		}

		internal BackwardStateEdges(TypedRuleSet typedRuleSet, global::System.Collections.Generic.List<BackwardStateEdge> enumerator) : base(typedRuleSet, enumerator)
		{
		}


		public Edges Edges
		{
			get
			{
				UniqueLinkedList<Edge> result = new UniqueLinkedList<Edge>();
				foreach (BackwardStateEdge backwardStateEdge in this)
					result.Add(backwardStateEdge.Edge);
				return new Edges(this.typedRuleSet, result);
			}
		}

		public States States
		{
			get
			{
				UniqueLinkedList<State> result = new UniqueLinkedList<State>();
				State state;
				foreach (BackwardStateEdge backwardStateEdge in this)
				{
					state = backwardStateEdge.State;
					result.Add(state);
				}
				return new States(this.typedRuleSet, result);
			}
		}
	}
}
