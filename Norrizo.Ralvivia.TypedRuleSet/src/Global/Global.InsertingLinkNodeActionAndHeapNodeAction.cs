/*
 * Exposes typed event hooks for two kinds of node action by forwarding each subscription to the
 * untyped event of the same name on the rule set's Structure. Each add or remove accessor wraps
 * the caller's handler in a small convertor struct bound to the rule set, and registers or
 * unregisters that struct's Perform method. When the node set raises an event with a Node and
 * NodeSetEventArgs, Perform casts the node to OnlyNode and builds the typed action object for it.
 * It then wraps the arguments in an EventContextArgs together with the rule set and calls the
 * handler. These classes keep no handler list of their own; subscriptions live on the Structure
 * events.
 */
using Norrizo.Ralvivia.WritableNodeSet;

// Rader gelieerd aan globals

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  // Insnoden

  public class InsertingLinkNodeActionGlobal : __TypedRuleSetGlobal
  {
    /// <summary>
    /// The rule set whose Structure supplies the untyped events; it is handed to every convertor so
    /// typed wrappers can be built for it.
    /// </summary>
    private TypedRuleSet  typedRuleSet;

    /// <summary>
    /// The rule set is stored as given and is only read afterwards, on each add, remove and event.
    /// </summary>
    public InsertingLinkNodeActionGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }

    #region Standaardgebeurtenissen

    /// <summary>
    /// Adding a handler creates a convertor holding the rule set and the handler, then subscribes
    /// its Perform to the matching Structure event. Removing builds a fresh convertor the same way
    /// and unsubscribes its Perform.
    /// </summary>
    public event EventDelegate  BeforeChange  { add { typedRuleSet.Structure.InsertingLinkNodeAction.BeforeChange  += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.InsertingLinkNodeAction.BeforeChange  -= new _EventConvertor(typedRuleSet, value).Perform; } }
    public event EventDelegate  BeforeDelete  { add { typedRuleSet.Structure.InsertingLinkNodeAction.BeforeDelete  += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.InsertingLinkNodeAction.BeforeDelete  -= new _EventConvertor(typedRuleSet, value).Perform; } }
    public event EventDelegate  AfterChange   { add { typedRuleSet.Structure.InsertingLinkNodeAction.AfterChange   += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.InsertingLinkNodeAction.AfterChange   -= new _EventConvertor(typedRuleSet, value).Perform; } }
    public event EventDelegate  AfterInsert   { add { typedRuleSet.Structure.InsertingLinkNodeAction.AfterInsert   += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.InsertingLinkNodeAction.AfterInsert   -= new _EventConvertor(typedRuleSet, value).Perform; } }
    public event EventDelegate  AfterDelete   { add { typedRuleSet.Structure.InsertingLinkNodeAction.AfterDelete   += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.InsertingLinkNodeAction.AfterDelete   -= new _EventConvertor(typedRuleSet, value).Perform; } }

    /// <summary>
    /// The JustAfter events follow the same pattern, each forwarding to the Structure event of the
    /// same name.
    /// </summary>
    public event EventDelegate  JustAfterChange  { add { typedRuleSet.Structure.InsertingLinkNodeAction.JustAfterChange  += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.InsertingLinkNodeAction.JustAfterChange  -= new _EventConvertor(typedRuleSet, value).Perform; } }
    public event EventDelegate  JustAfterInsert  { add { typedRuleSet.Structure.InsertingLinkNodeAction.JustAfterInsert  += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.InsertingLinkNodeAction.JustAfterInsert  -= new _EventConvertor(typedRuleSet, value).Perform; } }
    public event EventDelegate  JustAfterDelete  { add { typedRuleSet.Structure.InsertingLinkNodeAction.JustAfterDelete  += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.InsertingLinkNodeAction.JustAfterDelete  -= new _EventConvertor(typedRuleSet, value).Perform; } }

    #endregion

    /// <summary>
    /// Callers receive the typed action for the node that raised the event, plus context built from
    /// the node set's arguments and the rule set.
    /// </summary>
    public delegate void EventDelegate(InsertingLinkNodeAction insertingLinkNodeAction, EventContextArgs advancedDetails);

    /// <summary>
    /// Adapts a typed handler to the Node and NodeSetEventArgs signature of the Structure events.
    /// The captured rule set lets the typed action and context be created when the event fires.
    /// </summary>
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;

      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function     = function;
      }

      /// <summary>
      /// The cast to OnlyNode throws InvalidCastException before the handler runs if the raised
      /// node is of another kind. InsertingLinkNodeAction.New is called on every event, not once
      /// per subscription.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function(InsertingLinkNodeAction.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Same adaptation as _EventConvertor, for handlers that also take the event's string
    /// parameters.
    /// </summary>
    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet        typedRuleSet;
      private EventWithParametersDelegate  function;

      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function     = function;
      }

      /// <summary>
      /// args.Parameters is passed through as received, between the typed action and the context.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function(InsertingLinkNodeAction.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Handler shape for parameterised events: typed action, the event's parameter strings, then
    /// the context.
    /// </summary>
    public delegate void EventWithParametersDelegate(InsertingLinkNodeAction insertingLinkNodeAction, string[] parameters, EventContextArgs advancedDetails);
  }

  // Hoopnoden

  public class HeapNodeActionGlobal : __TypedRuleSetGlobal
  {
    /// <summary>
    /// Same role as in InsertingLinkNodeActionGlobal, here feeding the HeapNodeAction events on
    /// Structure.
    /// </summary>
    private TypedRuleSet  typedRuleSet;

    public HeapNodeActionGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }

    #region Standaardgebeurtenissen

    /// <summary>
    /// Same forwarding pattern as the inserting-link events, but every accessor targets
    /// Structure.HeapNodeAction.
    /// </summary>
    public event EventDelegate  BeforeChange  { add { typedRuleSet.Structure.HeapNodeAction.BeforeChange  += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.HeapNodeAction.BeforeChange  -= new _EventConvertor(typedRuleSet, value).Perform; } }
    public event EventDelegate  BeforeDelete  { add { typedRuleSet.Structure.HeapNodeAction.BeforeDelete  += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.HeapNodeAction.BeforeDelete  -= new _EventConvertor(typedRuleSet, value).Perform; } }
    public event EventDelegate  AfterChange   { add { typedRuleSet.Structure.HeapNodeAction.AfterChange   += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.HeapNodeAction.AfterChange   -= new _EventConvertor(typedRuleSet, value).Perform; } }
    public event EventDelegate  AfterInsert   { add { typedRuleSet.Structure.HeapNodeAction.AfterInsert   += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.HeapNodeAction.AfterInsert   -= new _EventConvertor(typedRuleSet, value).Perform; } }
    public event EventDelegate  AfterDelete   { add { typedRuleSet.Structure.HeapNodeAction.AfterDelete   += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.HeapNodeAction.AfterDelete   -= new _EventConvertor(typedRuleSet, value).Perform; } }

    public event EventDelegate  JustAfterChange  { add { typedRuleSet.Structure.HeapNodeAction.JustAfterChange  += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.HeapNodeAction.JustAfterChange  -= new _EventConvertor(typedRuleSet, value).Perform; } }
    public event EventDelegate  JustAfterInsert  { add { typedRuleSet.Structure.HeapNodeAction.JustAfterInsert  += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.HeapNodeAction.JustAfterInsert  -= new _EventConvertor(typedRuleSet, value).Perform; } }
    public event EventDelegate  JustAfterDelete  { add { typedRuleSet.Structure.HeapNodeAction.JustAfterDelete  += new _EventConvertor(typedRuleSet, value).Perform; } remove { typedRuleSet.Structure.HeapNodeAction.JustAfterDelete  -= new _EventConvertor(typedRuleSet, value).Perform; } }

    #endregion

    /// <summary>
    /// Callers receive the typed heap action for the node that raised the event, plus the context.
    /// </summary>
    public delegate void EventDelegate(HeapNodeAction heapNodeAction, EventContextArgs advancedDetails);

    /// <summary>
    /// Unlike the inserting-link convertor, this one obtains its typed action through the interface
    /// manager's general factory and narrows it by cast.
    /// </summary>
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;

      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function     = function;
      }

      /// <summary>
      /// Two casts can throw InvalidCastException here, either of which stops the handler from
      /// being called. The first fails if the node is not an OnlyNode. The second fails if
      /// TypedNodeActionNew returns something other than a HeapNodeAction.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function((HeapNodeAction)_InterfaceManager.TypedNodeActionNew(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Heap counterpart of the parameterised convertor, pairing the rule set with a
    /// parameter-taking handler.
    /// </summary>
    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet        typedRuleSet;
      private EventWithParametersDelegate  function;

      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function     = function;
      }

      /// <summary>
      /// Builds the heap action the same way as _EventConvertor.Perform, with the same two casts,
      /// and passes args.Parameters through unchanged.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function((HeapNodeAction)_InterfaceManager.TypedNodeActionNew(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Handler shape for parameterised heap events: typed action, parameter strings, then the
    /// context.
    /// </summary>
    public delegate void EventWithParametersDelegate(HeapNodeAction heapNodeAction, string[] parameters, EventContextArgs advancedDetails);
  }
}
