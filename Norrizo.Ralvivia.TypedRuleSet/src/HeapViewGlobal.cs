/*
 * Exposes the change notifications of typedRuleSet.Structure.HeapView as events whose handlers
 * receive a HeapView instead of a raw Node. Each add or remove wraps the handler in an
 * _EventConvertor and attaches or detaches its Perform on the structure's matching event, using
 * the node-action delegate type of that phase. When the event is raised, Perform casts the node to
 * LinkNode, creates a HeapView through HeapView.New, and passes it to the handler with an
 * EventContextArgs built from the NodeSetEventArgs and the rule set.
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
    /// Holds only the rule set. Every event accessor goes through typedRuleSet.Structure.HeapView
    /// when it is called.
    /// </summary>
    public class HeapViewGlobal : __TypedRuleSetGlobal
    {
      /// <summary>
      /// What a handler receives: the HeapView for the affected node, then the context for this
      /// event.
      /// </summary>
      public delegate void EventDelegate(HeapView heapView, EventContextArgs advancedDetails);
      /// <summary>
      /// Handler shape for the parameter-carrying variant, with the Parameters array of the event
      /// args placed before the context.
      /// </summary>
      public delegate void EventWithParametersDelegate(HeapView heapView, string[] parameters, EventContextArgs advancedDetails);

      /// <summary>
      /// Copied into each convertor so that HeapView.New and EventContextArgs are given the same
      /// rule set.
      /// </summary>
      private TypedRuleSet typedRuleSet;

      public HeapViewGlobal(TypedRuleSet typedRuleSet)
      {
        this.typedRuleSet = typedRuleSet;
      }
      /// <summary>
      /// Before-phase accessors wrap the handler in BeforeNodeActionDelegate. Remove builds a new
      /// convertor from the same rule set and handler instead of reusing the one made by add.
      /// </summary>
      public event EventDelegate BeforeChange
      {
        add { typedRuleSet.Structure.HeapView.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapView.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate BeforeDelete
      {
        add { typedRuleSet.Structure.HeapView.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapView.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      /// <summary>
      /// After-phase accessors use AfterNodeActionDelegate around the same Perform method.
      /// </summary>
      public event EventDelegate AfterChange
      {
        add { typedRuleSet.Structure.HeapView.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapView.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate AfterInsert
      {
        add { typedRuleSet.Structure.HeapView.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapView.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate AfterDelete
      {
        add { typedRuleSet.Structure.HeapView.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapView.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      /// <summary>
      /// Just-after-phase accessors use JustAfterNodeActionDelegate. All eight events share one
      /// convertor type.
      /// </summary>
      public event EventDelegate JustAfterChange
      {
        add { typedRuleSet.Structure.HeapView.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapView.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate JustAfterInsert
      {
        add { typedRuleSet.Structure.HeapView.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapView.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate JustAfterDelete
      {
        add { typedRuleSet.Structure.HeapView.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.HeapView.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }

      /// <summary>
      /// Carries the rule set and handler into Perform. Because the delegate is made from a
      /// struct's instance method, a boxed copy of the struct becomes the delegate's target.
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
        /// A non-LinkNode makes the cast throw InvalidCastException before the handler runs. A new
        /// HeapView and EventContextArgs are created on every raise.
        /// </summary>
        public void Perform(Node updatedNode, NodeSetEventArgs args)
        {
          function(HeapView.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
        }
      }

      /// <summary>
      /// Same conversion as _EventConvertor, but for handlers that also take the event's
      /// Parameters.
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
          // args.Parameters is passed as the event args hold it, and the wrapper and context are
          // built as in _EventConvertor.
          function(HeapView.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
        }
      }
    }
  } // namespace Global

}
