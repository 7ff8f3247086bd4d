/*
 * Exposes typed events for view conditional node label styles and state editors by forwarding each
 * subscription to an untyped event under typedRuleSet.Structure. Each add accessor wraps the
 * caller's handler in a convertor struct whose Perform method has the node-level handler shape
 * (Node, NodeSetEventArgs). When the node set raises the event, Perform builds the typed object
 * from the raw node with New and wraps the node-set arguments in EventContextArgs before calling
 * the handler. The only shared state is the TypedRuleSet given to each constructor. It supplies
 * both the Structure to subscribe on and the context for building typed objects.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
/// <summary>
/// Groups events in three stages, Before, After and JustAfter, for the entity as a whole, for its
/// evaluation order and for its Condition, FontStyle and ForegroundColor members.
/// </summary>
public class ViewConditionalNodeLabelStyleGlobal : __TypedRuleSetGlobal {
/// <summary>
/// Handler shape seen by subscribers: the affected entity already wrapped as a typed object, plus
/// EventContextArgs built from the node-set arguments and this rule set.
/// </summary>
public delegate void EventDelegate(Norrizo.Ralvivia.TypedRuleSet.ViewConditionalNodeLabelStyle viewConditionalNodeLabelStyle, EventContextArgs advancedDetails);
/// <summary>
/// Same as EventDelegate, with the string array that the convertor copies from
/// NodeSetEventArgs.Parameters.
/// </summary>
public delegate void EventWithParametersDelegate(Norrizo.Ralvivia.TypedRuleSet.ViewConditionalNodeLabelStyle viewConditionalNodeLabelStyle, string[] parameters, EventContextArgs advancedDetails);

/// <summary>
/// Read on every add and remove to reach Structure, and handed to each convertor so Perform can
/// build typed objects within this rule set.
/// </summary>
private TypedRuleSet typedRuleSet;

/// <summary>
/// Only stores the rule set; nothing is subscribed here, and Structure is not touched until an
/// event accessor runs.
/// </summary>
public ViewConditionalNodeLabelStyleGlobal(TypedRuleSet typedRuleSet) {
  this.typedRuleSet = typedRuleSet;
}

/// <summary>
/// Entity-level event, forwarded to the node set's own BeforeChange; the other entity-level events
/// below follow the same pattern.
/// </summary>
public event EventDelegate BeforeChange {
// A new convertor holding this rule set and the handler is created on each add, and its Perform is
// wrapped in the node set's before-action delegate type.
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
public event EventDelegate BeforeDelete {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
/// <summary>
/// Evaluation order is exposed through the node set's key-change events, so a change of evaluation
/// order is raised as BeforeKeyChange on the entity's structure.
/// </summary>
public event EventDelegate BeforeUpdateEvaluationOrder {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.BeforeKeyChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.BeforeKeyChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
/// <summary>
/// Member-level event: subscribes on the structure for the Condition member rather than on the
/// entity's, but the handler still receives the owning entity's typed wrapper from Perform.
/// </summary>
public event EventDelegate BeforeUpdateCondition {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__Condition.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__Condition.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
/// <summary>
/// Same member-level pattern as BeforeUpdateCondition, on the FontStyle member's structure.
/// </summary>
public event EventDelegate BeforeUpdateFontStyle {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__FontStyle.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__FontStyle.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
/// <summary>
/// Same member-level pattern, on the ForegroundColor member's structure.
/// </summary>
public event EventDelegate BeforeUpdateForegroundColor {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__ForegroundColor.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__ForegroundColor.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
/// <summary>
/// After events use AfterNodeActionDelegate; the same Perform method fits, so it has the same
/// parameter list as the before-action delegate.
/// </summary>
public event EventDelegate AfterChange {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
public event EventDelegate AfterInsert {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
public event EventDelegate AfterDelete {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
/// <summary>
/// OnKeyChange is the after-stage counterpart of BeforeKeyChange, so this fires once the evaluation
/// order has been changed.
/// </summary>
public event EventDelegate AfterUpdateEvaluationOrder {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.OnKeyChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.OnKeyChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
/// <summary>
/// Member after-events attach to OnChange, not AfterChange, on the member's structure.
/// </summary>
public event EventDelegate AfterUpdateCondition {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__Condition.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__Condition.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
public event EventDelegate AfterUpdateFontStyle {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__FontStyle.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__FontStyle.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
public event EventDelegate AfterUpdateForegroundColor {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__ForegroundColor.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__ForegroundColor.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
/// <summary>
/// Third stage, wired through JustAfterNodeActionDelegate; the order relative to the After events
/// is set by the node set that raises them.
/// </summary>
public event EventDelegate JustAfterChange {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
public event EventDelegate JustAfterInsert {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
public event EventDelegate JustAfterDelete {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
/// <summary>
/// JustAfter counterpart of the key-change pair used for evaluation order.
/// </summary>
public event EventDelegate JustAfterUpdateEvaluationOrder {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.JustAfterKeyChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle.JustAfterKeyChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
/// <summary>
/// Member just-after events attach to the member structure's JustAfterChange.
/// </summary>
public event EventDelegate JustAfterUpdateCondition {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__Condition.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__Condition.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
public event EventDelegate JustAfterUpdateFontStyle {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__FontStyle.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__FontStyle.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
public event EventDelegate JustAfterUpdateForegroundColor {
add { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__ForegroundColor.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.ViewConditionalNodeLabelStyle__ForegroundColor.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}

/// <summary>
/// Adapts an EventDelegate to the node-level handler shape. Binding Perform to a delegate boxes a
/// copy of this struct, so each subscription keeps its own rule set and handler.
/// </summary>
private struct _EventConvertor {
  private TypedRuleSet typedRuleSet;
  private EventDelegate function;
  public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
    this.typedRuleSet = typedRuleSet;
    this.function = function;
  }
  /// <summary>
  /// Casts the raw node to TreeNode, which throws InvalidCastException for any other Node. It then
  /// creates a fresh typed wrapper and a fresh EventContextArgs on every raise before invoking the
  /// handler.
  /// </summary>
  public void Perform(Node updatedNode, NodeSetEventArgs args) {
    function.Invoke(ViewConditionalNodeLabelStyle.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
  }
}
/// <summary>
/// Variant of _EventConvertor for handlers that take the string parameters carried by the node-set
/// arguments.
/// </summary>
private struct _EventWithParametersConvertor {
  private TypedRuleSet typedRuleSet;
  private EventWithParametersDelegate function;
  public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
    this.typedRuleSet = typedRuleSet;
    this.function = function;
  }
  public void Perform(Node updatedNode, NodeSetEventArgs args) {
    // args.Parameters is passed through as is, between the typed wrapper and the context
    // arguments.
    function.Invoke(ViewConditionalNodeLabelStyle.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
  }
}
} // class ViewConditionalNodeLabelStyleGlobal
} // namespace Norrizo.Ralvivia.TypedRuleSet.Global

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
/// <summary>
/// Forwards state editor events the same way as ViewConditionalNodeLabelStyleGlobal, but only at
/// the entity level: there are no member or evaluation-order events here.
/// </summary>
public class StateEditorGlobal : __TypedRuleSetGlobal {
public delegate void EventDelegate(Norrizo.Ralvivia.TypedRuleSet.StateEditor stateEditor, EventContextArgs advancedDetails);
public delegate void EventWithParametersDelegate(Norrizo.Ralvivia.TypedRuleSet.StateEditor stateEditor, string[] parameters, EventContextArgs advancedDetails);

/// <summary>
/// Supplies Structure.StateEditor for every add and remove, and the context handed to each
/// convertor.
/// </summary>
private TypedRuleSet typedRuleSet;

/// <summary>
/// Stores the rule set only; subscription happens lazily in the event accessors.
/// </summary>
public StateEditorGlobal(TypedRuleSet typedRuleSet) {
  this.typedRuleSet = typedRuleSet;
}

/// <summary>
/// Each accessor builds a new convertor around the handler and attaches its Perform to the matching
/// event of the StateEditor structure.
/// </summary>
public event EventDelegate BeforeChange {
add { typedRuleSet.Structure.StateEditor.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.StateEditor.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
public event EventDelegate BeforeDelete {
add { typedRuleSet.Structure.StateEditor.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.StateEditor.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
/// <summary>
/// After stage: the same Perform is wrapped in AfterNodeActionDelegate.
/// </summary>
public event EventDelegate AfterChange {
add { typedRuleSet.Structure.StateEditor.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.StateEditor.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
public event EventDelegate AfterInsert {
add { typedRuleSet.Structure.StateEditor.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.StateEditor.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
public event EventDelegate AfterDelete {
add { typedRuleSet.Structure.StateEditor.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.StateEditor.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
/// <summary>
/// JustAfter stage: wrapped in JustAfterNodeActionDelegate and attached to the structure's
/// JustAfter events.
/// </summary>
public event EventDelegate JustAfterChange {
add { typedRuleSet.Structure.StateEditor.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.StateEditor.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
public event EventDelegate JustAfterInsert {
add { typedRuleSet.Structure.StateEditor.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.StateEditor.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}
public event EventDelegate JustAfterDelete {
add { typedRuleSet.Structure.StateEditor.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
remove { typedRuleSet.Structure.StateEditor.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
}

/// <summary>
/// Adapts an EventDelegate for state editors to the node-level handler shape. As with the other
/// convertor, each bound delegate holds its own boxed copy.
/// </summary>
private struct _EventConvertor {
  private TypedRuleSet typedRuleSet;
  private EventDelegate function;
  public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
    this.typedRuleSet = typedRuleSet;
    this.function = function;
  }
  /// <summary>
  /// Requires the raised node to be a TreeNode; the cast throws otherwise. Each raise builds a new
  /// StateEditor wrapper and a new EventContextArgs.
  /// </summary>
  public void Perform(Node updatedNode, NodeSetEventArgs args) {
    function.Invoke(StateEditor.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
  }
}
/// <summary>
/// Parameter-carrying variant: identical to _EventConvertor except that the handler also receives
/// the arguments' parameter strings.
/// </summary>
private struct _EventWithParametersConvertor {
  private TypedRuleSet typedRuleSet;
  private EventWithParametersDelegate function;
  public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
    this.typedRuleSet = typedRuleSet;
    this.function = function;
  }
  /// <summary>
  /// Forwards args.Parameters unchanged between the typed wrapper and the context arguments.
  /// </summary>
  public void Perform(Node updatedNode, NodeSetEventArgs args) {
    function.Invoke(StateEditor.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
  }
}
} // class StateEditorGlobal
} // namespace Norrizo.Ralvivia.TypedRuleSet.Global
