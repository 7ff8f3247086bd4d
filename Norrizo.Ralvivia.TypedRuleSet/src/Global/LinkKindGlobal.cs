/*
 * Exposes typed events for the LinkKind kind and for five of its properties, and lazily builds one
 * internal expression. Each add accessor wraps the caller's handler in a convertor struct and
 * binds the convertor's Perform to the node-set delegate for the phase (before, after or just
 * after). It then attaches that delegate to the Kind or Property object read from
 * typedRuleSet.Structure. When the node set fires, Perform casts the raw node to TreeNode, gets
 * the typed object from _InterfaceManager.KindNew, casts it to LinkKind and calls the handler with
 * an EventContextArgs. Properties whose handlers take parameters use a second convertor that also
 * passes args.Parameters.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  public class LinkKindGlobal:__TypedRuleSetGlobal {
    #region Parameters
    /// <summary>
    /// Shared by the accessors, the convertors and the expression getter, so it must be non-null
    /// with Structure, ExpressionParser and WritableNodeSet available before first use; otherwise
    /// the access throws a NullReferenceException.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    /// <summary>
    /// Backing cache for KeyParentKindsExpression. It stays null until the getter first runs, then
    /// the same instance is returned on every later read.
    /// </summary>
    private NodeListSourceExpression keyParentKindsExpression;
    /// <summary>
    /// Built on first read from the rule set's ExpressionParser, the expression text
    /// sourceLinkKind.KeyParentKinds, and the kinds that WritableNodeSet finds under the names
    /// LinkKind and Kind. Later reads skip the parse and return the cached field.
    /// </summary>
    internal NodeListSourceExpression KeyParentKindsExpression { get { if (keyParentKindsExpression == null) keyParentKindsExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceLinkKind.KeyParentKinds", typedRuleSet.WritableNodeSet.FindKind("LinkKind"), typedRuleSet.WritableNodeSet.FindKind("Kind")); return keyParentKindsExpression; } }
    #endregion Parameters
    #region Properties
    #endregion Properties
    #region Constructor and Destructor
    /// <summary>
    /// Only stores the rule set; the expression is not built and no event is attached until first
    /// use.
    /// </summary>
    public LinkKindGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet = typedRuleSet;
    }
    #endregion Constructor and Destructor

    #region Event function call conversion
    /// <summary>
    /// The convertor for handlers that take no parameters. Each add or remove builds a new instance
    /// holding the rule set and the handler, and binds its Perform to the node-set delegate.
    /// </summary>
    private struct _EventConvertor {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args) {
        // Two casts can throw InvalidCastException. The raw node must be a TreeNode, and the
        // object that KindNew returns for it must be a LinkKind. A new EventContextArgs is built
        // on every call.
        function((LinkKind)_InterfaceManager.KindNew(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }
    /// <summary>
    /// The same adapter as _EventConvertor, for handlers that also take the string parameters
    /// carried by the node-set event.
    /// </summary>
    private struct _EventWithParametersConvertor {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args) {
        // args.Parameters is passed through unchanged, so the handler receives whatever array the
        // event supplies, including null or an empty array.
        function((LinkKind)_InterfaceManager.KindNew(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
    #endregion Event function call conversion

    #region Before change
    /// <summary>
    /// The handler type for events that pass only the changed LinkKind and its context. The
    /// kind-level events and the BreaksOnSuccessfulCombinationChecking events use it.
    /// </summary>
    public delegate void EventDelegate(LinkKind linkKind, EventContextArgs advancedDetails);
    /// <summary>
    /// The handler type for the SmartDefaultNaming, CreateParentGetters, InsertFirstModes and
    /// DeleteModes property events, which also pass the event's parameters.
    /// </summary>
    public delegate void EventWithParametersDelegate(LinkKind linkKind, string[] parameters, EventContextArgs advancedDetails);
    /// <summary>
    /// Forwards to the kind-level BeforeChange event. The kind object is fetched from Structure on
    /// each add and remove, and the cast throws if that member is not a WritableNodeSet.Kind.
    /// </summary>
    public event EventDelegate BeforeChange {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).BeforeChange+=new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).BeforeChange-=new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventDelegate BeforeDelete {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).BeforeDelete+=new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).BeforeDelete-=new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    /// <summary>
    /// BreaksOnSuccessfulCombinationChecking is the one property here whose events use the
    /// parameterless handler and _EventConvertor, in all three phases.
    /// </summary>
    public event EventDelegate BeforeUpdateBreaksOnSuccessfulCombinationChecking {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__BreaksOnSuccessfulCombinationChecking).BeforeChange+=new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__BreaksOnSuccessfulCombinationChecking).BeforeChange-=new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    /// <summary>
    /// For parameterised properties, both the handler type and the convertor change, but the event
    /// is still the Property's BeforeChange, bound through BeforeNodeActionDelegate.
    /// </summary>
    public event EventWithParametersDelegate BeforeUpdateSmartDefaultNaming {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__SmartDefaultNaming).BeforeChange+=new WritableNodeSet.BeforeNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__SmartDefaultNaming).BeforeChange-=new WritableNodeSet.BeforeNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventWithParametersDelegate BeforeUpdateCreateParentGetters {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__CreateParentGetters).BeforeChange+=new WritableNodeSet.BeforeNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__CreateParentGetters).BeforeChange-=new WritableNodeSet.BeforeNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventWithParametersDelegate BeforeUpdateInsertFirstModes {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__InsertFirstModes).BeforeChange+=new WritableNodeSet.BeforeNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__InsertFirstModes).BeforeChange-=new WritableNodeSet.BeforeNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventWithParametersDelegate BeforeUpdateDeleteModes {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__DeleteModes).BeforeChange+=new WritableNodeSet.BeforeNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__DeleteModes).BeforeChange-=new WritableNodeSet.BeforeNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
    }
    #endregion Before change

    #region After change
    /// <summary>
    /// After-phase kind events bind Perform to AfterNodeActionDelegate instead of
    /// BeforeNodeActionDelegate, while the handler signature that callers see is unchanged.
    /// </summary>
    public event EventDelegate AfterChange {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).AfterChange+=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).AfterChange-=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventDelegate AfterInsert {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).AfterInsert+=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).AfterInsert-=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventDelegate AfterDelete {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).AfterDelete+=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).AfterDelete-=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    /// <summary>
    /// After-phase property updates are forwarded to the Property's OnChange event, which plays the
    /// role that AfterChange plays for the kind.
    /// </summary>
    public event EventDelegate AfterUpdateBreaksOnSuccessfulCombinationChecking {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__BreaksOnSuccessfulCombinationChecking).OnChange+=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__BreaksOnSuccessfulCombinationChecking).OnChange-=new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    /// <summary>
    /// Like the other parameterised after events, this goes through _EventWithParametersConvertor
    /// to OnChange, so the handler also receives args.Parameters.
    /// </summary>
    public event EventWithParametersDelegate AfterUpdateSmartDefaultNaming {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__SmartDefaultNaming).OnChange+=new WritableNodeSet.AfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__SmartDefaultNaming).OnChange-=new WritableNodeSet.AfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventWithParametersDelegate AfterUpdateCreateParentGetters {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__CreateParentGetters).OnChange+=new WritableNodeSet.AfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__CreateParentGetters).OnChange-=new WritableNodeSet.AfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventWithParametersDelegate AfterUpdateInsertFirstModes {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__InsertFirstModes).OnChange+=new WritableNodeSet.AfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__InsertFirstModes).OnChange-=new WritableNodeSet.AfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventWithParametersDelegate AfterUpdateDeleteModes {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__DeleteModes).OnChange+=new WritableNodeSet.AfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__DeleteModes).OnChange-=new WritableNodeSet.AfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
    }
    #endregion After change

    #region Just after change
    /// <summary>
    /// Just-after events use JustAfterNodeActionDelegate and the JustAfter events of the same kind
    /// object that the before and after variants read from Structure.
    /// </summary>
    public event EventDelegate JustAfterChange {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).JustAfterChange+=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).JustAfterChange-=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventDelegate JustAfterInsert {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).JustAfterInsert+=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).JustAfterInsert-=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventDelegate JustAfterDelete {
      add { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).JustAfterDelete+=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)this.typedRuleSet.Structure.LinkKind).JustAfterDelete-=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    /// <summary>
    /// Just-after updates of BreaksOnSuccessfulCombinationChecking go to the Property's
    /// JustAfterChange event without parameters, matching its before and after events.
    /// </summary>
    public event EventDelegate JustAfterUpdateBreaksOnSuccessfulCombinationChecking {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__BreaksOnSuccessfulCombinationChecking).JustAfterChange+=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__BreaksOnSuccessfulCombinationChecking).JustAfterChange-=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventWithParametersDelegate JustAfterUpdateSmartDefaultNaming {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__SmartDefaultNaming).JustAfterChange+=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__SmartDefaultNaming).JustAfterChange-=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventWithParametersDelegate JustAfterUpdateCreateParentGetters {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__CreateParentGetters).JustAfterChange+=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__CreateParentGetters).JustAfterChange-=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
    }
    public event EventWithParametersDelegate JustAfterUpdateInsertFirstModes {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__InsertFirstModes).JustAfterChange+=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__InsertFirstModes).JustAfterChange-=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
    }
    /// <summary>
    /// As with the other three parameterised properties, DeleteModes routes its just-after phase to
    /// the Property's JustAfterChange event through the parameter-passing convertor.
    /// </summary>
    public event EventWithParametersDelegate JustAfterUpdateDeleteModes {
      add { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__DeleteModes).JustAfterChange+=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Property)this.typedRuleSet.Structure.LinkKind__DeleteModes).JustAfterChange-=new WritableNodeSet.JustAfterNodeActionDelegate(new _EventWithParametersConvertor(this.typedRuleSet, value).Perform); }
    }
    #endregion Just after change


  }
}
