// TypedRuleSet InsertingIncomingEvent declaration file.
// coding: utf-8 

namespace Norrizo.Ralvivia.TypedRuleSet { 
using System;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

// Instance class InsertingIncomingEvent.
public class InsertingIncomingEvent : __TypedRuleSetObject {

	// OnlyNode.

	public OnlyNode OnlyNode {
		get {
			// The cast relies on the wrapped node being an OnlyNode, which holds for instances
			// built through New because it only accepts an OnlyNode.
			return (OnlyNode)Node;
		}
	}



	// Instantiation, access.

	protected InsertingIncomingEvent(TypedRuleSet typedRuleSet, OnlyNode insertingIncomingEventOnlyNode)
		: base(typedRuleSet, insertingIncomingEventOnlyNode) {
	}

	// Create a new Instance class InsertingIncomingEvent object given a InsertingIncomingEvent type Node.

	internal static InsertingIncomingEvent New(TypedRuleSet typedRuleSet, OnlyNode insertingIncomingEventOnlyNode) {
		// A null node gives null rather than an error, so a missing node reads as no event; a node
		// of any type other than InsertingIncomingEvent raises ArgumentException.
		if (insertingIncomingEventOnlyNode == null)
			return null;
		else if (insertingIncomingEventOnlyNode.Is(typedRuleSet.Structure.InsertingIncomingEvent))
			return new InsertingIncomingEvent(typedRuleSet, insertingIncomingEventOnlyNode);
		else throw new ArgumentException("Unexpected type of OnlyNode.");
	}



	public Kind Kind {
		get {
			// Kind is not stored on this node: it is derived from the parent tree node, and
			// _InterfaceManager.KindNew wraps that parent.
			TreeNode parentTreeNode = OnlyNode.ParentTreeNode;
			Kind attraction = _InterfaceManager.KindNew(typedRuleSet, parentTreeNode);
			return attraction;
		}
	}


	// IncomingEvent.

	public IncomingEvent IncomingEvent {
		get {
			// The IncomingEvent is a HeapNode child of this node, and each read wraps it again
			// through IncomingEvent.New.
			HeapNode referredHeapNode = Node.Child(typedRuleSet.Structure.IncomingEvent);
			IncomingEvent attraction = IncomingEvent.New(typedRuleSet, referredHeapNode);
			return attraction;
		}
	}
}
}
