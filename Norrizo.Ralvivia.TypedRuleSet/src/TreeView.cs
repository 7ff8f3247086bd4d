/*
 * Typed wrapper for a link node of the TreeView structural type. The vertex properties all resolve
 * the same View__WayVertex key node through _InterfaceManager.VertexNew and differ only in the
 * type they cast to. The kind properties do the same with View__Kind and KindNew. Each column
 * region reads the single child of a given structure type or inserts one, wrapping both through
 * the same factory.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class TreeView : View
	{
		protected TreeView(TypedRuleSet typedRuleSet, LinkNode treeViewLinkNode): base(typedRuleSet,treeViewLinkNode) {}

		#region Private methods

		/// <summary>
		/// Null gives null, and a link node of another type throws ArgumentException.
		/// </summary>
		internal static TreeView New(TypedRuleSet typedRuleSet, LinkNode treeViewLinkNode)
		{
			if (treeViewLinkNode == null)
				return null;
			else if (treeViewLinkNode.Is(typedRuleSet.Structure.TreeView))
				return new TreeView(typedRuleSet, treeViewLinkNode);
			else
				throw new ArgumentException("Unexpected type of LinkNode.");
		}

		#endregion

		/// <summary>Class of each object inside this View</summary>
		public TreeWayVertex TreeWayVertex {
			get
			{
				// All five vertex getters share this lookup. A cast to a type the created vertex
				// does not have throws InvalidCastException, so callers must pick the property
				// matching the actual vertex.
				TreeNode node = LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
				Vertex o = _InterfaceManager.VertexNew(typedRuleSet, node);
				return (TreeWayVertex) o ;
			}
		}

		/// <summary>Class of each object inside this View</summary>
		public TreeVertex TreeVertex {
			get
			{
				TreeNode node = LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
				Vertex o = _InterfaceManager.VertexNew(typedRuleSet, node);
				return (TreeVertex) o ;
			}
		}

		/// <summary>Class of each object inside this View</summary>
		public MonoParentVertex MonoParentVertex {
			get
			{
				TreeNode node = LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
				Vertex o = _InterfaceManager.VertexNew(typedRuleSet, node);
				return (MonoParentVertex) o ;
			}
		}

		/// <summary>Class of each object inside this View</summary>
		public Vertex Vertex {
			get
			{
				TreeNode node = LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
				// The only vertex getter without a cast, so it works for any vertex type.
				Vertex o = _InterfaceManager.VertexNew(typedRuleSet, node);
				return o ;
			}
		}

		/// <summary>Class of each object inside this View</summary>
		public MonoParentWayVertex MonoParentWayVertex {
			get
			{
				TreeNode node = LinkNode.KeyNode(typedRuleSet.Structure.View__WayVertex);
				Vertex o = _InterfaceManager.VertexNew(typedRuleSet, node);
				return (MonoParentWayVertex) o ;
			}
		}

		/// <summary>Class of each object inside this View</summary>
		public TreeKind TreeKind {
			get
			{
				// Same pattern as the vertex getters but on View__Kind. TreeKind and
				// MonoParentKind differ only in the cast and throw if the kind is not of that
				// type.
				TreeNode node = LinkNode.KeyNode(typedRuleSet.Structure.View__Kind);
				Kind o = _InterfaceManager.KindNew(typedRuleSet, node);
				return (TreeKind) o ;
			}
		}

		/// <summary>Class of each object inside this View</summary>
		public MonoParentKind MonoParentKind {
			get
			{
				TreeNode node = LinkNode.KeyNode(typedRuleSet.Structure.View__Kind);
				Kind o = _InterfaceManager.KindNew(typedRuleSet, node);
				return (MonoParentKind) o ;
			}
		}

		#region TreeParentNodeColumn

		/// <summary>Get the child <see cref="Norrizo.Dseta.TypedRuleSet.TreeParentNodeColumn"/></summary>
		public TreeParentNodeColumn TreeParentNodeColumn
		{
			get
			{
				// Node.Child is looked up by the column's structure type on each access, with
				// nothing cached.
				OnlyNode node = Node.Child(typedRuleSet.Structure.TreeParentNodeColumn);
				return TreeParentNodeColumn.New(typedRuleSet, node);
			}
		}
	
		/// <summary>Insert a new child <see cref="Norrizo.Dseta.TypedRuleSet.TreeParentNodeColumn"/></summary>
		public TreeParentNodeColumn InsertTreeParentNodeColumn()
		{
			// Passes an empty PropertyObject array to InsertChild. The new node goes through the
			// same factory as the getter, so both return the same wrapper type.
			OnlyNode node = Node.InsertChild(typedRuleSet.Structure.TreeParentNodeColumn, new PropertyObject[]{} );
			return TreeParentNodeColumn.New(typedRuleSet, node);
		}

		#endregion

		#region TreeKeyColumn

		/// <summary>Get the child <see cref="Norrizo.Dseta.TypedRuleSet.TreeKeyColumn"/></summary>
		public TreeKeyColumn TreeKeyColumn
		{
			get
			{
				// Same single-child lookup as TreeParentNodeColumn, keyed by TreeKeyColumn.
				OnlyNode node = Node.Child(typedRuleSet.Structure.TreeKeyColumn);
				return TreeKeyColumn.New(typedRuleSet, node);
			}
		}
	
		/// <summary>Insert a new child <see cref="Norrizo.Dseta.TypedRuleSet.TreeKeyColumn"/></summary>
		public TreeKeyColumn InsertTreeKeyColumn()
		{
			// Inserted with an empty property array like InsertTreeParentNodeColumn, then wrapped
			// by TreeKeyColumn.New.
			OnlyNode node = Node.InsertChild(typedRuleSet.Structure.TreeKeyColumn, new PropertyObject[]{} );
			return TreeKeyColumn.New(typedRuleSet, node);
		}

		#endregion

	}
}
