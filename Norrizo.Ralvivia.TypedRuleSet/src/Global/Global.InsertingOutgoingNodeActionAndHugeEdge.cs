/*
 * Adapts untyped node-set events into typed callbacks for two kinds, InsertingOutgoingNodeAction
 * and HugeEdge, so subscribers receive wrapper objects instead of raw nodes. Each event accessor
 * resolves the kind or property descriptor from the rule set's Structure and casts it to
 * WritableNodeSet.Kind or WritableNodeSet.Property. It then hooks that descriptor's matching event
 * with a delegate bound to a small convertor struct. When the node set fires, the convertor wraps
 * the raw node through the kind's New factory and builds an EventContextArgs from the same rule
 * set before calling the subscriber. The rule set passed to the constructor is the only state
 * shared across all of this.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
#region Kind InsertingOutgoingNodeAction
/// <summary>
/// Exposes typed lifecycle events for InsertingOutgoingNodeAction nodes, covering changes to the
/// kind itself and to its ReferenceNodes, ReferenceValues and ConvertsToUpdatingIfNodeAlreadyExists
/// properties. There is no BeforeInsert event here, only BeforeChange and BeforeDelete on the
/// before side.
/// </summary>
public class InsertingOutgoingNodeActionGlobal: __TypedRuleSetGlobal {

  /// <summary>
  /// Used twice: to look up the Structure descriptors when subscribing, and to build typed wrappers
  /// and context args when an event fires.
  /// </summary>
  TypedRuleSet typedRuleSet;

  /// <summary>
  /// Stores the rule set without reading it, so Structure is first touched on the first
  /// subscription.
  /// </summary>
  public InsertingOutgoingNodeActionGlobal(TypedRuleSet typedRuleSet) {
    this.typedRuleSet = typedRuleSet;
  }

  /// <summary>
  /// Typed handler shape that every event in this class uses: the wrapped node plus a context
  /// object built from the raw event args and the rule set.
  /// </summary>
  public delegate void EventDelegate(InsertingOutgoingNodeAction insertingOutgoingNodeAction, EventContextArgs advancedDetails);
  /// <summary>
  /// Same as EventDelegate but also takes the raw event's Parameters array, which
  /// _EventWithParametersConvertor passes through unchanged.
  /// </summary>
  public delegate void EventWithParametersDelegate(InsertingOutgoingNodeAction insertingOutgoingNodeAction, string[] parameters, EventContextArgs advancedDetails);

  /// <summary>
  /// Holds the subscriber and the rule set so that Perform can match the untyped node-set delegate
  /// signature. The struct is boxed whenever its Perform method is bound into a delegate.
  /// </summary>
  struct _EventConvertor {

    TypedRuleSet typedRuleSet;
    EventDelegate function;

    public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
      this.typedRuleSet = typedRuleSet;
      this.function = function;
    }

    /// <summary>
    /// The signature (Node, NodeSetEventArgs) lets this one method back the Before, After and
    /// JustAfter delegate types alike. The cast to TreeNode throws InvalidCastException if the
    /// fired node is not a TreeNode. A new wrapper and a new EventContextArgs are built on every
    /// firing.
    /// </summary>
    public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
      function(InsertingOutgoingNodeAction.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
    }

  }

  /// <summary>
  /// Variant of _EventConvertor for EventWithParametersDelegate handlers, forwarding
  /// args.Parameters as the extra argument.
  /// </summary>
  struct _EventWithParametersConvertor {

    TypedRuleSet typedRuleSet;
    EventWithParametersDelegate function;

    public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
      this.typedRuleSet = typedRuleSet;
      this.function = function;
    }

    /// <summary>
    /// Same conversion as _EventConvertor.Perform, with args.Parameters inserted between the
    /// wrapper and the context.
    /// </summary>
    public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
      function(InsertingOutgoingNodeAction.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
    }

  }

  /// <summary>
  /// Kind-level events (BeforeChange, BeforeDelete, AfterChange, AfterInsert, AfterDelete and the
  /// JustAfter trio) cast Structure.InsertingOutgoingNodeAction to Kind. The property events below
  /// cast a property descriptor to Property instead. The add and remove accessors each read
  /// Structure again at the moment they run.
  /// </summary>
  public event EventDelegate BeforeChange {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  public event EventDelegate BeforeDelete {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  /// <summary>
  /// Hooks BeforeChange on the ReferenceNodes property descriptor rather than on the kind, so it
  /// fires for changes to that property.
  /// </summary>
  public event EventDelegate BeforeUpdateReferenceNodes {
    add {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceNodes).BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceNodes).BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  public event EventDelegate BeforeUpdateReferenceValues {
    add {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceValues).BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceValues).BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  /// <summary>
  /// Same pattern as the other BeforeUpdate events, bound to the
  /// ConvertsToUpdatingIfNodeAlreadyExists property.
  /// </summary>
  public event EventDelegate BeforeUpdateConvertsToUpdatingIfNodeAlreadyExists {
    add {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ConvertsToUpdatingIfNodeAlreadyExists).BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ConvertsToUpdatingIfNodeAlreadyExists).BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  /// <summary>
  /// After events use AfterNodeActionDelegate. The struct's Perform satisfies that delegate type as
  /// well as the Before one.
  /// </summary>
  public event EventDelegate AfterChange {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  public event EventDelegate AfterInsert {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  public event EventDelegate AfterDelete {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  /// <summary>
  /// The property-level after event is the descriptor's OnChange, not an AfterChange member as on
  /// the kind. AfterUpdateReferenceValues and AfterUpdateConvertsToUpdatingIfNodeAlreadyExists map
  /// the same way.
  /// </summary>
  public event EventDelegate AfterUpdateReferenceNodes {
    add {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceNodes).OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceNodes).OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  public event EventDelegate AfterUpdateReferenceValues {
    add {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceValues).OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceValues).OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  public event EventDelegate AfterUpdateConvertsToUpdatingIfNodeAlreadyExists {
    add {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ConvertsToUpdatingIfNodeAlreadyExists).OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ConvertsToUpdatingIfNodeAlreadyExists).OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  /// <summary>
  /// JustAfter events wrap the subscriber in JustAfterNodeActionDelegate and hook the kind's
  /// JustAfter event of the same name.
  /// </summary>
  public event EventDelegate JustAfterChange {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  public event EventDelegate JustAfterInsert {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  public event EventDelegate JustAfterDelete {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOutgoingNodeAction).JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  /// <summary>
  /// On properties, JustAfterUpdate events hook the descriptor's JustAfterChange, mirroring the
  /// AfterUpdate events that hook OnChange.
  /// </summary>
  public event EventDelegate JustAfterUpdateReferenceNodes {
    add {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceNodes).JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceNodes).JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  public event EventDelegate JustAfterUpdateReferenceValues {
    add {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceValues).JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ReferenceValues).JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  public event EventDelegate JustAfterUpdateConvertsToUpdatingIfNodeAlreadyExists {
    add {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ConvertsToUpdatingIfNodeAlreadyExists).JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Property)typedRuleSet.Structure.InsertingOutgoingNodeAction__ConvertsToUpdatingIfNodeAlreadyExists).JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

}
#endregion

#region Kind HugeEdge
/// <summary>
/// Exposes the same typed event pattern for HugeEdge nodes, limited to kind-level events: no
/// property-level update events are declared for this kind.
/// </summary>
public class HugeEdgeGlobal: __TypedRuleSetGlobal {

  /// <summary>
  /// Used the same way as in InsertingOutgoingNodeActionGlobal, both for the Structure.HugeEdge
  /// lookup on subscription and for wrapping nodes when events fire.
  /// </summary>
  TypedRuleSet typedRuleSet;

  public HugeEdgeGlobal(TypedRuleSet typedRuleSet) {
    this.typedRuleSet = typedRuleSet;
  }

  /// <summary>
  /// Typed handler for HugeEdge events. These delegate types are nested in HugeEdgeGlobal, so they
  /// are distinct from the same-named delegates in InsertingOutgoingNodeActionGlobal.
  /// </summary>
  public delegate void EventDelegate(HugeEdge hugeEdge, EventContextArgs advancedDetails);
  public delegate void EventWithParametersDelegate(HugeEdge hugeEdge, string[] parameters, EventContextArgs advancedDetails);

  /// <summary>
  /// Same role as the convertor in InsertingOutgoingNodeActionGlobal, but it builds HugeEdge
  /// wrappers.
  /// </summary>
  struct _EventConvertor {

    TypedRuleSet typedRuleSet;
    EventDelegate function;

    public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
      this.typedRuleSet = typedRuleSet;
      this.function = function;
    }

    /// <summary>
    /// Casts to OnlyNode rather than TreeNode, so the cast throws InvalidCastException for any node
    /// that is not an OnlyNode before HugeEdge.New is reached.
    /// </summary>
    public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
      function(HugeEdge.New(typedRuleSet, (WritableNodeSet.OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
    }

  }

  /// <summary>
  /// Carries an EventWithParametersDelegate, for handlers that need the raw event parameters.
  /// </summary>
  struct _EventWithParametersConvertor {

    TypedRuleSet typedRuleSet;
    EventWithParametersDelegate function;

    public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
      this.typedRuleSet = typedRuleSet;
      this.function = function;
    }

    /// <summary>
    /// Forwards args.Parameters unchanged as the middle argument to the subscriber.
    /// </summary>
    public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) {
      function(HugeEdge.New(typedRuleSet, (WritableNodeSet.OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
    }

  }

  /// <summary>
  /// Every accessor below casts Structure.HugeEdge to Kind and binds a new convertor around the
  /// subscriber, in the same way as the kind-level events above.
  /// </summary>
  public event EventDelegate BeforeChange {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  public event EventDelegate BeforeDelete {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  /// <summary>
  /// The after-phase events use AfterNodeActionDelegate, so subscribers run in the node set's after
  /// phase for HugeEdge nodes.
  /// </summary>
  public event EventDelegate AfterChange {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  public event EventDelegate AfterInsert {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  public event EventDelegate AfterDelete {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  /// <summary>
  /// The JustAfter variants bind through JustAfterNodeActionDelegate to the kind's events of the
  /// same name.
  /// </summary>
  public event EventDelegate JustAfterChange {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  public event EventDelegate JustAfterInsert {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

  /// <summary>
  /// The last of the HugeEdge events, hooking the kind's JustAfterDelete in the same way as the
  /// JustAfter events above it.
  /// </summary>
  public event EventDelegate JustAfterDelete {
    add {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
    remove {
      ((WritableNodeSet.Kind)typedRuleSet.Structure.HugeEdge).JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
    }
  }

}
#endregion

}
