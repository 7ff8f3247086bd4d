#pragma warning disable 108

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  /// <summary>
  /// Typed wrapper over the LinkView node events of one TypedRuleSet. Handlers get a LinkView built
  /// from the LinkNode that raised the event. It exposes no field or key events, only element
  /// change, insert and delete.
  /// </summary>
  public class LinkViewGlobal : __TypedRuleSetGlobal {

    private TypedRuleSet typedRuleSet;

    /// <summary>
    /// Handler shape for the typed events. advancedDetails wraps the raw NodeSetEventArgs together
    /// with this rule set.
    /// </summary>
    public delegate void EventDelegate(LinkView linkView, EventContextArgs advancedDetails);
    
    public delegate void EventWithParametersDelegate(LinkView linkView, string[] parameters, EventContextArgs advancedDetails);

    public LinkViewGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }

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
        // LinkView elements are LinkNodes. Any other node type makes this cast throw
        // InvalidCastException.
        function(LinkView.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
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
        // The cast to LinkNode has the same rule as in _EventConvertor.Perform.
        function(LinkView.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Will be triggered when the element LinkView is going to change.
    /// </summary>
    public event EventDelegate BeforeChange {
      // Every LinkView event is hooked on the single Structure.LinkView node, because no field
      // nodes exist for this element.
      add { typedRuleSet.Structure.LinkView.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.LinkView.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when the element LinkView is going to be deleted.
    /// </summary>
    public event EventDelegate BeforeDelete {
      add { typedRuleSet.Structure.LinkView.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.LinkView.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when the element LinkView has changed.
    /// </summary>
    public event EventDelegate AfterChange {
      add { typedRuleSet.Structure.LinkView.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.LinkView.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when the element LinkView has been inserted.
    /// </summary>
    public event EventDelegate AfterInsert {
      add { typedRuleSet.Structure.LinkView.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.LinkView.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered when the element LinkView has been deleted.
    /// </summary>
    public event EventDelegate AfterDelete {
      add { typedRuleSet.Structure.LinkView.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.LinkView.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered just after the element LinkView has changed.
    /// </summary>
    public event EventDelegate JustAfterChange {
      add { typedRuleSet.Structure.LinkView.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.LinkView.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered just after the element LinkView has been inserted.
    /// </summary>
    public event EventDelegate JustAfterInsert {
      add { typedRuleSet.Structure.LinkView.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.LinkView.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Will be triggered just after the element LinkView has been deleted.
    /// </summary>
    public event EventDelegate JustAfterDelete {
      add { typedRuleSet.Structure.LinkView.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.LinkView.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    #endregion    
  }

}
