using Norrizo.Ralvivia;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  /// <summary>
  /// The root object within the ruleset to obtain and raise events on node actions that apply to all objects of this type.
  /// </summary>
  public class InsertingOnlyNodeActionGlobal : __TypedRuleSetGlobal
  {
    /// <summary>
    /// Every accessor reads typedRuleSet.Structure when it runs. A null ruleset passed to the
    /// constructor is not rejected here; it fails on the first add or remove.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    /// <summary>
    /// Constructural method that allows the ruleset to set certain values of this type that is also
    /// defined within the ruleset itself.
    /// </summary>
    public InsertingOnlyNodeActionGlobal(TypedRuleSet typedRuleSet)
      : base()
    {
      // The reference is stored, not copied. Both subscription and event dispatch use this same
      // ruleset instance.
      this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is changed. This event occurs just before the change is committed.
    /// </summary>
    public event EventDelegate BeforeChange
    {
      // Whole-item events hook the kind, cast to Kind. Field events below hook the ParentNode
      // property, cast to Property. If the cast does not match, it throws when the handler is
      // added or removed, not when the event is raised.
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is deleted. This event occurs just before the deleted is committed.
    /// </summary>
    public event EventDelegate BeforeDelete
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node parent node is updated. This event occurs just before the change is committed.
    /// </summary>
    public event EventDelegate BeforeUpdateParentNode
    {
      // This fires only for a change to the ParentNode field. A change to the item as a whole is
      // raised through BeforeChange instead.
      add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingOnlyNodeAction__ParentNode).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingOnlyNodeAction__ParentNode).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is changed. This event occurs just after the change is committed.
    /// </summary>
    public event EventDelegate AfterChange
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is inserted. This event occurs just after the insert is committed.
    /// </summary>
    public event EventDelegate AfterInsert
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is deleted. This event occurs just after the deleted is committed.
    /// </summary>
    public event EventDelegate AfterDelete
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node parent node is updated. This event occurs just after the change is committed.
    /// </summary>
    public event EventDelegate AfterUpdateParentNode
    {
      // For a property, the after-commit notification is named OnChange rather than AfterChange.
      // This accessor maps it to AfterUpdateParentNode.
      add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingOnlyNodeAction__ParentNode).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingOnlyNodeAction__ParentNode).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is changed. This event occurs just after the change is committed and any dependencies are re-calculated.
    /// </summary>
    public event EventDelegate JustAfterChange
    {
      // JustAfter events come after the After events, once dependent values have been
      // recalculated. Handlers that read derived values should subscribe here.
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is inserted. This event occurs just after the insert is committed and any dependencies are re-calculated.
    /// </summary>
    public event EventDelegate JustAfterInsert
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is deleted. This event occurs just after the deleted is committed and any dependencies are re-calculated.
    /// </summary>
    public event EventDelegate JustAfterDelete
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingOnlyNodeAction).JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node parent node is updated. This event occurs just after the change is committed and any dependencies are re-calculated.
    /// </summary>
    public event EventDelegate JustAfterUpdateParentNode
    {
      // Field-level counterpart of JustAfterChange. It fires only for ParentNode updates, after
      // recalculation.
      add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingOnlyNodeAction__ParentNode).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingOnlyNodeAction__ParentNode).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Adapts an untyped node notification to the typed handler. Each subscription builds its own
    /// converter, which holds the ruleset and the caller's handler, so the handler is always called
    /// with wrappers bound to the ruleset given to this global.
    /// </summary>
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;

      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// Runs once per raised notification. It creates a new typed wrapper and a new context object
      /// on every call, so a handler gets no shared state between calls through these arguments.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        // The cast to OnlyNode throws InvalidCastException if the raised node is of another type.
        // The structure's InsertingOnlyNodeAction kind is expected to raise only OnlyNode
        // instances.
        function(InsertingOnlyNodeAction.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }

    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;

      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        // Passes args.Parameters through unchanged as the string array. Whatever the notification
        // carries, including null or an empty array, reaches the handler as is.
        function(InsertingOnlyNodeAction.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// A event handler that takes the typed ruleset node and other details as an input.
    /// </summary>
    public delegate void EventDelegate(InsertingOnlyNodeAction insertingOnlyNodeAction, EventContextArgs advancedDetails);

    /// <summary>
    /// A event handler that takes an array of string parameters, the typed ruleset node and other details as an input.
    /// </summary>
    public delegate void EventWithParametersDelegate(InsertingOnlyNodeAction insertingOnlyNodeAction, string[] parameters, EventContextArgs advancedDetails);
  }

  /// <summary>
  /// The root object within the ruleset to obtain and raise events on node actions that apply to all objects of this type.
  /// </summary>
  public class GetterExpressionGlobal : __TypedRuleSetGlobal
  {
    /// <summary>
    /// Same role as in the node-action global, but bound to the GetterExpression kind and its
    /// Formula and ShowInViews properties.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    /// <summary>
    /// Constructural method that allows the ruleset to set certain values of this type that is also
    /// defined within the ruleset itself.
    /// </summary>
    public GetterExpressionGlobal(TypedRuleSet typedRuleSet)
      : base()
    {
      this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is changed. This event occurs just before the change is committed.
    /// </summary>
    public event EventDelegate BeforeChange
    {
      // Follows the same Kind-cast pattern as the node-action global. Every subscription to this
      // event goes to the single GetterExpression kind, so it covers all expressions in the
      // ruleset.
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is deleted. This event occurs just before the deleted is committed.
    /// </summary>
    public event EventDelegate BeforeDelete
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node Formula property is updated. This event occurs just before the change is committed.
    /// </summary>
    public event EventDelegate BeforeUpdateFormula
    {
      // This fires only for a change to the Formula field. BeforeUpdateShowInViews covers the
      // other field, and BeforeChange covers the item as a whole.
      add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.GetterExpression__Formula).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.GetterExpression__Formula).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node ShowInViews property is updated. This event occurs just before the change is committed.
    /// </summary>
    public event EventDelegate BeforeUpdateShowInViews
    {
      add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.GetterExpression__ShowInViews).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.GetterExpression__ShowInViews).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is changed. This event occurs just after the change is committed.
    /// </summary>
    public event EventDelegate AfterChange
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is inserted. This event occurs just after the insert is committed.
    /// </summary>
    public event EventDelegate AfterInsert
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is deleted. This event occurs just after the deleted is committed.
    /// </summary>
    public event EventDelegate AfterDelete
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node Formula property is updated. This event occurs just after the change is committed.
    /// </summary>
    public event EventDelegate AfterUpdateFormula
    {
      // Property after-commit notifications are named OnChange. This accessor exposes the one for
      // Formula as AfterUpdateFormula.
      add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.GetterExpression__Formula).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.GetterExpression__Formula).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node ShowInViews property is updated. This event occurs just after the change is committed.
    /// </summary>
    public event EventDelegate AfterUpdateShowInViews
    {
      // Same mapping for ShowInViews: the property's OnChange becomes AfterUpdateShowInViews.
      add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.GetterExpression__ShowInViews).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.GetterExpression__ShowInViews).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is changed. This event occurs just after the change is committed and any dependencies are re-calculated.
    /// </summary>
    public event EventDelegate JustAfterChange
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is inserted. This event occurs just after the insert is committed and any dependencies are re-calculated.
    /// </summary>
    public event EventDelegate JustAfterInsert
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node is deleted. This event occurs just after the deleted is committed and any dependencies are re-calculated.
    /// </summary>
    public event EventDelegate JustAfterDelete
    {
      add { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.GetterExpression).JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node Formula property is updated. This event occurs just after the change is committed and any dependencies are re-calculated.
    /// </summary>
    public event EventDelegate JustAfterUpdateFormula
    {
      // Raised after recalculation, so values that depend on the new formula are already current
      // when the handler runs.
      add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.GetterExpression__Formula).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.GetterExpression__Formula).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Event that occurs when the typed ruleset node ShowInViews property is updated. This event occurs just after the change is committed and any dependencies are re-calculated.
    /// </summary>
    public event EventDelegate JustAfterUpdateShowInViews
    {
      add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.GetterExpression__ShowInViews).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.GetterExpression__ShowInViews).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Works like the node-action converter, except the node is wrapped as a GetterExpression.
    /// </summary>
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;

      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        // The cast to TreeNode throws InvalidCastException if the raised node is not a TreeNode.
        // The GetterExpression kind is expected to raise only TreeNode instances.
        function(GetterExpression.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }

    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;

      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        // Passes the notification's parameters straight through to the handler, along with a typed
        // wrapper and a new context built for this call.
        function(GetterExpression.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// A event handler that takes the typed ruleset node and other details as an input.
    /// </summary>
    public delegate void EventDelegate(GetterExpression getterExpression, EventContextArgs advancedDetails);

    /// <summary>
    /// A event handler that takes an array of string parameters, the typed ruleset node and other details as an input.
    /// </summary>
    public delegate void EventWithParametersDelegate(GetterExpression getterExpression, string[] parameters, EventContextArgs advancedDetails);
  }
}
