/*
 * Reaches the single updating node action stored under the TypedNodeAction child of an updating
 * outgoing node action, and inserts new children of each variant. The general UpdatingNodeAction
 * getter builds its result through _InterfaceManager and casts it. The four variant getters
 * instead call the variant's own New factory. Each getter reads the same child and returns null
 * when the child is missing or when Is fails for the requested type.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class UpdatingOutgoingNodeAction : InsertingUpdatingOutgoingNodeAction
    {	
		public UpdatingNodeAction UpdatingNodeAction
		{
			get
			{
				OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.TypedNodeAction);
				// The type is checked first so that the cast below only runs on a node of the
				// updating kind.
				if (onlyNode != null && onlyNode.Is(typedRuleSet.Structure.UpdatingNodeAction))
      			    return (UpdatingNodeAction)_InterfaceManager.TypedNodeActionNew(typedRuleSet, onlyNode);
				return null;
			}
		}
		
		public UpdatingTreeNodeAction UpdatingTreeNodeAction
		{
			get
			{
				OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.TypedNodeAction);
				if (onlyNode != null && onlyNode.Is(typedRuleSet.Structure.UpdatingTreeNodeAction))
      			    return UpdatingTreeNodeAction.New(typedRuleSet, onlyNode);
				return null;
			}
		}
		
		public UpdatingTreeNodeAction InsertUpdatingTreeNodeAction()
		{
      	    // Inserts a child of type UpdatingTreeNodeAction, passing only the type, and wraps the
      	    // returned node with that variant's factory.
      	    return UpdatingTreeNodeAction.New(typedRuleSet, Node.InsertChild(typedRuleSet.Structure.UpdatingTreeNodeAction));
		}
		
		public UpdatingOnlyNodeAction UpdatingOnlyNodeAction
		{
			get
			{
				OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.TypedNodeAction);
				if (onlyNode != null && onlyNode.Is(typedRuleSet.Structure.UpdatingOnlyNodeAction))
      			    return UpdatingOnlyNodeAction.New(typedRuleSet, onlyNode);
				return null;
			}
		}
		
		public UpdatingOnlyNodeAction InsertUpdatingOnlyNodeAction()
		{
      	    return UpdatingOnlyNodeAction.New(typedRuleSet, Node.InsertChild(typedRuleSet.Structure.UpdatingOnlyNodeAction));
		}		
		
		public UpdatingLinkNodeAction UpdatingLinkNodeAction
		{
			get
			{
				OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.TypedNodeAction);
				if (onlyNode != null && onlyNode.Is(typedRuleSet.Structure.UpdatingLinkNodeAction))
      			    return UpdatingLinkNodeAction.New(typedRuleSet, onlyNode);
				return null;
			}
		}
		
		public UpdatingLinkNodeAction InsertUpdatingLinkNodeAction()
		{
      	    return UpdatingLinkNodeAction.New(typedRuleSet, Node.InsertChild(typedRuleSet.Structure.UpdatingLinkNodeAction));
		}		

		public UpdatingHeapNodeAction UpdatingHeapNodeAction
		{
			get
			{
				OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.TypedNodeAction);
				if (onlyNode != null && onlyNode.Is(typedRuleSet.Structure.UpdatingHeapNodeAction))
      			    return UpdatingHeapNodeAction.New(typedRuleSet, onlyNode);
				return null;
			}
		}
		
		public UpdatingHeapNodeAction InsertUpdatingHeapNodeAction()
		{
      	    return UpdatingHeapNodeAction.New(typedRuleSet, Node.InsertChild(typedRuleSet.Structure.UpdatingHeapNodeAction));
		}		
	}
}
