/*
 * Exposes the change notifications of typedRuleSet.Structure.HeapFieldEvaluator as events whose
 * handlers receive a typed HeapFieldEvaluator instead of a raw Node. Adding a handler wraps it in
 * an _EventConvertor and attaches that wrapper's Perform to the matching event on the structure.
 * When the event is raised, Perform casts the node to LinkNode, builds a HeapFieldEvaluator with
 * HeapFieldEvaluator.New, pairs the NodeSetEventArgs with the rule set in an EventContextArgs, and
 * calls the handler. No handler list is kept here, so each add and remove goes straight to the
 * structure's event.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

using Norrizo.Ralvivia.TypedRuleSet.Global;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  namespace Global
  {
    /// <summary>
    /// Structure is read on every add and remove, not in the constructor, so each subscription
    /// reaches whatever Structure the rule set returns at that moment.
    /// </summary>
    public class HeapFieldEvaluatorGlobal : __TypedRuleSetGlobal
    {
      /// <summary>
      /// What a handler receives: the typed wrapper of the affected node, then the context built
      /// from the event args and the rule set.
      /// </summary>
      public delegate void EventDelegate(HeapFieldEvaluator heapFieldEvaluator, EventContextArgs advancedDetails);
      /// <summary>
      /// Same as EventDelegate, with the Parameters of the NodeSetEventArgs passed between the
      /// wrapper and the context.
      /// </summary>
      public delegate void EventWithParametersDelegate(HeapFieldEvaluator heapFieldEvaluator, string[] parameters, EventContextArgs advancedDetails);

      /// <summary>
      /// Set once in the constructor and copied into every convertor, so each wrapper a handler
      /// receives is built against this rule set.
      /// </summary>
      private TypedRuleSet typedRuleSet;

      public HeapFieldEvaluatorGlobal(TypedRuleSet typedRuleSet)
      {
        this.typedRuleSet = typedRuleSet;
      }
      /// <summary>
      /// Before-phase events attach through BeforeNodeActionDelegate. Both add and remove build a
      /// new _EventConvertor from the same rule set and handler, so each call makes a new wrapper
      /// delegate.
      /// </summary>
      public event EventDelegate BeforeChange
      {
        add { typedRuleSet.Structure.HeapFieldEvaluator.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapFieldEvaluator.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate BeforeDelete
      {
        add { typedRuleSet.Structure.HeapFieldEvaluator.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapFieldEvaluator.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      /// <summary>
      /// After-phase events use AfterNodeActionDelegate. One Perform method serves all three
      /// phases, so the three node-action delegate types must share the (Node, NodeSetEventArgs)
      /// parameter list.
      /// </summary>
      public event EventDelegate AfterChange
      {
        add { typedRuleSet.Structure.HeapFieldEvaluator.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapFieldEvaluator.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate AfterInsert
      {
        add { typedRuleSet.Structure.HeapFieldEvaluator.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapFieldEvaluator.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate AfterDelete
      {
        add { typedRuleSet.Structure.HeapFieldEvaluator.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapFieldEvaluator.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      /// <summary>
      /// Just-after-phase events use JustAfterNodeActionDelegate and otherwise follow the same add
      /// and remove pattern as the Before and After events.
      /// </summary>
      public event EventDelegate JustAfterChange
      {
        add { typedRuleSet.Structure.HeapFieldEvaluator.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapFieldEvaluator.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate JustAfterInsert
      {
        add { typedRuleSet.Structure.HeapFieldEvaluator.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapFieldEvaluator.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate JustAfterDelete
      {
        add { typedRuleSet.Structure.HeapFieldEvaluator.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapFieldEvaluator.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }

      /// <summary>
      /// Binds a handler to the rule set it should see. Perform is an instance method of a struct,
      /// so creating the node-action delegate boxes a copy of this struct, and that copy holds both
      /// fields for as long as the delegate is attached.
      /// </summary>
      private struct _EventConvertor
      {
        private TypedRuleSet typedRuleSet;
        private EventDelegate function;

        public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
        {
          this.typedRuleSet = typedRuleSet;
          this.function = function;
        }

        /// <summary>
        /// Runs each time the node set raises the event and builds a new HeapFieldEvaluator and a
        /// new EventContextArgs on every call. If the node is not a LinkNode, the cast throws
        /// InvalidCastException and the handler is not called.
        /// </summary>
        public void Perform(Node updatedNode, NodeSetEventArgs args)
        {
          function(HeapFieldEvaluator.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
        }
      }

      /// <summary>
      /// Variant of _EventConvertor for EventWithParametersDelegate handlers, which differs only in
      /// also passing args.Parameters.
      /// </summary>
      private struct _EventWithParametersConvertor
      {
        private TypedRuleSet typedRuleSet;
        private EventWithParametersDelegate function;

        public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
        {
          this.typedRuleSet = typedRuleSet;
          this.function = function;
        }

        public void Perform(Node updatedNode, NodeSetEventArgs args)
        {
          // The arguments follow EventWithParametersDelegate: wrapper, then args.Parameters as the
          // event args hold it, then the context.
          function(HeapFieldEvaluator.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
        }
      }
    }
  } // namespace Global

}
