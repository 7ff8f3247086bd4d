/*
 * Wraps a LinkNode of the ClientAddOnRoleKind structure type that joins a ClientAddOn to a Kind
 * through two key references, and exposes both ends as read-only typed objects. New turns a null
 * node into null and throws ArgumentException for a link node of another type.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class ClientAddOnRoleKind : __TypedRuleSetObject
  {
    public LinkNode LinkNode { get { return (LinkNode) Node; } }

    protected ClientAddOnRoleKind(TypedRuleSet typedRuleSet, LinkNode clientAddOnRoleKindLinkNode)
      : base(typedRuleSet, clientAddOnRoleKindLinkNode)
    { }

    internal static ClientAddOnRoleKind New(TypedRuleSet typedRuleSet, LinkNode clientAddOnRoleKindLinkNode)
    {
      if (clientAddOnRoleKindLinkNode == null) return null;

      if (clientAddOnRoleKindLinkNode.Is(typedRuleSet.Structure.ClientAddOnRoleKind))
        return new ClientAddOnRoleKind(typedRuleSet, clientAddOnRoleKindLinkNode);

      throw new System.ArgumentException("Unexpected type of LinkNode.");
    }

    //from key<ClientAddOn>
    public ClientAddOn ClientAddOn
    {
      get
      {
        // Follows the ClientAddOn key of the link to the node it points at.
        Norrizo.Ralvivia.WritableNodeSet.TreeNode clientAddOnTreeNode = LinkNode.KeyNode(typedRuleSet.Structure.ClientAddOnRoleKind__ClientAddOn);
        return Norrizo.Ralvivia.TypedRuleSet.ClientAddOn.New(typedRuleSet, clientAddOnTreeNode);
      }
    }

    //from key<Kind>
    public Kind Kind
    {
      get
      {
        Norrizo.Ralvivia.WritableNodeSet.TreeNode kindTreeNode = LinkNode.KeyNode(typedRuleSet.Structure.ClientAddOnRoleKind__Kind);
        // Unlike the ClientAddOn end, the Kind end is wrapped through _InterfaceManager.KindNew
        // rather than a type's own New factory.
        Kind result = _InterfaceManager.KindNew(typedRuleSet, kindTreeNode);
        return result;
      }
    }
  }
}
