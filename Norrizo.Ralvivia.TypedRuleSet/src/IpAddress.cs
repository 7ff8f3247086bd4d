/*
 * Wraps a tree node of the rule set's IpAddress type and exposes its Value attribute as a string.
 * Instances come only from New, which checks the node's type first.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class IpAddress: Ip
  {
    protected IpAddress(TypedRuleSet typedRuleSet, TreeNode ipAddressTreeNode): base(typedRuleSet, ipAddressTreeNode) { }

    /// <summary>
    /// A null node gives null, and a node of any other type throws ArgumentException, so every
    /// wrapper holds a real IpAddress node.
    /// </summary>
    internal static IpAddress New(TypedRuleSet typedRuleSet, TreeNode ipAddressTreeNode)
    {
      if (ipAddressTreeNode == null) return null;
      if (ipAddressTreeNode.Is(typedRuleSet.Structure.IpAddress)) return new IpAddress(typedRuleSet, ipAddressTreeNode);
      throw new ArgumentException("Unexpected type of TreeNode.");
    }

    public String Value
    {
      get { return TreeNode[typedRuleSet.Structure.IpAddress__Value]; }
      // Writes pass the rule set's RoleNode along with the new value.
      set { TreeNode[typedRuleSet.Structure.IpAddress__Value, typedRuleSet.RoleNode] = value; }
    }
  }
}
