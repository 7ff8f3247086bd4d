/*
 * Wraps a node of the rule set's DeletingIncomingEvent type so callers can reach the Kind that
 * owns it and its IncomingEvent child. Instances come only from New, which checks the node's type
 * first.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System;
	
	using OnlyNode = Norrizo.Ralvivia.WritableNodeSet.OnlyNode;
	using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
	using State = Norrizo.Ralvivia.WritableNodeSet.State;
	using Field = Norrizo.Ralvivia.WritableNodeSet.Field;

	public class DeletingIncomingEvent : __TypedRuleSetObject
	{
		public OnlyNode OnlyNode => (OnlyNode)this.Node;
		
		protected DeletingIncomingEvent(TypedRuleSet typedRuleSet, OnlyNode deletingIncomingEventOnlyNode) : base(typedRuleSet, deletingIncomingEventOnlyNode)
		{
		}

		/// <summary>
		/// Null in gives null out; a node of any other structure type is rejected with
		/// ArgumentException rather than wrapped.
		/// </summary>
		internal static new DeletingIncomingEvent New(TypedRuleSet typedRuleSet, OnlyNode deletingIncomingEventOnlyNode)
		{
			if(deletingIncomingEventOnlyNode == null) return null;
			if(deletingIncomingEventOnlyNode.Is(typedRuleSet.Structure.DeletingIncomingEvent)) return new DeletingIncomingEvent(typedRuleSet, deletingIncomingEventOnlyNode);
			
			throw new ArgumentException("Unexpected type of OnlyNode.");
		}

		public Kind Kind
		{
			get
			{
				// The owning Kind is the parent tree node, turned into its concrete Kind class by
				// _InterfaceManager.
				TreeNode kindTreeNode = this.OnlyNode.ParentTreeNode;
				Kind kind = _InterfaceManager.KindNew(typedRuleSet, kindTreeNode);
				return kind;
			}
		}
		
		public IncomingEvent IncomingEvent
		{
			get
			{
				var incomingEventHeapNode = this.Node.Child(typedRuleSet.Structure.IncomingEvent);
				var incomingEvent = Norrizo.Ralvivia.TypedRuleSet.IncomingEvent.New(this.typedRuleSet, incomingEventHeapNode);
				return incomingEvent;
			}
		}
	}
}
