/*
 * Exposes typed events for the InsertingHeapNodeAction kind and its ContributorNode property by
 * forwarding each subscription to the untyped events of the node set's structure. The add accessor
 * wraps the handler in an _EventConvertor and binds the convertor's Perform method to the node-set
 * delegate type for the phase (before, after or just after). It then attaches that delegate to the
 * Kind or Property object read from typedRuleSet.Structure. When the node set raises the event,
 * Perform turns the raw node into an InsertingHeapNodeAction and the raw arguments into an
 * EventContextArgs, then calls the handler.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  public class InsertingHeapNodeActionGlobal:__TypedRuleSetGlobal {
    #region Parameters
    /// <summary>
    /// Every accessor and every convertor uses this reference, so it must be non-null and its
    /// Structure filled before any handler is added; otherwise the add accessor throws a
    /// NullReferenceException.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    #endregion Parameters
    #region Properties
    #endregion Properties
    #region Constructor and Destructor
    /// <summary>
    /// Only stores the rule set; nothing is attached to the node set until a handler is added to
    /// one of the events.
    /// </summary>
    public InsertingHeapNodeActionGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet = typedRuleSet;
    }
    #endregion Constructor and Destructor

    #region Event function call conversion
    /// <summary>
    /// Pairs a typed handler with the rule set it needs, so that the Perform method can be bound to
    /// the node set's delegate types, which take a raw Node and NodeSetEventArgs.
    /// </summary>
    private struct _EventConvertor {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args) {
        // The cast to OnlyNode throws InvalidCastException if the event reports any other node
        // type. A new EventContextArgs is built on every call, wrapping the raw arguments together
        // with the rule set.
        function(InsertingHeapNodeAction.New(typedRuleSet, (WritableNodeSet.OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }
    private struct _EventWithParametersConvertor {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args) {
        function(InsertingHeapNodeAction.New(typedRuleSet, (WritableNodeSet.OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
    #endregion Event function call conversion

    #region Before change
    /// <summary>
    /// Every event in this class uses this signature: the changed node as an
    /// InsertingHeapNodeAction, plus the context built from the node-set arguments.
    /// </summary>
    public delegate void EventDelegate(InsertingHeapNodeAction insertingHeapNodeAction, EventContextArgs advancedDetails);
    public delegate void EventWithParametersDelegate(InsertingHeapNodeAction insertingHeapNodeAction, string[] parameters, EventContextArgs advancedDetails);
    /// <summary>
    /// Forwards to the kind-level BeforeChange event. The kind object is fetched from Structure on
    /// each add and remove, not cached, and the cast throws if that member is not a
    /// WritableNodeSet.Kind.
    /// </summary>
    public event EventDelegate BeforeChange {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).BeforeChange+=new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).BeforeChange-=new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventDelegate BeforeDelete {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).BeforeDelete+=new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).BeforeDelete-=new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    /// <summary>
    /// A property-level event, raised for changes to ContributorNode rather than to the whole kind.
    /// The handler still receives the reported node wrapped as an InsertingHeapNodeAction.
    /// </summary>
    public event EventDelegate BeforeUpdateContributorNode {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.InsertingHeapNodeAction__ContributorNode).BeforeChange+=new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.InsertingHeapNodeAction__ContributorNode).BeforeChange-=new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    #endregion Before change

    #region After change
    /// <summary>
    /// After-phase kind events bind Perform to AfterNodeActionDelegate instead of
    /// BeforeNodeActionDelegate, while the handler signature that callers see stays the same.
    /// </summary>
    public event EventDelegate AfterChange {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).AfterChange+=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).AfterChange-=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventDelegate AfterInsert {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).AfterInsert+=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).AfterInsert-=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventDelegate AfterDelete {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).AfterDelete+=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).AfterDelete-=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    /// <summary>
    /// After-phase updates of the property are forwarded to the Property's OnChange event, which
    /// plays the role that AfterChange plays for the kind.
    /// </summary>
    public event EventDelegate AfterUpdateContributorNode {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.InsertingHeapNodeAction__ContributorNode).OnChange+=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.InsertingHeapNodeAction__ContributorNode).OnChange-=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    #endregion After change

    #region Just after change
    /// <summary>
    /// Just-after events use JustAfterNodeActionDelegate and the JustAfter events of the same kind
    /// object; the convertor and the handler type are the same as in the other two phases.
    /// </summary>
    public event EventDelegate JustAfterChange {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).JustAfterChange+=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).JustAfterChange-=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventDelegate JustAfterInsert {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).JustAfterInsert+=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).JustAfterInsert-=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventDelegate JustAfterDelete {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).JustAfterDelete+=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.InsertingHeapNodeAction).JustAfterDelete-=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    /// <summary>
    /// For the property, the just-after phase maps to the Property's JustAfterChange event, cast
    /// from the same Structure member that the before and after variants use.
    /// </summary>
    public event EventDelegate JustAfterUpdateContributorNode {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.InsertingHeapNodeAction__ContributorNode).JustAfterChange+=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.InsertingHeapNodeAction__ContributorNode).JustAfterChange-=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    #endregion Just after change


  }
}
