/*
 * Exposes the eight insert, change and delete events of forward-only edge nodes as typed events
 * whose handlers receive a ForwardOnlyEdge and EventContextArgs. Each accessor wraps the handler
 * in an _EventConvertor carrying the shared TypedRuleSet and attaches its Perform to the
 * same-named event on typedRuleSet.Structure.ForwardOnlyEdge. When the node set fires, Perform
 * casts the raw node to OnlyNode rather than TreeNode and builds the typed arguments.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  public class ForwardOnlyEdgeGlobal:__TypedRuleSetGlobal {

    /// <summary>
    /// Rule set used by every wrapper; it is stored unchecked, so a null only fails at the first
    /// subscription.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    public ForwardOnlyEdgeGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// Handler shape: the edge as a ForwardOnlyEdge plus the arguments wrapped with the rule set.
    /// </summary>
    public delegate void EventDelegate(ForwardOnlyEdge forwardOnlyEdge, EventContextArgs advancedDetails);
    public delegate void EventWithParametersDelegate(ForwardOnlyEdge forwardOnlyEdge, string[] parameters, EventContextArgs advancedDetails);

    /// <summary>
    /// Add and remove each build a new wrapper around the handler and forward it to the node-set
    /// event; no handler list is kept here.
    /// </summary>
    public event EventDelegate BeforeChange {
      add {
        typedRuleSet.Structure.ForwardOnlyEdge.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.ForwardOnlyEdge.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate BeforeDelete {
      add {
        typedRuleSet.Structure.ForwardOnlyEdge.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.ForwardOnlyEdge.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterChange {
      add {
        typedRuleSet.Structure.ForwardOnlyEdge.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.ForwardOnlyEdge.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterInsert {
      add {
        typedRuleSet.Structure.ForwardOnlyEdge.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.ForwardOnlyEdge.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterDelete {
      add {
        typedRuleSet.Structure.ForwardOnlyEdge.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.ForwardOnlyEdge.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate JustAfterChange {
      add {
        typedRuleSet.Structure.ForwardOnlyEdge.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.ForwardOnlyEdge.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate JustAfterInsert {
      add {
        typedRuleSet.Structure.ForwardOnlyEdge.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.ForwardOnlyEdge.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate JustAfterDelete {
      add {
        typedRuleSet.Structure.ForwardOnlyEdge.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.ForwardOnlyEdge.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

    /// <summary>
    /// Adapts the node set's (Node, NodeSetEventArgs) callback to EventDelegate for edges.
    /// </summary>
    private struct _EventConvertor {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(
      Norrizo.Ralvivia.WritableNodeSet.Node updatedNode
      , Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args
      ) {
        // The node must be an OnlyNode; any other kind throws InvalidCastException before the
        // handler runs.
        function(
        ForwardOnlyEdge.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)updatedNode)
        , new EventContextArgs(args, typedRuleSet)
        );
      }
    }

    /// <summary>
    /// Same as _EventConvertor, but it also forwards args.Parameters as the handler's string array.
    /// </summary>
    private struct _EventWithParametersConvertor {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(
      Norrizo.Ralvivia.WritableNodeSet.Node updatedNode
      , Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args
      ) {
        function(
        ForwardOnlyEdge.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)updatedNode)
        , args.Parameters
        , new EventContextArgs(args, typedRuleSet)
        );
      }
    }

  }
}
