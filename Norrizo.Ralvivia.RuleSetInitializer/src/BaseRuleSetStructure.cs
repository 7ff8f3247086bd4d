/*
 * Exposes a node set's root kind and root node, and offers static lookups that fetch the iRoot
 * kind, its single node and the ModePrefix kind from a given node set within a transaction,
 * casting each to a narrower type.
 */
namespace Norrizo.Ralvivia.RuleSetInitializer
{
  using System;
  using System.Collections.Generic;
  using Norrizo.Ralvivia.Data;
  using Norrizo.Ralvivia.Multithreading;

  public partial class BaseRuleSetStructure
  {
    /// <summary>
    /// Gets the node set.
    /// </summary>
    public NodeSet NodeSet
    {
      get
      {
        return this.nodeSet;
      }
    }

    public Kind RootKind
    {
      get
      {
        return this.NodeSet.RootKind;
      }
    }

    public TreeNode RootNode
    {
      get
      {
        return this.NodeSet.Root;
      }
    }

    public static OnlyKind Get_iRootKind(NodeSet nodeSet, BaseTransaction transaction)
    {
      // The explicit cast throws when the kind found under iRootKindCode is of a type other than
      // OnlyKind.
      return (OnlyKind)nodeSet.FindKind(BaseRuleSetStructure.iRootKindCode, transaction);
    }

    /// <summary>
    /// Provides the iRoot node.
    /// </summary>
    /// <param name="nodeSet">The NodeSet.</param>
    /// <param name="transaction">The transaction.</param>
    /// <returns>The iRoot node.</returns>
    public static OnlyNode Get_iRootNode(NodeSet nodeSet, BaseTransaction transaction)
    {
      Kind iRootKind = nodeSet.FindKind(BaseRuleSetStructure.iRootKindCode, transaction);
      List<Node> nodes = iRootKind.GetAllNodes(transaction);
      // Exactly one node must exist: zero nodes and two or more nodes both throw, so callers
      // always get a unique iRoot.
      if (nodes.Count != 1)
      {
        throw new Exception("The iRoot node has not been found.");
      }
      return (OnlyNode)nodes[0];
    }

    public static HeapKind GetModePrefixKind(NodeSet nodeSet, BaseTransaction transaction)
    {
      return (HeapKind)nodeSet.FindKind("ModePrefix", transaction);
    }
  }
}
