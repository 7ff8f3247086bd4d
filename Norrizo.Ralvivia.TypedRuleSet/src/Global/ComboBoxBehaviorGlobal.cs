/*
 * Exposes a typed rule set's combo-box behaviour entries in two ways: as named instances fetched
 * on first use, and as typed events. Each event's add and remove accessors wrap the caller's
 * handler in an _EventConvertor and hook its Perform method onto the matching event of
 * typedRuleSet.Structure. When the node set raises that untyped node event, the handler receives a
 * ComboBoxBehavior built from the raw node, plus an EventContextArgs. The class holds only the
 * rule set passed to the constructor and the three cached behaviour references.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  using nss = Norrizo.Ralvivia.WritableNodeSet;

  public class ComboBoxBehaviorGlobal : __TypedRuleSetGlobal {

    /// <summary>
    /// Set once in the constructor and read by every lookup and event accessor; each convertor also
    /// gets it, so that Perform builds its wrappers against the same rule set.
    /// </summary>
    TypedRuleSet typedRuleSet;
    public ComboBoxBehaviorGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// Backing cache for FillAfterSelect; it stays null until the first get.
    /// </summary>
    ComboBoxBehavior _FillAfterSelect;
    public ComboBoxBehavior FillAfterSelect {
      get {
        // Only a null field triggers the lookup, so if typedRuleSet.ComboBoxBehavior returns null
        // for this name, the lookup runs again on every later access and nothing is cached.
        if (_FillAfterSelect == null) {
          _FillAfterSelect = typedRuleSet.ComboBoxBehavior("FillAfterSelect");
        }
        return _FillAfterSelect;
      }
    }

    /// <summary>
    /// Same lazy pattern as FillAfterSelect, keyed by the name AlwaysFill, with the same
    /// repeat-on-null behaviour.
    /// </summary>
    ComboBoxBehavior _AlwaysFill;
    public ComboBoxBehavior AlwaysFill {
      get {
        if (_AlwaysFill == null) {
          _AlwaysFill = typedRuleSet.ComboBoxBehavior("AlwaysFill");
        }
        return _AlwaysFill;
      }
    }

    /// <summary>
    /// Same lazy pattern again, keyed by ReadOnlyOnSingleValue; the three caches are independent,
    /// so reading one never fills another.
    /// </summary>
    ComboBoxBehavior _ReadOnlyOnSingleValue;
    public ComboBoxBehavior ReadOnlyOnSingleValue {
      get {
        if (_ReadOnlyOnSingleValue == null) {
          _ReadOnlyOnSingleValue = typedRuleSet.ComboBoxBehavior("ReadOnlyOnSingleValue");
        }
        return _ReadOnlyOnSingleValue;
      }
    }

    /// <summary>
    /// Handler shapes typed on ComboBoxBehavior. The new modifier hides same-named delegate types
    /// inherited from __TypedRuleSetGlobal, so code written against the base type resolves to those
    /// and not to these.
    /// </summary>
    new public delegate void EventDelegate(ComboBoxBehavior comboBoxBehavior, EventContextArgs advancedDetails);
    new public delegate void EventWithParametersDelegate(ComboBoxBehavior comboBoxBehavior, string[] parameters, EventContextArgs advancedDetails);

    #region event handlers
    /// <summary>
    /// Each add builds a fresh convertor around value and subscribes its Perform. Each remove
    /// builds another convertor around value and unsubscribes that convertor's Perform.
    /// </summary>
    new public event ComboBoxBehaviorGlobal.EventDelegate BeforeChange {
      add { typedRuleSet.Structure.ComboBoxBehavior.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ComboBoxBehavior.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ComboBoxBehaviorGlobal.EventDelegate BeforeDelete {
      add { typedRuleSet.Structure.ComboBoxBehavior.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ComboBoxBehavior.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// The Code events map onto the key-change events of the ComboBoxBehavior structure
    /// (BeforeKeyChange, OnKeyChange, JustAfterKeyChange), not onto its plain change events.
    /// </summary>
    new public event ComboBoxBehaviorGlobal.EventDelegate BeforeUpdateCode {
      add { typedRuleSet.Structure.ComboBoxBehavior.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ComboBoxBehavior.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// Description events subscribe to a separate structure member, ComboBoxBehavior__Description,
    /// through its BeforeChange, OnChange and JustAfterChange.
    /// </summary>
    new public event ComboBoxBehaviorGlobal.EventDelegate BeforeUpdateDescription {
      add { typedRuleSet.Structure.ComboBoxBehavior__Description.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ComboBoxBehavior__Description.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ComboBoxBehaviorGlobal.EventDelegate AfterChange {
      add { typedRuleSet.Structure.ComboBoxBehavior.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ComboBoxBehavior.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ComboBoxBehaviorGlobal.EventDelegate AfterInsert {
      add { typedRuleSet.Structure.ComboBoxBehavior.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ComboBoxBehavior.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ComboBoxBehaviorGlobal.EventDelegate AfterDelete {
      add { typedRuleSet.Structure.ComboBoxBehavior.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ComboBoxBehavior.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// Fed by OnKeyChange, which pairs with the BeforeKeyChange used by BeforeUpdateCode.
    /// </summary>
    new public event ComboBoxBehaviorGlobal.EventDelegate AfterUpdateCode {
      add { typedRuleSet.Structure.ComboBoxBehavior.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ComboBoxBehavior.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ComboBoxBehaviorGlobal.EventDelegate AfterUpdateDescription {
      add { typedRuleSet.Structure.ComboBoxBehavior__Description.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ComboBoxBehavior__Description.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// The JustAfter events bind to the structure's JustAfter* events, which are distinct members
    /// from the After* events above.
    /// </summary>
    new public event ComboBoxBehaviorGlobal.EventDelegate JustAfterChange {
      add { typedRuleSet.Structure.ComboBoxBehavior.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ComboBoxBehavior.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ComboBoxBehaviorGlobal.EventDelegate JustAfterInsert {
      add { typedRuleSet.Structure.ComboBoxBehavior.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ComboBoxBehavior.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ComboBoxBehaviorGlobal.EventDelegate JustAfterDelete {
      add { typedRuleSet.Structure.ComboBoxBehavior.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ComboBoxBehavior.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ComboBoxBehaviorGlobal.EventDelegate JustAfterUpdateCode {
      add { typedRuleSet.Structure.ComboBoxBehavior.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ComboBoxBehavior.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ComboBoxBehaviorGlobal.EventDelegate JustAfterUpdateDescription {
      add { typedRuleSet.Structure.ComboBoxBehavior__Description.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ComboBoxBehavior__Description.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// Adapter that stores the rule set and the typed handler, so that its Perform method fits the
    /// node set's (Node, NodeSetEventArgs) event signature.
    /// </summary>
    struct _EventConvertor {
      TypedRuleSet typedRuleSet;
      ComboBoxBehaviorGlobal.EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, ComboBoxBehaviorGlobal.EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(nss::Node updatedNode, nss::NodeSetEventArgs args) {
        // The cast to TreeNode throws InvalidCastException if the event delivers any other kind of
        // node. A new ComboBoxBehavior wrapper and a new context object are built for every raised
        // event.
        function(ComboBoxBehavior.New(typedRuleSet,(nss::TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }
    /// <summary>
    /// Variant for handlers that also take the string parameters carried on the event arguments.
    /// </summary>
    struct _EventWithParametersConvertor {
      TypedRuleSet typedRuleSet;
      ComboBoxBehaviorGlobal.EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, ComboBoxBehaviorGlobal.EventWithParametersDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(nss::Node updatedNode, nss::NodeSetEventArgs args) {
        // args.Parameters is passed through unchanged, between the typed behaviour and the
        // context.
        function(ComboBoxBehavior.New(typedRuleSet,(nss::TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
    #endregion
  }
}
