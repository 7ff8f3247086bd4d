using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class HeapView : View
	{
		protected HeapView(
			TypedRuleSet typedRuleSet,
			LinkNode heapViewLinkNode) : 
			base (
				 typedRuleSet,
				heapViewLinkNode)
		{
		}

		/// <summary>
		/// Wraps a LinkNode in a HeapView
		/// </summary>
		internal static HeapView New(TypedRuleSet typedRuleSet, LinkNode heapViewLinkNode)
		{
			if (heapViewLinkNode == null)
			{
				return null;
			}
			// Null input maps to a null view rather than an error, so an absent link reads as no
			// view, but a node of any other kind is rejected with ArgumentException.
			if (heapViewLinkNode.Is(typedRuleSet.Structure.HeapView))
			{
				return new HeapView(typedRuleSet, heapViewLinkNode);
			}
			throw new ArgumentException("Unexpected type of LinkNode.");
		}

		/// <summary>
		/// returns the way vertex key node as an instance of HeapWayVertex.
		/// </summary>
		public HeapWayVertex HeapWayVertex
		{
			get
			{
				// Each read builds a fresh wrapper from the way-vertex key node; the cast throws
				// InvalidCastException when the vertex factory returns another Vertex subtype.
				TreeNode heapWayVertexTreeNode = (TreeNode)LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
				Vertex vertex = _InterfaceManager.VertexNew(typedRuleSet, heapWayVertexTreeNode);
				return (HeapWayVertex)vertex;
			}
		}

		/// <summary>
		/// returns the way vertex key node as an instance of HeapVertex.
		/// </summary>
		public HeapVertex HeapVertex
		{
			get
			{
				// Reads the same way-vertex key as HeapWayVertex; only the cast target differs, so
				// at most one of the two casts can succeed unless the types are related.
				TreeNode heapWayVertexTreeNode = (TreeNode)LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
				Vertex vertex = _InterfaceManager.VertexNew(typedRuleSet, heapWayVertexTreeNode);
				return (HeapVertex)vertex;
			}
		}

		/// <summary>
		/// returns the way vertex key node as an instance of Vertex.
		/// </summary>
		public Vertex Vertex
		{
			get
			{
				TreeNode vertexTreeNode = (TreeNode)LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
				Vertex vertex = _InterfaceManager.VertexNew(typedRuleSet, vertexTreeNode);
				return vertex;
			}
		}

		/// <summary>
		/// returns the kind key node as an instance of HeapKind.
		/// </summary>
		public HeapKind HeapKind
		{
			get
			{
				// The cast throws InvalidCastException if the kind key node wraps a Kind other
				// than HeapKind.
				TreeNode heapKindTreeNode = (TreeNode)LinkNode.KeyNode(typedRuleSet.Structure.View__Kind);
				Kind heapKindXxx = _InterfaceManager.KindNew(typedRuleSet, heapKindTreeNode);
				return (HeapKind)heapKindXxx;
			}
		}

		/// <summary>
		/// returns the ContributorNodeColumn child as an instance of ContributorNodeColumn.
		/// </summary>
		public ContributorNodeColumn ContributorNodeColumn
		{
			get
			{
				// A missing child goes through ContributorNodeColumn.New, which may yield null;
				// use InsertContributorNodeColumn to create one.
				OnlyNode contributorNodeColumnOnlyNode = this.Node.Child(typedRuleSet.Structure.ContributorNodeColumn);
				return ContributorNodeColumn.New(typedRuleSet, contributorNodeColumnOnlyNode);
			}
		}

		/// <summary>
		/// Insert new ContributorNodeColumn and returns it as an instance of ContributorNodeColumn.
		/// </summary>
		public ContributorNodeColumn InsertContributorNodeColumn()
		{
			OnlyNode contributorNodeColumnOnlyNode = this.Node.InsertChild(typedRuleSet.Structure.ContributorNodeColumn);
			return ContributorNodeColumn.New(typedRuleSet, contributorNodeColumnOnlyNode);
		}
	}
}
