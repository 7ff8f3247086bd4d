/*
 * Exposes the rule set's typed-edge node events as events whose handlers receive a TypedEdge
 * instead of a raw node. Each add or remove accessor forwards to the event of the same name on
 * typedRuleSet.Structure.TypedEdge, wrapping the caller's handler in a private convertor struct.
 * When a node-level event fires, Perform casts the Node to OnlyNode, builds the typed edge through
 * _InterfaceManager.TypedEdgeNew and passes it together with an EventContextArgs created from the
 * raw args and the same rule set. The events cover before change and delete, and after and
 * just-after change, insert and delete.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  public class TypedEdgeGlobal : __TypedRuleSetGlobal {

    #region fields
    /// <summary>
    /// Rule set that supplies Structure.TypedEdge for every subscription and that is handed to each
    /// convertor; it is assigned once by the constructor.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    #endregion fields

    #region delegates

    /// <summary>
    /// Handler shape for every event in this class: the affected node as a TypedEdge plus context
    /// built from the node set's event args.
    /// </summary>
    public delegate void EventDelegate(TypedEdge typedEdge, EventContextArgs advancedDetails);

    public delegate void EventWithParametersDelegate(TypedEdge typedEdge, string[] parameters, EventContextArgs advancedDetails);
    #endregion delegates

    #region _EventConvertor and _EventWithParametersConvertor
    /// <summary>
    /// Adapts an EventDelegate to the (Node, NodeSetEventArgs) node-level signature; each add or
    /// remove creates a new instance holding the rule set and handler.
    /// </summary>
    private struct _EventConvertor {

      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// The node must be an OnlyNode at runtime or the cast throws InvalidCastException, and the
      /// typed wrapper comes from _InterfaceManager.TypedEdgeNew rather than a New method on
      /// TypedEdge.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args) {

        function(_InterfaceManager.TypedEdgeNew(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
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

        function(_InterfaceManager.TypedEdgeNew(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }

      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
    }
    #endregion _EventConvertor and _EventWithParametersConvertor

    #region functions
    /// <summary>
    /// Only stores the rule set; handlers attach to Structure.TypedEdge lazily, when a caller adds
    /// to an event.
    /// </summary>
    public TypedEdgeGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet = typedRuleSet;
    }
    #endregion functions

    #region events
    /// <summary>
    /// Each add wraps the handler in a new convertor and attaches its Perform to the like-named
    /// TypedEdge event; remove builds another convertor around the same handler and applies -=.
    /// </summary>
    public event EventDelegate BeforeChange {
      add { typedRuleSet.Structure.TypedEdge.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TypedEdge.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate BeforeDelete {
      add { typedRuleSet.Structure.TypedEdge.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TypedEdge.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate AfterChange {
      add { typedRuleSet.Structure.TypedEdge.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TypedEdge.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Insert events exist only for the after and just-after stages; BeforeChange and BeforeDelete
    /// are the only before-stage events.
    /// </summary>
    public event EventDelegate AfterInsert {
      add { typedRuleSet.Structure.TypedEdge.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TypedEdge.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate AfterDelete {
      add { typedRuleSet.Structure.TypedEdge.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TypedEdge.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// The just-after events use the structure's JustAfter counterparts through the same convertor.
    /// </summary>
    public event EventDelegate JustAfterChange {
      add { typedRuleSet.Structure.TypedEdge.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TypedEdge.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate JustAfterInsert {
      add { typedRuleSet.Structure.TypedEdge.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TypedEdge.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate JustAfterDelete {
      add { typedRuleSet.Structure.TypedEdge.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TypedEdge.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    #endregion events
  }
}
