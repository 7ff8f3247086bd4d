/*
 * Typed wrapper over a link node that ties a parent View to a child View through two key nodes and
 * owns one Column heap child.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class UniqueChildMergedViewColumn : __TypedRuleSetObject
	{
		#region Object, FieldNode and Event Management
		public new LinkNode LinkNode
		{
			get
			{
				return (LinkNode)Node;
			}
		}
		#endregion
		#region Constructor
		protected UniqueChildMergedViewColumn(TypedRuleSet typedRuleSet, LinkNode uniqueChildMergedViewColumnLinkNode): base(typedRuleSet, uniqueChildMergedViewColumnLinkNode) {}

		/// <summary>
		/// Only the UniqueChildMergedViewColumn structure type is accepted. A null node yields null
		/// and other types throw ArgumentException.
		/// </summary>
		internal static UniqueChildMergedViewColumn New(TypedRuleSet typedRuleSet, LinkNode uniqueChildMergedViewColumnLinkNode)
		{
			if(uniqueChildMergedViewColumnLinkNode == null)
			{
				return null;
			}
			else if(((Node)uniqueChildMergedViewColumnLinkNode).Is(typedRuleSet.Structure.UniqueChildMergedViewColumn))
			{
				return new UniqueChildMergedViewColumn(typedRuleSet, uniqueChildMergedViewColumnLinkNode);
			}
			else throw new System.ArgumentException("Unexpected type of LinkNode.");
		}
		#endregion
		#region Queries

		public View ParentView
		{
			get
			{
				// Both views come from key nodes of this link: ParentView from the ParentView key
				// and ChildView from the ChildView key.
				LinkNode LinkNode = this.LinkNode.KeyNode(typedRuleSet.Structure.UniqueChildMergedViewColumn__ParentView);
				return View.New(typedRuleSet, LinkNode);
			}
		}

		public View ChildView
		{
			get
			{
				LinkNode LinkNode = this.LinkNode.KeyNode(typedRuleSet.Structure.UniqueChildMergedViewColumn__ChildView);
				return View.New(typedRuleSet, LinkNode);
			}
		}
		#endregion
		#region Targets

		public Column Column
		{
			get
			{
				// The column is the Column child of this node, wrapped through Column.New.
				HeapNode HeapNode = Node.Child(typedRuleSet.Structure.Column); 
				Column Result = Norrizo.Ralvivia.TypedRuleSet.Column.New(typedRuleSet, HeapNode);
				return Result;
			}
		}

		#endregion
	}
}
