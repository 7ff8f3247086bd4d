/*
 * Gives rule-set code typed access to the change events of heap way vertex nodes. Every event
 * accessor here delegates to the event of the same name on typedRuleSet.Structure.HeapWayVertex.
 * It subscribes a boxed _EventConvertor in place of the caller's delegate. When a node changes,
 * the converter wraps the TreeNode as a HeapWayVertex, wraps the raw NodeSetEventArgs as
 * EventContextArgs for the same rule set, and hands both to the original handler.
 */
using Norrizo.Ralvivia.WritableNodeSet;
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
   public class HeapWayVertexGlobal : __TypedRuleSetGlobal {
      /// <summary>
      /// The rule set that provides Structure for subscribing and that is given to each
      /// HeapWayVertex and EventContextArgs built during dispatch.
      /// </summary>
      private TypedRuleSet typedRuleSet;
      public HeapWayVertexGlobal(TypedRuleSet typedRuleSet) {
         this.typedRuleSet = typedRuleSet;
      }
      /// <summary>
      /// Handlers see the typed vertex wrapper and the rule-set-aware event details instead of the
      /// raw Node and NodeSetEventArgs.
      /// </summary>
      public delegate void EventDelegate(HeapWayVertex heapWayVertex, EventContextArgs advancedDetails); 
      public event EventDelegate BeforeChange {
         add {
            // The target event is looked up through Structure at the moment of subscription. The
            // delegate actually stored is the converter's Perform, not the caller's handler.
            typedRuleSet.Structure.HeapWayVertex.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            // A separate converter instance is built for removal rather than the instance created
            // on add.
            typedRuleSet.Structure.HeapWayVertex.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      public event EventDelegate BeforeDelete {
         add {
            typedRuleSet.Structure.HeapWayVertex.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            typedRuleSet.Structure.HeapWayVertex.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      public event EventDelegate AfterChange {
         add {
            typedRuleSet.Structure.HeapWayVertex.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            typedRuleSet.Structure.HeapWayVertex.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      public event EventDelegate AfterInsert {
         add {
            typedRuleSet.Structure.HeapWayVertex.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            typedRuleSet.Structure.HeapWayVertex.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      public event EventDelegate AfterDelete {
         add {
            typedRuleSet.Structure.HeapWayVertex.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            typedRuleSet.Structure.HeapWayVertex.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      public event EventDelegate JustAfterChange {
         add {
            typedRuleSet.Structure.HeapWayVertex.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            typedRuleSet.Structure.HeapWayVertex.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      public event EventDelegate JustAfterInsert {
         add {
            typedRuleSet.Structure.HeapWayVertex.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            typedRuleSet.Structure.HeapWayVertex.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      public event EventDelegate JustAfterDelete {
         add {
            typedRuleSet.Structure.HeapWayVertex.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            typedRuleSet.Structure.HeapWayVertex.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      /// <summary>
      /// Holds the rule set and the caller's handler so that Perform can satisfy the underlying
      /// node-set event signature.
      /// </summary>
      private struct _EventConvertor {
         private TypedRuleSet typedRuleSet;
         private EventDelegate function;
         public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
            this.typedRuleSet = typedRuleSet;
            this.function = function;
         }
         public void Perform(Node updatedNode, NodeSetEventArgs args) {
            // The cast expects a TreeNode; any other node type raises InvalidCastException and the
            // handler is not called. Each raise allocates a fresh wrapper and context.
            function(HeapWayVertex.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
         }
      }
      /// <summary>
      /// Variant handler shape that also takes the string parameters attached to the event.
      /// </summary>
      public delegate void EventWithParametersDelegate(HeapWayVertex heapWayVertex, string[] parameters, EventContextArgs advancedDetails); 
      private struct _EventWithParametersConvertor {
         private TypedRuleSet typedRuleSet;
         private EventWithParametersDelegate function;
         public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
            this.typedRuleSet = typedRuleSet;
            this.function = function;
         }
         public void Perform(Node updatedNode, NodeSetEventArgs args) {
            // Performs the same conversion as the plain converter and forwards args.Parameters as
            // the extra argument.
            function(HeapWayVertex.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
         }
      }
   }
}
