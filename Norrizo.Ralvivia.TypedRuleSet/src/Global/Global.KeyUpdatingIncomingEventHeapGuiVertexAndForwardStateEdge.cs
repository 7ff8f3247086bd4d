/*
 * Turns the untyped node-set events of three kinds in a TypedRuleSet's Structure into events whose
 * handlers receive typed wrappers. Each class keeps the TypedRuleSet it was built with. On every
 * add or remove it reads the matching member of typedRuleSet.Structure, casts it to
 * WritableNodeSet.Kind or WritableNodeSet.Property, and forwards the subscription to an event
 * there. A private struct pairs the TypedRuleSet with the caller's handler; its Perform method has
 * the (Node, NodeSetEventArgs) shape the underlying event expects, builds the typed wrapper and an
 * EventContextArgs, then calls the handler. Raising stays with the underlying Kind or Property,
 * since these events have explicit accessors and no backing handler list.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using St=Norrizo.Ralvivia.TypedRuleSet;
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  /// <summary>
  /// Typed event surface for the Structure.KeyUpdatingIncomingEvent kind; nodes reaching its
  /// handlers are cast to OnlyNode before wrapping.
  /// </summary>
  public class KeyUpdatingIncomingEventGlobal : __TypedRuleSetGlobal {
    /// <summary>
    /// Set once by the constructor. It is used to find the Kind on every add or remove and to build
    /// each wrapper and EventContextArgs. Structure is read at subscribe time, not at construction,
    /// so a subscription goes to whatever object Structure.KeyUpdatingIncomingEvent holds at that
    /// moment.
    /// </summary>
    TypedRuleSet typedRuleSet;
    public KeyUpdatingIncomingEventGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet=typedRuleSet;
    }

    /// <summary>
    /// Handler shape for every event of this class: the affected node as a KeyUpdatingIncomingEvent
    /// wrapper, plus an EventContextArgs built from the raw NodeSetEventArgs and the TypedRuleSet.
    /// </summary>
    public delegate void EventDelegate(St.KeyUpdatingIncomingEvent keyUpdatingIncomingEvent, EventContextArgs advancedDetails);
    /// <summary>
    /// Handler shape that also receives the string parameters carried on NodeSetEventArgs, passed
    /// through as the same array reference taken from args.Parameters.
    /// </summary>
    public delegate void EventWithParametersDelegate(St.KeyUpdatingIncomingEvent keyUpdatingIncomingEvent, string[] parameters, EventContextArgs advancedDetails);

    /// <summary>
    /// Adapter from the underlying (Node, NodeSetEventArgs) callback to EventDelegate. Because it
    /// is a struct, binding new _EventConvertor(...).Perform into a delegate boxes it, so every add
    /// creates its own target object holding the TypedRuleSet and the handler.
    /// </summary>
    struct _EventConvertor {
      TypedRuleSet typedRuleSet;
      EventDelegate function;
      /// <summary>
      /// Stores both values unchecked; a null handler is only noticed when Perform invokes it.
      /// </summary>
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet=typedRuleSet;
        this.function=function;
      }
      /// <summary>
      /// Called by the Kind when it raises the event. On every call it asks
      /// KeyUpdatingIncomingEvent.New for a wrapper and constructs a new EventContextArgs, then
      /// invokes the handler synchronously.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        // The cast to OnlyNode throws InvalidCastException if the Kind raises with a Node of
        // another type. That exception propagates out of Perform before the handler runs.
        function( St.KeyUpdatingIncomingEvent.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet)  );
      }
    }
    /// <summary>
    /// Same adaptation as _EventConvertor, but it also hands the handler args.Parameters between
    /// the wrapper and the EventContextArgs.
    /// </summary>
    struct _EventWithParametersConvertor {
      TypedRuleSet typedRuleSet;
      EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet=typedRuleSet;
        this.function=function;
      }
      /// <summary>
      /// Same OnlyNode cast as above, so a Node of another type fails the same way before the
      /// handler sees the parameters.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        function( St.KeyUpdatingIncomingEvent.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)  );
      }
    }
    
    /// <summary>
    /// Forwards to the Kind's BeforeChange. The other Kind-backed events below follow the same
    /// pattern and differ only in which event of the Kind they target.
    /// </summary>
    public event EventDelegate BeforeChange {
      // The Structure member is cast to WritableNodeSet.Kind on each add, so any other type stored
      // there makes the subscription itself throw InvalidCastException.
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      // Builds a new _EventConvertor from the same TypedRuleSet and handler and passes its Perform
      // to the Kind's -= operator. The handler reaches the Kind only in wrapped form, never
      // directly.
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    public event EventDelegate BeforeDelete {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    


    public event EventDelegate AfterChange {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    public event EventDelegate AfterInsert {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    public event EventDelegate AfterDelete {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    


    /// <summary>
    /// The JustAfter events are separate events on the Kind from the After ones. This class only
    /// routes subscriptions to them and sets no order between them.
    /// </summary>
    public event EventDelegate JustAfterChange {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    public event EventDelegate JustAfterInsert {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    public event EventDelegate JustAfterDelete {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.KeyUpdatingIncomingEvent).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

  }
}
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  /// <summary>
  /// Same surface for Structure.HeapGuiVertex. It differs from the other two classes in casting
  /// raised nodes to TreeNode rather than OnlyNode.
  /// </summary>
  public class HeapGuiVertexGlobal : __TypedRuleSetGlobal {
    TypedRuleSet typedRuleSet;
    public HeapGuiVertexGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet=typedRuleSet;
    }

    /// <summary>
    /// Handler shape for this class; the node arrives wrapped as a HeapGuiVertex built over a
    /// TreeNode.
    /// </summary>
    public delegate void EventDelegate(St.HeapGuiVertex heapGuiVertex, EventContextArgs advancedDetails);
    public delegate void EventWithParametersDelegate(St.HeapGuiVertex heapGuiVertex, string[] parameters, EventContextArgs advancedDetails);

    /// <summary>
    /// Adapter struct for HeapGuiVertex handlers; it is boxed per subscription exactly as in
    /// KeyUpdatingIncomingEventGlobal.
    /// </summary>
    struct _EventConvertor {
      TypedRuleSet typedRuleSet;
      EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet=typedRuleSet;
        this.function=function;
      }
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        // Cast to TreeNode; a raised Node of another type throws InvalidCastException here, before
        // HeapGuiVertex.New is reached.
        function( St.HeapGuiVertex.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet)  );
      }
    }
    struct _EventWithParametersConvertor {
      TypedRuleSet typedRuleSet;
      EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet=typedRuleSet;
        this.function=function;
      }
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        // Also casts to TreeNode, then forwards args.Parameters unchanged between the wrapper and
        // the EventContextArgs.
        function( St.HeapGuiVertex.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)  );
      }
    }
    
    /// <summary>
    /// The Kind-backed events in this class target Structure.HeapGuiVertex and mirror the eight
    /// events of KeyUpdatingIncomingEventGlobal name for name.
    /// </summary>
    public event EventDelegate BeforeChange {
      // Casts to WritableNodeSet.Kind on each add, so a wrong type in Structure.HeapGuiVertex
      // makes the subscription throw.
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    public event EventDelegate BeforeDelete {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    


    public event EventDelegate AfterChange {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    public event EventDelegate AfterInsert {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    public event EventDelegate AfterDelete {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    


    public event EventDelegate JustAfterChange {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    public event EventDelegate JustAfterInsert {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    public event EventDelegate JustAfterDelete {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.HeapGuiVertex).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

  }
}
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  /// <summary>
  /// Surface for Structure.ForwardStateEdge. Besides the eight Kind events it adds three events
  /// tied to a DataGridShowAutoFilterRow property, stored separately in Structure as
  /// ForwardStateEdge__DataGridShowAutoFilterRow.
  /// </summary>
  public class ForwardStateEdgeGlobal : __TypedRuleSetGlobal {
    TypedRuleSet typedRuleSet;
    public ForwardStateEdgeGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet=typedRuleSet;
    }

    public delegate void EventDelegate(St.ForwardStateEdge forwardStateEdge, EventContextArgs advancedDetails);
    public delegate void EventWithParametersDelegate(St.ForwardStateEdge forwardStateEdge, string[] parameters, EventContextArgs advancedDetails);

    /// <summary>
    /// Adapter struct shared by both the Kind-backed and the Property-backed events of this class,
    /// so property handlers also receive a ForwardStateEdge wrapper.
    /// </summary>
    struct _EventConvertor {
      TypedRuleSet typedRuleSet;
      EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet=typedRuleSet;
        this.function=function;
      }
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        // Whether the event comes from the Kind or from the Property, the raised Node is cast to
        // OnlyNode, and another type throws InvalidCastException.
        function( St.ForwardStateEdge.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet)  );
      }
    }
    struct _EventWithParametersConvertor {
      TypedRuleSet typedRuleSet;
      EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet=typedRuleSet;
        this.function=function;
      }
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        function( St.ForwardStateEdge.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)  );
      }
    }
    
    /// <summary>
    /// Kind-backed, like the matching events in the other two classes, targeting
    /// Structure.ForwardStateEdge.
    /// </summary>
    public event EventDelegate BeforeChange {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    public event EventDelegate BeforeDelete {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    /// <summary>
    /// Property-backed: subscribes to BeforeChange on the Property object rather than on the Kind,
    /// so it is raised on the Property's own schedule.
    /// </summary>
    public event EventDelegate BeforeUpdateDataGridShowAutoFilterRow {
      // Cast to the fully qualified WritableNodeSet.Property on each add; a different type stored
      // in this Structure member makes the subscription throw.
      add {       ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ForwardStateEdge__DataGridShowAutoFilterRow).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ForwardStateEdge__DataGridShowAutoFilterRow).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    


    /// <summary>
    /// Back to the Kind: AfterChange here and the property events are independent subscriptions,
    /// and adding one does not add the other.
    /// </summary>
    public event EventDelegate AfterChange {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    public event EventDelegate AfterInsert {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    public event EventDelegate AfterDelete {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    /// <summary>
    /// The naming does not line up one to one: AfterUpdateDataGridShowAutoFilterRow maps to the
    /// Property's OnChange, not to an AfterChange event.
    /// </summary>
    public event EventDelegate AfterUpdateDataGridShowAutoFilterRow {
      // The remove accessor below pairs with OnChange as well, so add and remove always address
      // the same Property event.
      add {       ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ForwardStateEdge__DataGridShowAutoFilterRow).OnChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ForwardStateEdge__DataGridShowAutoFilterRow).OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    


    public event EventDelegate JustAfterChange {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    public event EventDelegate JustAfterInsert {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    /// <summary>
    /// Last of the Kind-backed events for ForwardStateEdge; JustAfterDelete is routed the same way
    /// as in the other two classes.
    /// </summary>
    public event EventDelegate JustAfterDelete {
      add {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((WritableNodeSet.Kind)typedRuleSet.Structure.ForwardStateEdge).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    

    /// <summary>
    /// Maps to the Property's JustAfterChange. Together with BeforeChange and OnChange it gives the
    /// property a Before, After and JustAfter event, matching the Kind-level set.
    /// </summary>
    public event EventDelegate JustAfterUpdateDataGridShowAutoFilterRow {
      // Same cast and same adapter as the two other property events, so a handler's node is again
      // an OnlyNode wrapped as ForwardStateEdge.
      add {       ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ForwardStateEdge__DataGridShowAutoFilterRow).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {       ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ForwardStateEdge__DataGridShowAutoFilterRow).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

  }
}
