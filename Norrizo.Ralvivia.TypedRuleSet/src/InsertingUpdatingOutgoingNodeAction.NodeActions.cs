/*
 * Reads the single typed node action held under the TypedNodeAction child of this action's Node.
 * It returns that action either in general form or narrowed to one of four variants. Each narrowed
 * getter checks the child's type with Is before casting the object built by
 * _InterfaceManager.TypedNodeActionNew, and returns null when the child is missing or has another
 * type.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public abstract partial class InsertingUpdatingOutgoingNodeAction : OutgoingNodeAction
    {
        
		public TypedNodeAction TypedNodeAction
		{
			get
			{
				// Unlike the narrowed getters below, this passes the child on without a null or
				// type check, so what a missing child yields is left to TypedNodeActionNew.
				OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.TypedNodeAction);
      			return _InterfaceManager.TypedNodeActionNew(typedRuleSet, onlyNode);
			}
		}
		
		public TreeNodeAction TreeNodeAction
		{
			get
			{
				OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.TypedNodeAction);
				if (onlyNode != null && onlyNode.Is(typedRuleSet.Structure.TreeNodeAction))
      			    return (TreeNodeAction)_InterfaceManager.TypedNodeActionNew(typedRuleSet, onlyNode);
				return null;
			}
		}
		
		public OnlyNodeAction OnlyNodeAction
		{
			get
			{
				OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.TypedNodeAction);
				if (onlyNode != null && onlyNode.Is(typedRuleSet.Structure.OnlyNodeAction))
      			    return (OnlyNodeAction)_InterfaceManager.TypedNodeActionNew(typedRuleSet, onlyNode);
				return null;
			}
		}
		
		
		public LinkNodeAction LinkNodeAction
		{
			get
			{
				OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.TypedNodeAction);
				if (onlyNode != null && onlyNode.Is(typedRuleSet.Structure.LinkNodeAction))
      			    return (LinkNodeAction)_InterfaceManager.TypedNodeActionNew(typedRuleSet, onlyNode);
				return null;
			}
		}
		
		
		public HeapNodeAction HeapNodeAction
		{
			get
			{
				OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.TypedNodeAction);
				if (onlyNode != null && onlyNode.Is(typedRuleSet.Structure.HeapNodeAction))
      			    return (HeapNodeAction)_InterfaceManager.TypedNodeActionNew(typedRuleSet, onlyNode);
				return null;
			}
		}	
	}
}
