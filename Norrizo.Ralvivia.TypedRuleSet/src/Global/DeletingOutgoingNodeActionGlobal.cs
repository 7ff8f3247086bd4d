/*
 * Exposes events on deleting-outgoing-node-action nodes as typed events whose handlers receive a
 * DeletingOutgoingNodeAction and EventContextArgs. Each accessor wraps the handler in an
 * _EventConvertor holding the shared TypedRuleSet and attaches its Perform to an event on
 * typedRuleSet.Structure. Most events come from Structure.DeletingOutgoingNodeAction. The three
 * DeletedNodes events come from the separate Structure.DeletingOutgoingNodeAction__DeletedNodes
 * source. When the node set fires, Perform converts the raw node and arguments before calling the
 * handler.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  public class DeletingOutgoingNodeActionGlobal:__TypedRuleSetGlobal {

    /// <summary>
    /// Rule set shared by all wrappers; a null stored here only fails when an event is first
    /// subscribed to.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    public DeletingOutgoingNodeActionGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// Handler shape: the affected node already wrapped as DeletingOutgoingNodeAction, plus the
    /// arguments wrapped with the rule set.
    /// </summary>
    public delegate void EventDelegate(DeletingOutgoingNodeAction deletingOutgoingNodeAction, EventContextArgs advancedDetails);
    public delegate void EventWithParametersDelegate(DeletingOutgoingNodeAction deletingOutgoingNodeAction, string[] parameters, EventContextArgs advancedDetails);

    /// <summary>
    /// Add and remove each build a wrapper from the handler and rule set; the subscription itself
    /// lives on the node-set event, not in this class.
    /// </summary>
    public event EventDelegate BeforeChange {
      add {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate BeforeDelete {
      add {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    /// <summary>
    /// The DeletedNodes events use the DeletedNodes source's change events: BeforeChange here,
    /// OnChange for AfterUpdateDeletedNodes and JustAfterChange for JustAfterUpdateDeletedNodes.
    /// Their handlers go through the same converter, so the node that source reports must also be a
    /// TreeNode.
    /// </summary>
    public event EventDelegate BeforeUpdateDeletedNodes {
      add {
        typedRuleSet.Structure.DeletingOutgoingNodeAction__DeletedNodes.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DeletingOutgoingNodeAction__DeletedNodes.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterChange {
      add {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterInsert {
      add {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterDelete {
      add {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    /// <summary>
    /// Backed by OnChange, not AfterChange, of the DeletedNodes source.
    /// </summary>
    public event EventDelegate AfterUpdateDeletedNodes {
      add {
        typedRuleSet.Structure.DeletingOutgoingNodeAction__DeletedNodes.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DeletingOutgoingNodeAction__DeletedNodes.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate JustAfterChange {
      add {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate JustAfterInsert {
      add {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate JustAfterDelete {
      add {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DeletingOutgoingNodeAction.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate JustAfterUpdateDeletedNodes {
      add {
        typedRuleSet.Structure.DeletingOutgoingNodeAction__DeletedNodes.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DeletingOutgoingNodeAction__DeletedNodes.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

    /// <summary>
    /// Adapts the node set's (Node, NodeSetEventArgs) callback to EventDelegate and keeps the rule
    /// set for building the typed objects.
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
        // The cast to TreeNode throws InvalidCastException for any other node kind, before the
        // handler is reached.
        function(
        DeletingOutgoingNodeAction.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode)
        , new EventContextArgs(args, typedRuleSet)
        );
      }
    }

    /// <summary>
    /// Same adaptation as _EventConvertor, but it also passes args.Parameters as the handler's
    /// string array.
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
        DeletingOutgoingNodeAction.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode)
        , args.Parameters
        , new EventContextArgs(args, typedRuleSet)
        );
      }
    }

  }
}
