using System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet {
/// <summary>
/// Typed view of a node that must satisfy Structure.BackwardTreeEdge; instances come only from New,
/// since the constructor is protected.
/// </summary>
public class BackwardTreeEdge : __TypedRuleSetObject
,		TreeEdge
,		BackwardEdge
,		TypedEdge
{
#region Constructors etc.

		internal readonly OnlyNode OnlyNode;
		/// <summary>This type corresponds to Norrizo.Dseta.Structure.Common.BackwardTreeEdge</summary>
		protected BackwardTreeEdge(TypedRuleSet typedRuleSet, OnlyNode backwardTreeEdgeOnlyNode) : base(typedRuleSet, backwardTreeEdgeOnlyNode)
		{ OnlyNode = backwardTreeEdgeOnlyNode; }
		/// <remarks>
		/// If the given OnlyNode is a Norrizo.Dseta.Structure.Common.BackwardTreeEdge, returns <code>new BackwardTreeEdge(typedRuleSet, backwardTreeEdgeOnlyNode)</code><br/>
		/// If the given OnlyNode is null, retuns null<br/>
		/// Otherwise throws ArgumentException
		/// </remarks>
		internal static new BackwardTreeEdge New(TypedRuleSet typedRuleSet, OnlyNode backwardTreeEdgeOnlyNode)
		{
			if (backwardTreeEdgeOnlyNode == null)
				return null;
			// Type check happens before construction, so a wrapper never holds a node of another
			// structure type.
			if (backwardTreeEdgeOnlyNode.Is(typedRuleSet.Structure.BackwardTreeEdge))
				return new BackwardTreeEdge(typedRuleSet, backwardTreeEdgeOnlyNode);

			throw new ArgumentException("Unexpected type of OnlyNode.");
		}

#endregion Constructors etc.
#region Role Getters

		/// <summary>This method corresponds to Norrizo.Dseta.Structure.Common.TreeEdge.Edge</summary>
		public Edge Edge
		{
			get
			{
				// The owning edge is whatever link node is this node's parent; Edge.New decides
				// its type and may throw if it is not an edge.
				LinkNode parentLinkNode = OnlyNode.ParentLinkNode;
				Edge result = Norrizo.Ralvivia.TypedRuleSet.Edge.New(typedRuleSet, parentLinkNode);
				return result;
			}
		}

#endregion Role Getters
#region Role Setters
#endregion Role SetterS
}
} // namespace Norrizo.Dseta.TypedRuleSet
