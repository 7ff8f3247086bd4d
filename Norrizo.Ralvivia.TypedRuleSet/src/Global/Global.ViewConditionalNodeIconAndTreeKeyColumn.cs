/*
 * Lets callers subscribe typed handlers to the change events of two entity kinds in a
 * TypedRuleSet, instead of working with raw node-set nodes. Each class keeps only the rule set
 * given to its constructor. On every add or remove, it reaches into typedRuleSet.Structure for the
 * matching Kind or Property object and attaches or detaches a delegate bound to a small convertor
 * struct. When the node-set event fires, the convertor's Perform casts the node and wraps it
 * through the entity's New factory. It also wraps the raw arguments in a new EventContextArgs
 * built with the same rule set, then calls the caller's handler.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  /// <summary>
  /// Event hub for ViewConditionalNodeIcon entries. Every event forwards either to
  /// typedRuleSet.Structure.ViewConditionalNodeIcon or to one of its Condition, ImageCopy and Icon
  /// property objects. Whole-entry events go through a cast to WritableNodeSet.Kind and
  /// per-property events through a cast to WritableNodeSet.Property. The evaluation-order events
  /// use the key-change events, reached without a cast.
  /// </summary>
  public class ViewConditionalNodeIconGlobal : __TypedRuleSetGlobal {
    /// <summary>
    /// Shape of a subscriber: the typed entry the event concerns, plus an EventContextArgs built
    /// from the raw node-set arguments and this class's rule set.
    /// </summary>
    public delegate void EventDelegate(ViewConditionalNodeIcon viewConditionalNodeIcon, EventContextArgs advancedDetails);
    /// <summary>
    /// Adapts the node set's (Node, NodeSetEventArgs) callback to EventDelegate. Binding Perform of
    /// a struct to a delegate boxes a copy, so each delegate carries its own rule set and handler,
    /// apart from the local that built it.
    /// </summary>
    private struct _EventConvertor {
      /// <summary>
      /// Passed both to the entity factory and to EventContextArgs, so the handler's entry and
      /// context refer to the same rule set.
      /// </summary>
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      /// <summary>
      /// Stores the pair without checks; a null function is not caught here and only fails when
      /// Perform invokes it.
      /// </summary>
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) { this.function = function; this.typedRuleSet = typedRuleSet; }
      /// <summary>
      /// Casting through object makes the conversion to TreeNode a plain runtime cast, so a node
      /// whose runtime type is not a TreeNode throws before the handler runs. Example: node n with
      /// args a reaches the handler as ViewConditionalNodeIcon.New(typedRuleSet, (TreeNode)n) and
      /// new EventContextArgs(a, typedRuleSet).
      /// </summary>
      public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) { function(ViewConditionalNodeIcon.New(typedRuleSet, (WritableNodeSet.TreeNode)(object)updatedNode), new EventContextArgs(args, typedRuleSet)); }
    }
    /// <summary>
    /// Same adaptation as _EventConvertor, for handlers that also take the string array carried by
    /// the raw event arguments.
    /// </summary>
    private struct _EventWithParametersConvertor {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) { this.function = function; this.typedRuleSet = typedRuleSet; }
      /// <summary>
      /// Same cast and wrapping as the plain convertor; args.Parameters is passed straight through
      /// in the middle position, and this method adds no null check on it.
      /// </summary>
      public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) { function(ViewConditionalNodeIcon.New(typedRuleSet, (WritableNodeSet.TreeNode)(object)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
    }
    /// <summary>
    /// Handler shape that adds the event's string parameters between the typed entry and the
    /// context.
    /// </summary>
    public delegate void EventWithParametersDelegate(ViewConditionalNodeIcon viewConditionalNodeIcon, string[] parameters, EventContextArgs advancedDetails);

    /// <summary>
    /// The only state of the class; the accessors below read Structure from it at add or remove
    /// time, not at construction.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    /// <summary>
    /// Stores the rule set unchecked; a null one surfaces as a NullReferenceException on the first
    /// subscribe or unsubscribe, when Structure is dereferenced.
    /// </summary>
    public ViewConditionalNodeIconGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }

    /// <summary>
    /// Each accessor wraps the caller's handler in a new _EventConvertor and subscribes its Perform
    /// as the delegate type for that phase. That is BeforeNodeActionDelegate for Before events,
    /// AfterNodeActionDelegate for After events and JustAfterNodeActionDelegate for JustAfter
    /// events. Remove repeats the same construction from the same rule set and handler. Example:
    /// handler h added here goes onto the Kind object's BeforeChange and receives the typed entry
    /// for each node that event reports.
    /// </summary>
    public event EventDelegate BeforeChange { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// Whole-entry delete hook on the Kind object, following the same convertor path as
    /// BeforeChange.
    /// </summary>
    public event EventDelegate BeforeDelete { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// Evaluation order maps to the key-change events; this accessor uses
    /// Structure.ViewConditionalNodeIcon directly, without the Kind cast used above, so
    /// BeforeKeyChange is resolved on its declared type.
    /// </summary>
    public event EventDelegate BeforeUpdateEvaluationOrder { add { typedRuleSet.Structure.ViewConditionalNodeIcon.BeforeKeyChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { typedRuleSet.Structure.ViewConditionalNodeIcon.BeforeKeyChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// Per-property hook on the Condition property object's BeforeChange. The handler still gets
    /// whatever node the property event reports, wrapped as a ViewConditionalNodeIcon, not the
    /// property value itself.
    /// </summary>
    public event EventDelegate BeforeUpdateCondition { add { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__Condition).BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__Condition).BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// Same property pattern, bound to the ImageCopy property object.
    /// </summary>
    public event EventDelegate BeforeUpdateImageCopy { add { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__ImageCopy).BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__ImageCopy).BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// Same property pattern, bound to the Icon property object.
    /// </summary>
    public event EventDelegate BeforeUpdateIcon { add { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__Icon).BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__Icon).BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// After-phase counterpart of BeforeChange, bound as an AfterNodeActionDelegate on the Kind
    /// object.
    /// </summary>
    public event EventDelegate AfterChange { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// Insert has After and JustAfter hooks in this class but no Before hook.
    /// </summary>
    public event EventDelegate AfterInsert { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// After-phase counterpart of BeforeDelete on the Kind object.
    /// </summary>
    public event EventDelegate AfterDelete { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// After-phase evaluation-order hook; the node set names it OnKeyChange, and as with
    /// BeforeUpdateEvaluationOrder no cast is applied.
    /// </summary>
    public event EventDelegate AfterUpdateEvaluationOrder { add { typedRuleSet.Structure.ViewConditionalNodeIcon.OnKeyChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { typedRuleSet.Structure.ViewConditionalNodeIcon.OnKeyChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// After-phase property events map to the Property object's OnChange, not to a member named
    /// AfterChange.
    /// </summary>
    public event EventDelegate AfterUpdateCondition { add { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__Condition).OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__Condition).OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// OnChange of the ImageCopy property object, wrapped the same way.
    /// </summary>
    public event EventDelegate AfterUpdateImageCopy { add { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__ImageCopy).OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__ImageCopy).OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// OnChange of the Icon property object, wrapped the same way.
    /// </summary>
    public event EventDelegate AfterUpdateIcon { add { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__Icon).OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__Icon).OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// JustAfter events bind a JustAfterNodeActionDelegate; one Perform signature fits all three
    /// phase delegate types, so a single convertor serves Before, After and JustAfter.
    /// </summary>
    public event EventDelegate JustAfterChange { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// JustAfter insert hook on the Kind object.
    /// </summary>
    public event EventDelegate JustAfterInsert { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// JustAfter delete hook on the Kind object.
    /// </summary>
    public event EventDelegate JustAfterDelete { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ViewConditionalNodeIcon).JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// JustAfter evaluation-order hook, using JustAfterKeyChange without a cast.
    /// </summary>
    public event EventDelegate JustAfterUpdateEvaluationOrder { add { typedRuleSet.Structure.ViewConditionalNodeIcon.JustAfterKeyChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { typedRuleSet.Structure.ViewConditionalNodeIcon.JustAfterKeyChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// JustAfterChange of the Condition property object.
    /// </summary>
    public event EventDelegate JustAfterUpdateCondition { add { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__Condition).JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__Condition).JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// JustAfterChange of the ImageCopy property object.
    /// </summary>
    public event EventDelegate JustAfterUpdateImageCopy { add { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__ImageCopy).JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__ImageCopy).JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// JustAfterChange of the Icon property object.
    /// </summary>
    public event EventDelegate JustAfterUpdateIcon { add { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__Icon).JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.ViewConditionalNodeIcon__Icon).JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
  }

  /// <summary>
  /// Event hub for TreeKeyColumn entries, built the same way as ViewConditionalNodeIconGlobal. It
  /// differs in three ways: nodes are cast to OnlyNode, the property hooks cover AllowUpdate and
  /// Formula, and there are no key-change events.
  /// </summary>
  public class TreeKeyColumnGlobal : __TypedRuleSetGlobal {
    /// <summary>
    /// Shape of a subscriber: the typed TreeKeyColumn plus a context built from the raw arguments
    /// and this class's rule set.
    /// </summary>
    public delegate void EventDelegate(TreeKeyColumn treeKeyColumn, EventContextArgs advancedDetails);
    /// <summary>
    /// Adapts node-set callbacks to this class's EventDelegate; as a struct, it is boxed into each
    /// delegate that binds Perform.
    /// </summary>
    private struct _EventConvertor {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) { this.function = function; this.typedRuleSet = typedRuleSet; }
      /// <summary>
      /// Casts through object to OnlyNode, so a reported node of any other runtime type throws
      /// before the handler runs. Otherwise the node goes to TreeKeyColumn.New and the args into a
      /// new EventContextArgs, both with the stored rule set.
      /// </summary>
      public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) { function(TreeKeyColumn.New(typedRuleSet, (WritableNodeSet.OnlyNode)(object)updatedNode), new EventContextArgs(args, typedRuleSet)); }
    }
    /// <summary>
    /// Parameter-carrying variant of the convertor for TreeKeyColumn handlers.
    /// </summary>
    private struct _EventWithParametersConvertor {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) { this.function = function; this.typedRuleSet = typedRuleSet; }
      /// <summary>
      /// Same OnlyNode cast and wrapping, with args.Parameters inserted as the middle argument
      /// unchanged.
      /// </summary>
      public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args) { function(TreeKeyColumn.New(typedRuleSet, (WritableNodeSet.OnlyNode)(object)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
    }
    /// <summary>
    /// Handler shape adding the event's string parameters between the column and the context.
    /// </summary>
    public delegate void EventWithParametersDelegate(TreeKeyColumn treeKeyColumn, string[] parameters, EventContextArgs advancedDetails);

    /// <summary>
    /// Read at each add or remove to reach Structure.TreeKeyColumn and its property objects.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    /// <summary>
    /// Unchecked, as in the other class; a null rule set fails on first subscription.
    /// </summary>
    public TreeKeyColumnGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }

    /// <summary>
    /// Whole-entry before-change hook; the Kind cast and convertor follow the same pattern as in
    /// ViewConditionalNodeIconGlobal.
    /// </summary>
    public event EventDelegate BeforeChange { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// Before-delete hook on the Kind object.
    /// </summary>
    public event EventDelegate BeforeDelete { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// Per-property hook on AllowUpdate; the handler receives the reported node wrapped as a
    /// TreeKeyColumn.
    /// </summary>
    public event EventDelegate BeforeUpdateAllowUpdate { add { ((WritableNodeSet.Property)typedRuleSet.Structure.TreeKeyColumn__AllowUpdate).BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.TreeKeyColumn__AllowUpdate).BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// Per-property hook on Formula, with the same wrapping.
    /// </summary>
    public event EventDelegate BeforeUpdateFormula { add { ((WritableNodeSet.Property)typedRuleSet.Structure.TreeKeyColumn__Formula).BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.TreeKeyColumn__Formula).BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// After-phase change hook on the Kind object.
    /// </summary>
    public event EventDelegate AfterChange { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// After-insert hook; there is no Before insert counterpart here either.
    /// </summary>
    public event EventDelegate AfterInsert { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// After-delete hook on the Kind object.
    /// </summary>
    public event EventDelegate AfterDelete { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// Maps to OnChange of the AllowUpdate property object.
    /// </summary>
    public event EventDelegate AfterUpdateAllowUpdate { add { ((WritableNodeSet.Property)typedRuleSet.Structure.TreeKeyColumn__AllowUpdate).OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.TreeKeyColumn__AllowUpdate).OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// Maps to OnChange of the Formula property object.
    /// </summary>
    public event EventDelegate AfterUpdateFormula { add { ((WritableNodeSet.Property)typedRuleSet.Structure.TreeKeyColumn__Formula).OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.TreeKeyColumn__Formula).OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// JustAfter change hook, bound as a JustAfterNodeActionDelegate.
    /// </summary>
    public event EventDelegate JustAfterChange { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// JustAfter insert hook on the Kind object.
    /// </summary>
    public event EventDelegate JustAfterInsert { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// JustAfter delete hook on the Kind object.
    /// </summary>
    public event EventDelegate JustAfterDelete { add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKeyColumn).JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// JustAfterChange of the AllowUpdate property object.
    /// </summary>
    public event EventDelegate JustAfterUpdateAllowUpdate { add { ((WritableNodeSet.Property)typedRuleSet.Structure.TreeKeyColumn__AllowUpdate).JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.TreeKeyColumn__AllowUpdate).JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
    /// <summary>
    /// JustAfterChange of the Formula property object.
    /// </summary>
    public event EventDelegate JustAfterUpdateFormula { add { ((WritableNodeSet.Property)typedRuleSet.Structure.TreeKeyColumn__Formula).JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } remove { ((WritableNodeSet.Property)typedRuleSet.Structure.TreeKeyColumn__Formula).JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); } }
  }
}
