/*
 * Wraps an OnlyNode typed UpdatingLinkNodeAction and keeps that node in OnlyNode, so the other
 * part of the class can reach its parent tree node.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using head = Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public partial class UpdatingLinkNodeAction : __TypedRuleSetObject, UpdatingNodeAction, LinkNodeAction, TypedNodeAction
	{
        /// <summary>
        /// Set once in the constructor to the same node that is passed to the base class.
        /// </summary>
        internal readonly OnlyNode OnlyNode;
        protected UpdatingLinkNodeAction(head::TypedRuleSet typedRuleSet, OnlyNode updatingLinkNodeActionOnlyNode): base(typedRuleSet, updatingLinkNodeActionOnlyNode)
        {
            OnlyNode = updatingLinkNodeActionOnlyNode;
        }
        
        internal static UpdatingLinkNodeAction New(head::TypedRuleSet typedRuleSet, OnlyNode updatingLinkNodeActionOnlyNode)
		{
			// Null gives null and a node of another type throws ArgumentException, so objects
			// built by this factory always wrap a node of this type.
			if (updatingLinkNodeActionOnlyNode == null) return null;                                                                                                              
			else if (updatingLinkNodeActionOnlyNode.Is(typedRuleSet.Structure.UpdatingLinkNodeAction))                                                                                                                         
			return new UpdatingLinkNodeAction(typedRuleSet, updatingLinkNodeActionOnlyNode);
			else throw new ArgumentException("Unexpected type of OnlyNode.");
		}	
	}
}
