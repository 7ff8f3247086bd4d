/*
 * Wraps a TreeNode that ties a text style, under a Condition string, to a column, and keeps the
 * style's evaluation order in the node's key. New checks the node type before wrapping. Column is
 * the parent heap node, while TextStyle and Condition go through the node's indexer with structure
 * members, and writes also carry RoleNode. CompareTo orders styles by EvaluationOrder so a
 * column's list of styles can be sorted.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
   public class ContentColumnTextStyle: __TypedRuleSetObject, System.IComparable
   {
      public TreeNode TreeNode
      {
         get {
            // The constructor takes only a TreeNode, so this cast of the base Node holds.
            return (TreeNode) Node;
         }
      }

      protected ContentColumnTextStyle(TypedRuleSet typedRuleSet,
                           TreeNode contentColumnTextStyleTreeNode)
         : base(typedRuleSet,
                contentColumnTextStyleTreeNode)
      {
      }

      internal static ContentColumnTextStyle New(TypedRuleSet typedRuleSet,
                                        TreeNode contentColumnTextStyleTreeNode)
      {
         if (contentColumnTextStyleTreeNode == null)
         {
            return null;
         }
         else if (contentColumnTextStyleTreeNode.Is(typedRuleSet.Structure.ContentColumnTextStyle))
         {
            return new ContentColumnTextStyle(typedRuleSet,
                                     contentColumnTextStyleTreeNode);
         }

         throw new System.ArgumentException("Unexpected type of TreeNode.");
      }

      public Int32 EvaluationOrder
      {
         get {
            // The key is read as a nullable Int32, and any key that is not an Int32 yields -1. For
            // example, key 3 returns 3 and key "a" returns -1, so the second style sorts before
            // any style whose order is 0 or more.
            Int32? ret = TreeNode.Key as Int32?;
            return ret.HasValue ? ret.Value : -1;
         }
         set {
            // The order lives in the node key itself, so setting it rewrites the key rather than a
            // separate property.
            TreeNode.UpdateKey(value);
         }
      }

      public Column Column
      {
         get {
            // The column is found by position: it is the heap node this style sits under.
            var heapNode = TreeNode.ParentHeapNode;

            var ret = Column.New(typedRuleSet,
                                         heapNode);

            return ret;
         }
      }

      public TextStyle TextStyle
      {
         get {
            var treeNode = (TreeNode) this.TreeNode[typedRuleSet.Structure.ContentColumnTextStyle__TextStyle];

            return TextStyle.New(typedRuleSet,
                                treeNode);
         }
         set {
            if (value == null)
            {
               this.TreeNode[typedRuleSet.Structure.ContentColumnTextStyle__TextStyle, typedRuleSet.RoleNode] = null;
            }
            else
            {
               this.TreeNode[typedRuleSet.Structure.ContentColumnTextStyle__TextStyle, typedRuleSet.RoleNode] = value.Node;
            }
         }
      }

      public String Condition
      {
         get {
            return (String) this.TreeNode[typedRuleSet.Structure.ContentColumnTextStyle__Condition];
         }
         set {
            this.TreeNode[typedRuleSet.Structure.ContentColumnTextStyle__Condition, typedRuleSet.RoleNode] = value;
         }
      }

      /// <summary>
      /// Comparison function used to order the list of content column text styles in a column
      /// according to the evaluation order specified by the author of the ruleset.
      /// </summary>
      public int CompareTo(Object obj)
      {
         if (obj is ContentColumnTextStyle)
         {
            // Delegates to Int32.CompareTo. Orders 2 and 5 give a negative result, so the style
            // with 2 comes first, and equal orders give 0.
            return this.EvaluationOrder.CompareTo(((ContentColumnTextStyle) obj).EvaluationOrder);
         }
         else
         {
            throw new ArgumentException("Cannot compare a ContentColumnTextStyle with a " +
                                         obj.GetType().ToString());
         }
      }
   }
}
