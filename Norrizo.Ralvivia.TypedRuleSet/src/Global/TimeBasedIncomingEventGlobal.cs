/*
 * Exposes the node-level events for time-based incoming events as events whose handlers get typed
 * objects instead of raw nodes. Each public event's add and remove accessors forward to a matching
 * event on typedRuleSet.Structure, wrapping the caller's handler in a private convertor struct
 * whose Perform method fits the node-level (Node, NodeSetEventArgs) handler shape. When the node
 * set raises an event, Perform casts the raw Node to TreeNode, wraps it with
 * TimeBasedIncomingEvent.New and builds an EventContextArgs from the raw args and the same rule
 * set before calling the handler. Name, description and send updates route to key-change events or
 * to the separate __Description and __Send structures.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  public class TimeBasedIncomingEventGlobal : __TypedRuleSetGlobal {

    #region fields
    /// <summary>
    /// Rule set whose Structure supplies every underlying node-level event and which each convertor
    /// receives, so the wrappers and context args are built against it; it is set once in the
    /// constructor, and a null value would only fail when a handler is added or removed.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    #endregion fields

    #region delegates

    /// <summary>
    /// Handler shape for all events except the Send updates: the affected node already wrapped as a
    /// TimeBasedIncomingEvent, plus context built from the node set's event args.
    /// </summary>
    public delegate void EventDelegate(TimeBasedIncomingEvent timeBasedIncomingEvent, EventContextArgs advancedDetails);

    /// <summary>
    /// Handler shape used only by BeforeUpdateSend, AfterUpdateSend and JustAfterUpdateSend, which
    /// also receive the Parameters array from the node set's event args, passed through unchanged.
    /// </summary>
    public delegate void EventWithParametersDelegate(TimeBasedIncomingEvent timeBasedIncomingEvent, string[] parameters, EventContextArgs advancedDetails);
    #endregion delegates

    #region _EventConvertor and _EventWithParametersConvertor
    /// <summary>
    /// Adapts an EventDelegate to the node-level handler signature; each subscription binds Perform
    /// on a new instance that carries the rule set and the caller's handler.
    /// </summary>
    private struct _EventConvertor {

      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// The cast to TreeNode means a node of any other runtime type throws InvalidCastException
      /// before the handler runs, while a null node passes the cast and reaches
      /// TimeBasedIncomingEvent.New as null.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args) {

        function(TimeBasedIncomingEvent.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }

      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
    }

    /// <summary>
    /// Same adaptation as _EventConvertor, but the handler also gets args.Parameters as its middle
    /// argument.
    /// </summary>
    private struct _EventWithParametersConvertor {

      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// Parameters is read from the raw args at the moment the event fires, so the handler sees
      /// whatever array the node set attached to that particular event.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args) {

        function(TimeBasedIncomingEvent.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }

      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
    }
    #endregion _EventConvertor and _EventWithParametersConvertor

    #region functions
    /// <summary>
    /// Only stores the rule set; nothing is attached to the node set until a caller adds a handler
    /// to one of the events below.
    /// </summary>
    public TimeBasedIncomingEventGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet = typedRuleSet;
    }
    #endregion functions

    #region events
    /// <summary>
    /// Each add wraps the caller's handler in a new convertor and attaches its Perform to the
    /// structure-level event of the same name; remove builds another convertor around the same
    /// handler and applies -= to that same structure-level event.
    /// </summary>
    public event EventDelegate BeforeChange {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate BeforeDelete {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Name updates map to key-change events on the main structure: BeforeUpdateName uses
    /// BeforeKeyChange, AfterUpdateName uses OnKeyChange and JustAfterUpdateName uses
    /// JustAfterKeyChange.
    /// </summary>
    public event EventDelegate BeforeUpdateName {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Description updates attach to the TimeBasedIncomingEvent__Description structure, not to the
    /// main TimeBasedIncomingEvent structure.
    /// </summary>
    public event EventDelegate BeforeUpdateDescription {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent__Description.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent__Description.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// Send updates use the parameter-carrying convertor and the TimeBasedIncomingEvent__Send
    /// structure, so these handlers also receive args.Parameters.
    /// </summary>
    public event EventWithParametersDelegate BeforeUpdateSend {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent__Send.BeforeChange += new _EventWithParametersConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent__Send.BeforeChange -= new _EventWithParametersConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate AfterChange {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate AfterInsert {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate AfterDelete {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate AfterUpdateName {
      // The after-stage name event is OnKeyChange on the main structure.
      add { typedRuleSet.Structure.TimeBasedIncomingEvent.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate AfterUpdateDescription {
      // The after-stage description event is OnChange on the description structure, just as
      // AfterUpdateName uses OnKeyChange.
      add { typedRuleSet.Structure.TimeBasedIncomingEvent__Description.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent__Description.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventWithParametersDelegate AfterUpdateSend {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent__Send.OnChange += new _EventWithParametersConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent__Send.OnChange -= new _EventWithParametersConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// The JustAfter events attach to the structure's JustAfter counterparts and go through the
    /// same convertor.
    /// </summary>
    public event EventDelegate JustAfterChange {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate JustAfterInsert {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate JustAfterDelete {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate JustAfterUpdateName {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    public event EventDelegate JustAfterUpdateDescription {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent__Description.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent__Description.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }

    /// <summary>
    /// The just-after Send event keeps the Parameters pass-through, the same as BeforeUpdateSend
    /// and AfterUpdateSend.
    /// </summary>
    public event EventWithParametersDelegate JustAfterUpdateSend {
      add { typedRuleSet.Structure.TimeBasedIncomingEvent__Send.JustAfterChange += new _EventWithParametersConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.TimeBasedIncomingEvent__Send.JustAfterChange -= new _EventWithParametersConvertor(typedRuleSet, value).Perform; }
    }
    #endregion events
  }
}
