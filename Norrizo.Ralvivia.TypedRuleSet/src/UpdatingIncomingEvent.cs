/*
 * Typed wrapper over an OnlyNode under a kind's tree node. It holds two boolean trigger flags, for
 * insert and delete, and one IncomingEvent heap child.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class UpdatingIncomingEvent : __TypedRuleSetObject
	{
		#region Object, FieldNode and Event Management
		public new OnlyNode OnlyNode
		{
			get
			{
				return (OnlyNode)Node;
			}
		}
		#endregion
		#region Constructor
		protected UpdatingIncomingEvent(TypedRuleSet typedRuleSet, OnlyNode updatingIncomingEventOnlyNode): base(typedRuleSet, updatingIncomingEventOnlyNode) {}

		/// <summary>
		/// A null node yields null; nodes of other structure types throw ArgumentException.
		/// </summary>
		internal static UpdatingIncomingEvent New(TypedRuleSet typedRuleSet, OnlyNode updatingIncomingEventOnlyNode)
		{
			if(updatingIncomingEventOnlyNode == null)
			{
				return null;
			}
			else if(((Node)updatingIncomingEventOnlyNode).Is(typedRuleSet.Structure.UpdatingIncomingEvent))
			{
				return new UpdatingIncomingEvent(typedRuleSet, updatingIncomingEventOnlyNode);
			}
			else throw new System.ArgumentException("Unexpected type of OnlyNode.");
		}
		#endregion
		#region Queries

		public Kind Kind
		{
			get
			{
				// The kind is the parent tree node of this node. It is built by
				// _InterfaceManager.KindNew, so the caller receives whatever Kind subclass that
				// method returns.
				TreeNode TreeNode = OnlyNode.ParentTreeNode; 
				Kind Result = _InterfaceManager.KindNew(typedRuleSet, TreeNode);
				return Result;
			}
		}

		#endregion
		#region Properties

		public bool TriggeredOnInsert
		{
			get
			{
				// Unboxing cast, so the field must hold a bool. The setter writes the field with
				// typedRuleSet.RoleNode as the second indexer argument.
				return (bool)((Node)OnlyNode)[typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnInsert];
			}
			set
			{
				((Node)OnlyNode)[typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnInsert, typedRuleSet.RoleNode] = value;
			}
		}

		public bool TriggeredOnDelete
		{
			get
			{
				return (bool)((Node)OnlyNode)[typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnDelete];
			}
			set
			{
				((Node)OnlyNode)[typedRuleSet.Structure.UpdatingIncomingEvent__TriggeredOnDelete, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion
		#region Targets

		public IncomingEvent IncomingEvent
		{
			get
			{
				// The incoming event is the IncomingEvent child of this node, wrapped through
				// IncomingEvent.New.
				HeapNode HeapNode = Node.Child(typedRuleSet.Structure.IncomingEvent); 
				IncomingEvent Result = Norrizo.Ralvivia.TypedRuleSet.IncomingEvent.New(typedRuleSet, HeapNode);
				return Result;
			}
		}

		#endregion
	}
}
