#pragma warning disable 108

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  /// <summary>
  /// Typed wrapper over the PlugIn node events of one TypedRuleSet. Each public event forwards its
  /// handler to the matching untyped event on typedRuleSet.Structure, so handlers get a PlugIn
  /// instead of a raw Node.
  /// </summary>
  public class PlugInGlobal : __TypedRuleSetGlobal {

    /// <summary>
    /// Set once by the constructor. Every subscription and the cached lookup go through this rule
    /// set.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    /// <summary>
    /// Handler shape for the typed events. advancedDetails wraps the raw NodeSetEventArgs together
    /// with this rule set.
    /// </summary>
    public delegate void EventDelegate(PlugIn plugIn, EventContextArgs advancedDetails);
    
    /// <summary>
    /// Same as EventDelegate, plus the Parameters array taken from the raw event arguments.
    /// </summary>
    public delegate void EventWithParametersDelegate(PlugIn plugIn, string[] parameters, EventContextArgs advancedDetails);

    public PlugInGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }

    // Local cache of unique PlugIn element

      private PlugIn _TreeViewAndGrid;
      /// <summary>
      /// Looks up the PlugIn keyed "TreeViewAndGrid" on first read and reuses it after that. The
      /// lookup is repeated on any read that still finds the field null, so a lookup that keeps
      /// returning null is retried on every read.
      /// </summary>
      public PlugIn TreeViewAndGrid { get {
        // The cast makes the null test use the comparison defined for __TypedRuleSetObject instead
        // of any defined on PlugIn.
        if ((__TypedRuleSetObject)_TreeViewAndGrid == null) {
          _TreeViewAndGrid = typedRuleSet.PlugIn("TreeViewAndGrid");
        }
        return _TreeViewAndGrid;
      } }

    #region Event registration using Structure

    /// <summary>
    /// Carries the rule set and the typed handler so the untyped Node event can be bridged to
    /// EventDelegate. Each add creates a fresh instance.
    /// </summary>
    private struct _EventConvertor {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      /// <summary>
      /// Builds a new PlugIn wrapper and a new EventContextArgs on every notification. The cast
      /// throws InvalidCastException if the structure raises this event for a node that is not a
      /// TreeNode.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        function(PlugIn.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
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
        // The cast to TreeNode has the same rule as in _EventConvertor.Perform.
        function(PlugIn.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Will be triggered when a PlugIn element is going to change.
    /// </summary>
    public event EventDelegate BeforeChange {
      // Subscribes through a new converter whose Perform is bound to its own copy of the rule set
      // and handler.
      add { typedRuleSet.Structure.PlugIn.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.PlugIn.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when a PlugIn element is going to be deleted.
    /// </summary>
    public event EventDelegate BeforeDelete {
      add { typedRuleSet.Structure.PlugIn.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.PlugIn.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when the key of the PlugIn element is going to be changed.
    /// </summary>
    public event EventDelegate BeforeUpdateCode {
      // The typed name says "Code", but the event it hooks is the structure's key-change event.
      add { typedRuleSet.Structure.PlugIn.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.PlugIn.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when the property Description of a PlugIn element is going to be changed.
    /// </summary>
    public event EventDelegate BeforeUpdateDescription {
      // Description changes come from the separate PlugIn__Description field node, not from the
      // PlugIn node itself.
      add { typedRuleSet.Structure.PlugIn__Description.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.PlugIn__Description.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when a PlugIn element has changed.
    /// </summary>
    public event EventDelegate AfterChange {
      add { typedRuleSet.Structure.PlugIn.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.PlugIn.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when a PlugIn element has been inserted.
    /// </summary>
    public event EventDelegate AfterInsert {
      add { typedRuleSet.Structure.PlugIn.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.PlugIn.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when a PlugIn element has been deleted.
    /// </summary>
    public event EventDelegate AfterDelete {
      add { typedRuleSet.Structure.PlugIn.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.PlugIn.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when the key of the PlugIn element has been changed.
    /// </summary>
    public event EventDelegate AfterUpdateCode {
      // The after-key-change notification is the structure's OnKeyChange event.
      add { typedRuleSet.Structure.PlugIn.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.PlugIn.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when the property Description of a PlugIn element has been changed.
    /// </summary>
    public event EventDelegate AfterUpdateDescription {
      // Field-level "after" notifications use OnChange, whereas element-level ones use
      // AfterChange.
      add { typedRuleSet.Structure.PlugIn__Description.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.PlugIn__Description.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered just after a PlugIn element has changed.
    /// </summary>
    public event EventDelegate JustAfterChange {
      add { typedRuleSet.Structure.PlugIn.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.PlugIn.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered just after a PlugIn element has been inserted.
    /// </summary>
    public event EventDelegate JustAfterInsert {
      add { typedRuleSet.Structure.PlugIn.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.PlugIn.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered just after a PlugIn element has been deleted.
    /// </summary>
    public event EventDelegate JustAfterDelete {
      add { typedRuleSet.Structure.PlugIn.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.PlugIn.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered just after the key of the PlugIn element has been changed.
    /// </summary>
    public event EventDelegate JustAfterUpdateCode {
      add { typedRuleSet.Structure.PlugIn.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.PlugIn.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered just after the property Description of a PlugIn element has been changed.
    /// </summary>
    public event EventDelegate JustAfterUpdateDescription {
      add { typedRuleSet.Structure.PlugIn__Description.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.PlugIn__Description.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    #endregion    
  }

}
