/*
 * Adapts the node-set events for inserting incoming event nodes to handlers that take typed
 * InsertingIncomingEvent objects. Subscribing to one of the public events attaches an
 * _EventConvertor to the event of the same name on typedRuleSet.Structure.InsertingIncomingEvent.
 * Unsubscribing detaches a newly built converter for the same handler. When the underlying event
 * fires, the converter casts the node to OnlyNode and builds an InsertingIncomingEvent and an
 * EventContextArgs from it. It then calls the stored handler with both.
 */
using Norrizo.Ralvivia.WritableNodeSet;
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
   public class InsertingIncomingEventGlobal : __TypedRuleSetGlobal {
      /// <summary>
      /// Shared by all event accessors to reach Structure, and copied into each converter so the
      /// objects it creates belong to this rule set.
      /// </summary>
      private TypedRuleSet typedRuleSet;
      public InsertingIncomingEventGlobal(TypedRuleSet typedRuleSet) {
         this.typedRuleSet = typedRuleSet;
      }
      /// <summary>
      /// The handler receives the typed InsertingIncomingEvent for the node involved and the event
      /// details bound to this rule set.
      /// </summary>
      public delegate void EventDelegate(InsertingIncomingEvent insertingIncomingEvent, EventContextArgs advancedDetails); 
      public event EventDelegate BeforeChange {
         add {
            // Structure.InsertingIncomingEvent is resolved on every add and remove, so a changed
            // Structure is not reflected in existing subscriptions. The converter struct is boxed
            // when its Perform becomes the delegate.
            typedRuleSet.Structure.InsertingIncomingEvent.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            // Unlike add, this creates its own converter around the handler instead of reusing the
            // add-time instance.
            typedRuleSet.Structure.InsertingIncomingEvent.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      public event EventDelegate BeforeDelete {
         add {
            typedRuleSet.Structure.InsertingIncomingEvent.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            typedRuleSet.Structure.InsertingIncomingEvent.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      public event EventDelegate AfterChange {
         add {
            typedRuleSet.Structure.InsertingIncomingEvent.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            typedRuleSet.Structure.InsertingIncomingEvent.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      public event EventDelegate AfterInsert {
         add {
            typedRuleSet.Structure.InsertingIncomingEvent.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            typedRuleSet.Structure.InsertingIncomingEvent.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      public event EventDelegate AfterDelete {
         add {
            typedRuleSet.Structure.InsertingIncomingEvent.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            typedRuleSet.Structure.InsertingIncomingEvent.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      public event EventDelegate JustAfterChange {
         add {
            typedRuleSet.Structure.InsertingIncomingEvent.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            typedRuleSet.Structure.InsertingIncomingEvent.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      public event EventDelegate JustAfterInsert {
         add {
            typedRuleSet.Structure.InsertingIncomingEvent.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            typedRuleSet.Structure.InsertingIncomingEvent.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      public event EventDelegate JustAfterDelete {
         add {
            typedRuleSet.Structure.InsertingIncomingEvent.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
         } remove {
            typedRuleSet.Structure.InsertingIncomingEvent.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
         }
      }
      /// <summary>
      /// Carries the rule set and the caller's handler; Perform has the raw signature that the
      /// underlying event expects.
      /// </summary>
      private struct _EventConvertor {
         private TypedRuleSet typedRuleSet;
         private EventDelegate function;
         public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
            this.typedRuleSet = typedRuleSet;
            this.function = function;
         }
         public void Perform(Node updatedNode, NodeSetEventArgs args) {
            // The explicit cast requires the node to be an OnlyNode and throws
            // InvalidCastException otherwise. A new InsertingIncomingEvent and EventContextArgs
            // are created per raise, so handlers cannot rely on getting the same instance twice.
            function(InsertingIncomingEvent.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
         }
      }
      /// <summary>
      /// Handler shape for events that also deliver a string array of parameters.
      /// </summary>
      public delegate void EventWithParametersDelegate(InsertingIncomingEvent insertingIncomingEvent, string[] parameters, EventContextArgs advancedDetails); 
      private struct _EventWithParametersConvertor {
         private TypedRuleSet typedRuleSet;
         private EventWithParametersDelegate function;
         public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
            this.typedRuleSet = typedRuleSet;
            this.function = function;
         }
         public void Perform(Node updatedNode, NodeSetEventArgs args) {
            // Same conversion as _EventConvertor.Perform, with args.Parameters passed straight
            // through between the wrapper and the context argument.
            function(InsertingIncomingEvent.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
         }
      }
   }
}
