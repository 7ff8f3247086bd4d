/*
 * Exposes typed events for service-information records by forwarding each subscription to the
 * matching event of the rule set's node structure. Record-level events go to
 * Structure.ServiceInformation, and per-field events go to the ServiceInformation__ nodes for
 * Company, Phone, Mail, Address, URL, Description and Icon. Every add and remove accessor wraps
 * the caller's handler in a new _EventConvertor and attaches or detaches that convertor's Perform
 * method. When the node set raises an event, Perform turns the raw node into a ServiceInformation
 * wrapper and the raw arguments into EventContextArgs before calling the handler. The TypedRuleSet
 * passed to the constructor is the one piece of shared state: each accessor reads it, and each
 * convertor gets a copy.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  /// <summary>
  /// Holds no event storage of its own, because each event's handlers live on the node structure's
  /// events.
  /// </summary>
  public class ServiceInformationGlobal : __TypedRuleSetGlobal
  {
    /// <summary>
    /// Read again on every add and remove, so the Structure nodes are looked up when a handler
    /// subscribes, not when this object is built.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    /// <summary>
    /// The argument is not checked here, so a null rule set only fails later, with a
    /// NullReferenceException at the first add or remove.
    /// </summary>
    public ServiceInformationGlobal(TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }
    /// <summary>
    /// The signature a subscriber writes: a typed record wrapper plus context built from the node
    /// set's own event arguments.
    /// </summary>
    public delegate void EventDelegate(ServiceInformation serviceInformation, EventContextArgs advancedDetails);
    /// <summary>
    /// Same as EventDelegate but with a string array, which the parameterised convertor fills from
    /// the raw arguments' Parameters.
    /// </summary>
    public delegate void EventWithParametersDelegate(ServiceInformation serviceInformation, string[] parameters, EventContextArgs advancedDetails);

    /// <summary>
    /// Record-level "before" events map one-to-one onto the ServiceInformation node's events with
    /// the same names.
    /// </summary>
    public event EventDelegate BeforeChange
    {
      // The method group Perform on a struct boxes a copy of the convertor, so the delegate keeps
      // the rule set and handler as they were at subscription.
      add { typedRuleSet.Structure.ServiceInformation.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      // Detaches the Perform of a second, freshly built convertor for the same handler, not the
      // instance built in add.
      remove { typedRuleSet.Structure.ServiceInformation.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate BeforeDelete
    {
      add { typedRuleSet.Structure.ServiceInformation.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// The per-field "BeforeUpdate" events hook the field node's BeforeChange event, so a handler
    /// here runs for changes to that one field only.
    /// </summary>
    public event EventDelegate BeforeUpdateCompany
    {
      add { typedRuleSet.Structure.ServiceInformation__Company.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Company.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate BeforeUpdatePhone
    {
      add { typedRuleSet.Structure.ServiceInformation__Phone.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Phone.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate BeforeUpdateMail
    {
      add { typedRuleSet.Structure.ServiceInformation__Mail.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Mail.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate BeforeUpdateAddress
    {
      add { typedRuleSet.Structure.ServiceInformation__Address.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Address.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate BeforeUpdateURL
    {
      add { typedRuleSet.Structure.ServiceInformation__URL.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__URL.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate BeforeUpdateDescription
    {
      add { typedRuleSet.Structure.ServiceInformation__Description.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Description.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate BeforeUpdateIcon
    {
      add { typedRuleSet.Structure.ServiceInformation__Icon.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Icon.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// After and JustAfter record events forward to the equally named events of the
    /// ServiceInformation node, with no filtering in between.
    /// </summary>
    public event EventDelegate AfterChange
    {
      add { typedRuleSet.Structure.ServiceInformation.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate AfterInsert
    {
      add { typedRuleSet.Structure.ServiceInformation.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate AfterDelete
    {
      add { typedRuleSet.Structure.ServiceInformation.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// The per-field "AfterUpdate" events are wired to the field node's OnChange event, not to an
    /// event named AfterChange.
    /// </summary>
    public event EventDelegate AfterUpdateCompany
    {
      add { typedRuleSet.Structure.ServiceInformation__Company.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Company.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate AfterUpdatePhone
    {
      add { typedRuleSet.Structure.ServiceInformation__Phone.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Phone.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate AfterUpdateMail
    {
      add { typedRuleSet.Structure.ServiceInformation__Mail.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Mail.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate AfterUpdateAddress
    {
      add { typedRuleSet.Structure.ServiceInformation__Address.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Address.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate AfterUpdateURL
    {
      add { typedRuleSet.Structure.ServiceInformation__URL.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__URL.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate AfterUpdateDescription
    {
      add { typedRuleSet.Structure.ServiceInformation__Description.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Description.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate AfterUpdateIcon
    {
      add { typedRuleSet.Structure.ServiceInformation__Icon.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Icon.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// The JustAfter family mirrors the After family, but the record events use the node's
    /// JustAfter events and the field events use JustAfterChange.
    /// </summary>
    public event EventDelegate JustAfterChange
    {
      add { typedRuleSet.Structure.ServiceInformation.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate JustAfterInsert
    {
      add { typedRuleSet.Structure.ServiceInformation.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate JustAfterDelete
    {
      add { typedRuleSet.Structure.ServiceInformation.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// For example, JustAfterUpdateCompany subscribes to
    /// ServiceInformation__Company.JustAfterChange, and the handler receives the enclosing record
    /// wrapped by Perform.
    /// </summary>
    public event EventDelegate JustAfterUpdateCompany
    {
      add { typedRuleSet.Structure.ServiceInformation__Company.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Company.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate JustAfterUpdatePhone
    {
      add { typedRuleSet.Structure.ServiceInformation__Phone.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Phone.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate JustAfterUpdateMail
    {
      add { typedRuleSet.Structure.ServiceInformation__Mail.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Mail.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate JustAfterUpdateAddress
    {
      add { typedRuleSet.Structure.ServiceInformation__Address.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Address.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate JustAfterUpdateURL
    {
      add { typedRuleSet.Structure.ServiceInformation__URL.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__URL.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate JustAfterUpdateDescription
    {
      add { typedRuleSet.Structure.ServiceInformation__Description.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Description.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    public event EventDelegate JustAfterUpdateIcon
    {
      add { typedRuleSet.Structure.ServiceInformation__Icon.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ServiceInformation__Icon.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// Adapts the node set's untyped callback shape (Node, NodeSetEventArgs) to EventDelegate by
    /// pairing the user handler with the rule set needed to wrap nodes.
    /// </summary>
    struct _EventConvertor
    {
      /// <summary>
      /// Passed both to ServiceInformation.New and to EventContextArgs, so the wrapper and the
      /// context share one rule set.
      /// </summary>
      private TypedRuleSet typedRuleSet;
      /// <summary>
      /// The subscriber's handler; it is not null-checked, so a null value fails only when the
      /// event fires.
      /// </summary>
      private EventDelegate function;

      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// Runs once per raised event: it builds a new wrapper and a new context object each time,
      /// then calls the handler synchronously.
      /// </summary>
      public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
      {
        // The explicit cast throws InvalidCastException if the node set ever passes a Node that is
        // not a WritableNodeSet.OnlyNode.
        function(ServiceInformation.New(typedRuleSet, (WritableNodeSet.OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }
    /// <summary>
    /// The same adaptation as _EventConvertor, for handlers that also want the event's parameter
    /// strings.
    /// </summary>
    struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      /// <summary>
      /// Expected to accept the record, the raw Parameters array and the wrapped context, in that
      /// order.
      /// </summary>
      private EventWithParametersDelegate function;

      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// Has the same signature as _EventConvertor.Perform, so it can attach to the same node-set
      /// events.
      /// </summary>
      public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
      {
        // args.Parameters is handed over as is, so the handler sees the very array the node set
        // put in its arguments.
        function(ServiceInformation.New(typedRuleSet, (WritableNodeSet.OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
  }
}
