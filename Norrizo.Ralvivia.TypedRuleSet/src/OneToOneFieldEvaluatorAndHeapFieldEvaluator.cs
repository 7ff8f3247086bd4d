/*
 * Typed wrappers for one-to-one field evaluators that are stored as LinkNodes.
 * OneToOneFieldEvaluator.New acts as a factory: it tests the node against the OnlyFieldEvaluator
 * and HeapFieldEvaluator types before the general type and returns the matching wrapper. Field and
 * HeapEvaluator follow the link's key nodes at structure roles, and FieldValue reads and writes a
 * string through the link node's indexer.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
   public class OneToOneFieldEvaluator: OneToOneAttributeEvaluator
   {
      protected OneToOneFieldEvaluator(TypedRuleSet typedRuleSet,
                                       LinkNode oneToOneFieldEvaluatorLinkNode)
         : base(typedRuleSet,
                oneToOneFieldEvaluatorLinkNode)
      {
      }

      /// <summary>
      /// The new keyword hides the base class's New. The checks run from the specific types to the
      /// general one and the first match decides the wrapper, so reordering them could change which
      /// class is returned. A node matching none of the three throws.
      /// </summary>
      internal static new OneToOneFieldEvaluator New(TypedRuleSet typedRuleSet,
                                                     LinkNode oneToOneFieldEvaluatorLinkNode)
      {
         if (oneToOneFieldEvaluatorLinkNode == null)
         {
            return null;
         }
         else if (oneToOneFieldEvaluatorLinkNode.Is(typedRuleSet.Structure.OnlyFieldEvaluator))
         {
            // This result is returned as a OneToOneFieldEvaluator, so OnlyFieldEvaluator.New must
            // return a type convertible to it.
            return OnlyFieldEvaluator.New(typedRuleSet,
                                          oneToOneFieldEvaluatorLinkNode);
         }
         else if (oneToOneFieldEvaluatorLinkNode.Is(typedRuleSet.Structure.HeapFieldEvaluator))
         {
            return HeapFieldEvaluator.New(typedRuleSet,
                                          oneToOneFieldEvaluatorLinkNode);
         }
         else if (oneToOneFieldEvaluatorLinkNode.Is(typedRuleSet.Structure.OneToOneFieldEvaluator))
         {
            return new OneToOneFieldEvaluator(typedRuleSet,
                                              oneToOneFieldEvaluatorLinkNode);
         }

         throw new System.ArgumentException("Unexpected type of LinkNode.");
      }

      public Field Field
      {
         get {
            // The field is the link's key node at the Attribute role of
            // OneToOneAttributeEvaluator, cast to TreeNode before wrapping.
            var attributeTreeNode = (TreeNode) LinkNode.KeyNode(typedRuleSet.Structure.OneToOneAttributeEvaluator__Attribute);

            return Field.New(typedRuleSet,
                             attributeTreeNode);
         }
      }

      public string FieldValue
      {
         get {
            return (string) this.LinkNode[typedRuleSet.Structure.OneToOneFieldEvaluator__FieldValue];
         }
         set {
            // Writes carry RoleNode alongside the value, as the other setters in this rule set do.
            this.LinkNode[typedRuleSet.Structure.OneToOneFieldEvaluator__FieldValue, typedRuleSet.RoleNode] = value;
         }
      }
   }

   public class HeapFieldEvaluator: OneToOneFieldEvaluator
   {
      protected HeapFieldEvaluator(TypedRuleSet typedRuleSet,
                              LinkNode heapFieldEvaluatorLinkNode)
         : base(typedRuleSet,
                heapFieldEvaluatorLinkNode)
      {
      }

      /// <summary>
      /// Unlike the base factory, this one accepts only the HeapFieldEvaluator type and does no
      /// further dispatch.
      /// </summary>
      internal static new HeapFieldEvaluator New(TypedRuleSet typedRuleSet,
                                                 LinkNode heapFieldEvaluatorLinkNode)
      {
         if (heapFieldEvaluatorLinkNode == null)
         {
            return null;
         }
         else if (heapFieldEvaluatorLinkNode.Is(typedRuleSet.Structure.HeapFieldEvaluator))
         {
            return new HeapFieldEvaluator(typedRuleSet,
                                          heapFieldEvaluatorLinkNode);
         }

         throw new System.ArgumentException("Unexpected type of LinkNode.");
      }

      public HeapEvaluator HeapEvaluator
      {
         get {
            // The heap evaluator is the link's key node at the OneToOneEvaluator role, cast to
            // LinkNode because evaluators are stored as links.
            var linkNode = (LinkNode) LinkNode.KeyNode(typedRuleSet.Structure.OneToOneAttributeEvaluator__OneToOneEvaluator);

            return HeapEvaluator.New(typedRuleSet,
                                     linkNode);
         }
      }
   }
}
