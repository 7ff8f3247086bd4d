#pragma warning disable 108

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  /// <summary>
  /// Typed wrapper over the ModePrefix node events of one TypedRuleSet. Handlers get a ModePrefix
  /// built from the HeapNode that raised the event. Unlike PlugInGlobal, it keeps no cached
  /// element.
  /// </summary>
  public class ModePrefixGlobal : __TypedRuleSetGlobal {

    private TypedRuleSet typedRuleSet;

    /// <summary>
    /// Handler shape for the typed events. advancedDetails wraps the raw NodeSetEventArgs together
    /// with this rule set.
    /// </summary>
    public delegate void EventDelegate(ModePrefix modePrefix, EventContextArgs advancedDetails);
    
    public delegate void EventWithParametersDelegate(ModePrefix modePrefix, string[] parameters, EventContextArgs advancedDetails);

    public ModePrefixGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }

    #region Event registration using Structure

    /// <summary>
    /// Bridges the untyped Node event to EventDelegate. A new instance is made on each add or
    /// remove.
    /// </summary>
    private struct _EventConvertor {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        // ModePrefix elements are HeapNodes, not TreeNodes. Any other node type makes this cast
        // throw InvalidCastException.
        function(ModePrefix.New(typedRuleSet, (HeapNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Same bridge as _EventConvertor, but it also passes args.Parameters through to the handler.
    /// </summary>
    private struct _EventWithParametersConvertor {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        // The cast to HeapNode has the same rule as in _EventConvertor.Perform.
        function(ModePrefix.New(typedRuleSet, (HeapNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Will be triggered when a ModePrefix element is going to change.
    /// </summary>
    public event EventDelegate BeforeChange {
      add { typedRuleSet.Structure.ModePrefix.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ModePrefix.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when a ModePrefix element is going to be deleted.
    /// </summary>
    public event EventDelegate BeforeDelete {
      add { typedRuleSet.Structure.ModePrefix.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ModePrefix.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when the property Value of a ModePrefix element is going to be changed.
    /// </summary>
    public event EventDelegate BeforeUpdateValue {
      // Value changes are raised by the ModePrefix__Value field node, so this hooks that node and
      // not ModePrefix.
      add { typedRuleSet.Structure.ModePrefix__Value.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ModePrefix__Value.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when a ModePrefix element has changed.
    /// </summary>
    public event EventDelegate AfterChange {
      add { typedRuleSet.Structure.ModePrefix.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ModePrefix.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when a ModePrefix element has been inserted.
    /// </summary>
    public event EventDelegate AfterInsert {
      add { typedRuleSet.Structure.ModePrefix.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ModePrefix.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when a ModePrefix element has been deleted.
    /// </summary>
    public event EventDelegate AfterDelete {
      add { typedRuleSet.Structure.ModePrefix.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ModePrefix.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when the property Value of a ModePrefix element has been changed.
    /// </summary>
    public event EventDelegate AfterUpdateValue {
      // The field-level "after" notification is OnChange on the Value field node.
      add { typedRuleSet.Structure.ModePrefix__Value.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ModePrefix__Value.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered just after a ModePrefix element has changed.
    /// </summary>
    public event EventDelegate JustAfterChange {
      add { typedRuleSet.Structure.ModePrefix.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ModePrefix.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered just after a ModePrefix element has been inserted.
    /// </summary>
    public event EventDelegate JustAfterInsert {
      add { typedRuleSet.Structure.ModePrefix.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ModePrefix.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered just after a ModePrefix element has been deleted.
    /// </summary>
    public event EventDelegate JustAfterDelete {
      add { typedRuleSet.Structure.ModePrefix.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ModePrefix.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered just after the property Value of a ModePrefix element has been changed.
    /// </summary>
    public event EventDelegate JustAfterUpdateValue {
      // The "just after" notification for Value also comes from the field node, not from the
      // element.
      add { typedRuleSet.Structure.ModePrefix__Value.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ModePrefix__Value.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    #endregion    
  }

}
