/*
 * Exposes the rule set's node-level events for updating tree node actions as events whose handlers
 * receive an UpdatingTreeNodeAction. Each add or remove accessor forwards to the like-named event
 * on typedRuleSet.Structure.UpdatingTreeNodeAction, wrapping the caller's handler in a private
 * convertor struct. When the node set fires, Perform casts the Node to OnlyNode, wraps it with
 * UpdatingTreeNodeAction.New and passes an EventContextArgs built from the raw args and the same
 * rule set. The events cover before change and delete, and after and just-after change, insert and
 * delete.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  public class UpdatingTreeNodeActionGlobal : __TypedRuleSetGlobal {
    /// <summary>
    /// Rule set whose Structure provides the underlying events and which each convertor receives;
    /// it is assigned once by the constructor.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    public UpdatingTreeNodeActionGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// Handler shape for every event in this class: the affected node wrapped as an
    /// UpdatingTreeNodeAction plus the event context.
    /// </summary>
    public delegate void EventDelegate(UpdatingTreeNodeAction updatingTreeNodeAction, EventContextArgs advancedDetails);

    public delegate void EventWithParametersDelegate(UpdatingTreeNodeAction updatingTreeNodeAction, string[] parameters, EventContextArgs advancedDetails);

    /// <summary>
    /// Adapts an EventDelegate to the node-level (Node, NodeSetEventArgs) signature; each add or
    /// remove creates a new instance holding the rule set and handler.
    /// </summary>
    private struct _EventConvertor {

      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// A node that is not an OnlyNode at runtime throws InvalidCastException here before the
      /// handler runs, and a null node reaches UpdatingTreeNodeAction.New as null.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args) {

        function(UpdatingTreeNodeAction.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }

      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
    }

    private struct _EventWithParametersConvertor {

      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      public void Perform(Node updatedNode, NodeSetEventArgs args) {

        function(UpdatingTreeNodeAction.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }

      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
    }

    /// <summary>
    /// Each add wraps the handler in a new convertor and attaches its Perform to the like-named
    /// structure event; remove builds another convertor around the same handler and applies -=.
    /// </summary>
    public event EventDelegate BeforeChange {
      add { typedRuleSet.Structure.UpdatingTreeNodeAction.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.UpdatingTreeNodeAction.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate BeforeDelete {
      add { typedRuleSet.Structure.UpdatingTreeNodeAction.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.UpdatingTreeNodeAction.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate AfterChange {
      add { typedRuleSet.Structure.UpdatingTreeNodeAction.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.UpdatingTreeNodeAction.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Insert is exposed only at the after and just-after stages; BeforeChange and BeforeDelete are
    /// the only before-stage events.
    /// </summary>
    public event EventDelegate AfterInsert {
      add { typedRuleSet.Structure.UpdatingTreeNodeAction.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.UpdatingTreeNodeAction.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate AfterDelete {
      add { typedRuleSet.Structure.UpdatingTreeNodeAction.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.UpdatingTreeNodeAction.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// The just-after events use the structure's JustAfter counterparts through the same convertor.
    /// </summary>
    public event EventDelegate JustAfterChange {
      add { typedRuleSet.Structure.UpdatingTreeNodeAction.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.UpdatingTreeNodeAction.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate JustAfterInsert {
      add { typedRuleSet.Structure.UpdatingTreeNodeAction.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.UpdatingTreeNodeAction.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate JustAfterDelete {
      add { typedRuleSet.Structure.UpdatingTreeNodeAction.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.UpdatingTreeNodeAction.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
  }
}
