// TypedRuleSet Message declaration file.
// coding: utf-8 

namespace Norrizo.Ralvivia.TypedRuleSet { 
using System;
using Norrizo.Ralvivia.WritableNodeSet;

// Instance class Message.
public abstract class Message : OutgoingAction {

	// Instantiation, access.

	protected Message(TypedRuleSet typedRuleSet, TreeNode messageTreeNode)
		: base(typedRuleSet, messageTreeNode) {
	}


	// Create a new Message type Object object given a OutgoingAction type Node.

	internal new static Message New(TypedRuleSet typedRuleSet, TreeNode messageTreeNode) {
		// The node's structure type is tested in the order ErrorMessage, WarningMessage,
		// InfoMessage, and the first match picks the subclass factory. Null gives null, and any
		// other type throws. Because this method is declared with new, it hides
		// OutgoingAction.New, so calls made through the base class type still run the base
		// factory.
		if (messageTreeNode == null)
			return null;
		else if (messageTreeNode.Is(typedRuleSet.Structure.ErrorMessage))
			return ErrorMessage.New(typedRuleSet, messageTreeNode);
		else if (messageTreeNode.Is(typedRuleSet.Structure.WarningMessage))
			return WarningMessage.New(typedRuleSet, messageTreeNode);
		else if (messageTreeNode.Is(typedRuleSet.Structure.InfoMessage))
			return InfoMessage.New(typedRuleSet, messageTreeNode);
		else throw new ArgumentException("Unexpected type of TreeNode.");
	}


	// MessageText.

	public string MessageText {
		get {
			// A stored null reads back as null through the string cast. Reads use the one-argument
			// indexer, while writes also pass typedRuleSet.RoleNode.
			return (string)TreeNode[typedRuleSet.Structure.Message__MessageText];
		}
		set {
			// Each setter in this class writes with typedRuleSet.RoleNode as the second index.
			TreeNode[typedRuleSet.Structure.Message__MessageText, typedRuleSet.RoleNode] = value;
		}
	}


	// MessageBoxTitle.

	public string MessageBoxTitle {
		get {
			// This property follows the same read/write pattern as MessageText, under its own
			// structure key.
			return (string)TreeNode[typedRuleSet.Structure.Message__MessageBoxTitle];
		}
		set {
			TreeNode[typedRuleSet.Structure.Message__MessageBoxTitle, typedRuleSet.RoleNode] = value;
		}
	}


	// Addressees.

	public string Addressees {
		get {
			// Addressees is stored and returned as a single string, and the code does no splitting
			// or parsing.
			return (string)TreeNode[typedRuleSet.Structure.Message__Addressees];
		}
		set {
			TreeNode[typedRuleSet.Structure.Message__Addressees, typedRuleSet.RoleNode] = value;
		}
	}


	// OnlyTriggeredIfRelatedToAnUserIncomingEvent.

	public bool OnlyTriggeredIfRelatedToAnUserIncomingEvent {
		get {
			// The stored object is unboxed straight to bool, so a null or non-bool value throws
			// instead of reading as false.
			return (bool)TreeNode[typedRuleSet.Structure.Message__OnlyTriggeredIfRelatedToAnUserIncomingEvent];
		}
		set {
			TreeNode[typedRuleSet.Structure.Message__OnlyTriggeredIfRelatedToAnUserIncomingEvent, typedRuleSet.RoleNode] = value;
		}
	}
}
}
