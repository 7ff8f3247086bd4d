/*
 * Turns the untyped change notifications of the node set into typed events whose handlers receive
 * a SystemIncomingEvent wrapper instead of a raw node. Each event accessor wraps the caller's
 * delegate in a small converter struct and attaches the converter's Perform method to one of three
 * sources in typedRuleSet.Structure: the SystemIncomingEvent kind, its Description property, or
 * its Send property. When the node set fires, Perform casts the node to TreeNode, wraps it with
 * SystemIncomingEvent.New and packs the raw args into an EventContextArgs before calling the
 * handler. Two lazily cached properties fetch fixed entries by key through the same typedRuleSet.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  public class SystemIncomingEventGlobal: __TypedRuleSetGlobal {
    /// <summary>
    /// Handler shape for every event here except the Send ones; advancedDetails is a new
    /// EventContextArgs built from the raw node-set args and typedRuleSet for each firing.
    /// </summary>
    public delegate void EventDelegate(SystemIncomingEvent systemIncomingEvent, EventContextArgs advancedDetails);
    /// <summary>
    /// Same as EventDelegate but also receives args.Parameters unchanged; only the
    /// BeforeUpdateSend, AfterUpdateSend and JustAfterUpdateSend events use it.
    /// </summary>
    public delegate void EventWithParametersDelegate(SystemIncomingEvent systemIncomingEvent, string[] parameters, EventContextArgs advancedDetails);
    
    /// <summary>
    /// Set once by the constructor and read by every accessor and converter; nothing checks it for
    /// null, so a null here shows up as a NullReferenceException on the first property get or event
    /// subscription.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    /// <summary>
    /// Cache for SystemStart; stays null until the first get.
    /// </summary>
    private SystemIncomingEvent _SystemStart;
    public SystemIncomingEvent SystemStart {
      get {
        // The lookup by key runs only while the cache is null, so later gets return the same
        // object; if the lookup itself yields null, every get repeats it.
        if (_SystemStart == null) {
          _SystemStart = typedRuleSet.SystemIncomingEvent("SystemStart");
        }
        return _SystemStart;
      }
    }
    /// <summary>
    /// Cache for SystemShutdown, filled the same way as _SystemStart.
    /// </summary>
    private SystemIncomingEvent _SystemShutdown;
    public SystemIncomingEvent SystemShutdown {
      get {
        if (_SystemShutdown == null) {
          _SystemShutdown = typedRuleSet.SystemIncomingEvent("SystemShutdown");
        }
        return _SystemShutdown;
      }
    }
    public SystemIncomingEventGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet = typedRuleSet;
    }
    /// <summary>
    /// Subscribing does not store the handler here: it goes straight onto the kind's BeforeChange
    /// through a fresh _EventConvertor, so the handler list lives in the node set.
    /// </summary>
    public event EventDelegate BeforeChange {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      // Removal builds a new converter holding the same typedRuleSet and handler rather than
      // reusing the one made on add, so detaching relies on the node set matching this new
      // delegate against the stored one.
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// Binds a typed handler to typedRuleSet so that its Perform method fits the node set's (Node,
    /// NodeSetEventArgs) delegate signature; the one Perform method is used for Before, After and
    /// JustAfter delegates alike.
    /// </summary>
    private struct _EventConvertor {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
        // The cast throws InvalidCastException if the fired node is not a TreeNode, before the
        // handler runs; a new wrapper and a new EventContextArgs are made on every call.
        function.Invoke(SystemIncomingEvent.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }
    /// <summary>
    /// Same role as _EventConvertor, for handlers that also need the event parameters.
    /// </summary>
    private struct _EventWithParametersConvertor {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
        // args.Parameters is forwarded as it is, with no copy or null check, so the handler sees
        // whatever array the node set supplied.
        function.Invoke(SystemIncomingEvent.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
    /// <summary>
    /// Fires through the kind's BeforeDelete, using the same converter as BeforeChange.
    /// </summary>
    public event EventDelegate BeforeDelete {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// Name changes are the kind's key-change events, reached on Structure.SystemIncomingEvent
    /// directly without the Kind cast used by the change, insert and delete events.
    /// </summary>
    public event EventDelegate BeforeUpdateName {
      add {
        typedRuleSet.Structure.SystemIncomingEvent.BeforeKeyChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SystemIncomingEvent.BeforeKeyChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// Hooks the Description property node rather than the kind, so only changes to that property
    /// reach the handler, though it still receives the owning node wrapped as a
    /// SystemIncomingEvent.
    /// </summary>
    public event EventDelegate BeforeUpdateDescription {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SystemIncomingEvent__Description).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SystemIncomingEvent__Description).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// Hooks the Send property and uses _EventWithParametersConvertor, so the handler also gets
    /// args.Parameters.
    /// </summary>
    public event EventWithParametersDelegate BeforeUpdateSend {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SystemIncomingEvent__Send).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SystemIncomingEvent__Send).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// From here on the same sources are wired to AfterNodeActionDelegate; on the property nodes
    /// the matching source is OnChange rather than AfterChange.
    /// </summary>
    public event EventDelegate AfterChange {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterInsert {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterDelete {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// The After counterpart for names is OnKeyChange on the kind.
    /// </summary>
    public event EventDelegate AfterUpdateName {
      add {
        typedRuleSet.Structure.SystemIncomingEvent.OnKeyChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SystemIncomingEvent.OnKeyChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterUpdateDescription {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SystemIncomingEvent__Description).OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SystemIncomingEvent__Description).OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventWithParametersDelegate AfterUpdateSend {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SystemIncomingEvent__Send).OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SystemIncomingEvent__Send).OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// JustAfter events use JustAfterNodeActionDelegate; Perform fits it as it fits the other two
    /// delegate types.
    /// </summary>
    public event EventDelegate JustAfterChange {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterInsert {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterDelete {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.SystemIncomingEvent).JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// The JustAfter counterpart for names is JustAfterKeyChange on the kind.
    /// </summary>
    public event EventDelegate JustAfterUpdateName {
      add {
        typedRuleSet.Structure.SystemIncomingEvent.JustAfterKeyChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SystemIncomingEvent.JustAfterKeyChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterUpdateDescription {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SystemIncomingEvent__Description).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SystemIncomingEvent__Description).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// Send again uses the parameter-forwarding converter, now attached to the property's
    /// JustAfterChange.
    /// </summary>
    public event EventWithParametersDelegate JustAfterUpdateSend {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SystemIncomingEvent__Send).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.SystemIncomingEvent__Send).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform);
      }
    }
  }
}
