/*
 * Wraps a TreeNode that names where data processing happens, with the location code stored as the
 * node key. IsServer, IsClient and IsClientFromServer each open their own
 * ReadableUsableTransaction on the node set, read the node's key string and compare it with a
 * fixed code. Each check is therefore a separate read. OutgoingActions gathers the nodes that
 * point at this location through a structure member and wraps each of them.
 */
using System.Collections.Generic;

using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
   public class DataProcessingLocation: __TypedRuleSetObject
   {
      public TreeNode TreeNode
      {
         get {
            return (TreeNode) Node;
         }
      }

      protected DataProcessingLocation(TypedRuleSet typedRuleSet,
                                       TreeNode dataProcessingLocationTreeNode)
         : base(typedRuleSet,
                dataProcessingLocationTreeNode)
      {
      }

      internal static DataProcessingLocation New(TypedRuleSet typedRuleSet,
                                                 TreeNode dataProcessingLocationTreeNode)
      {
         if (dataProcessingLocationTreeNode == null)
         {
            return null;
         }
         else if (dataProcessingLocationTreeNode.Is(typedRuleSet.Structure.DataProcessingLocation))
         {
            return new DataProcessingLocation(typedRuleSet,
                                              dataProcessingLocationTreeNode);
         }

         throw new System.ArgumentException("Unexpected type of TreeNode.");
      }

      public bool IsServer
      {
         get {
            // The transaction lives only for this one read and is disposed on return. The ==
            // comparison is ordinal, so a key of "server" gives false.
            using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
            {
               return Node.GetStringFromKeys(transaction) == "Server";
            }
         }
      }

      public bool IsClient
      {
         get {
            using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
            {
               return Node.GetStringFromKeys(transaction) == "Client";
            }
         }
      }

      public bool IsClientFromServer
      {
         get {
            using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
            {
               return Node.GetStringFromKeys(transaction) == "ClientFromServer";
            }
         }
      }

      public string Code
      {
         get {
            // Code casts the raw key to string without a transaction, while the Is checks go
            // through GetStringFromKeys inside one.
            return (string) TreeNode.Key;
         }
         set {
            // Rewriting the key changes which of the three Is properties returns true.
            TreeNode.UpdateKey(value);
         }
      }

      public Root Root
      {
         get {
            // The root comes from the rule set, not from this node's position in the tree.
            return typedRuleSet.Root;
         }
      }

      public OutgoingActions OutgoingActions
      {
         get {
            // The children along the OutgoingAction__DataProcessingLocation member are the actions
            // that refer to this location. They are converted on every get, so the result is a
            // fresh snapshot each time.
            return new OutgoingActions(typedRuleSet,
                                       OutgoingActions_Convert(Node.Children(typedRuleSet.Structure.OutgoingAction__DataProcessingLocation)));
         }
      }

      private List<OutgoingAction> OutgoingActions_Convert(IEnumerable<Node> kindNodes)
      {
         var treeNodes = new List<OutgoingAction>();

         foreach (var treeNode in kindNodes)
         {
            // Each child is cast to TreeNode before wrapping, so a child of another node kind
            // would fail at this cast.
            treeNodes.Add(OutgoingAction.New(typedRuleSet, (TreeNode) treeNode));
         }

         return treeNodes;
      }
   }
}
