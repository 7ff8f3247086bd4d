/*
 * Exposes events and typed wrappers over an untyped node set, so callers work with rule-set
 * objects instead of raw nodes. The two Global classes turn each subscription into a Before, After
 * or JustAfter node handler on an entry of typedRuleSet.Structure. The handler wraps the reported
 * node in a typed object and an EventContextArgs before calling the subscriber.
 * ViewConditionalNodeLabelStyle and UpdatingOnlyNodeAction wrap one TreeNode or OnlyNode each,
 * built through static New factories that return null for a null node and throw when the node is
 * not of the expected structure entry. Their properties read and write child entries or walk to
 * parent nodes, and both need the same TypedRuleSet instance.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using LinkNode = Norrizo.Ralvivia.WritableNodeSet.LinkNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Multithreading = Norrizo.Ralvivia.Multithreading;
using TypedRuleSet = Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  /// <summary>
  /// Event front for BaseIntTreeKind nodes: each add or remove forwards to the matching event of
  /// typedRuleSet.Structure.BaseIntTreeKind or of one of its three key entries, with the subscriber
  /// wrapped in an _EventConvertor.
  /// </summary>
  public class BaseIntTreeKindGlobal :
    __TypedRuleSetGlobal
  {
    /// <summary>
    /// Shared by every accessor and handed to each convertor, so wrapped nodes and context args are
    /// built against the same rule set that raised the event.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    public BaseIntTreeKindGlobal(TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }
    public event EventDelegate BeforeChange
    {
      add
      {
        // The convertor is a struct, so its Perform method is bound to a boxed copy holding the
        // rule set and the subscriber; the BeforeNodeActionDelegate then targets that copy.
        typedRuleSet.Structure.BaseIntTreeKind.BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        // Remove builds a new wrapper from the same rule set and subscriber rather than reusing
        // the one created by add.
        typedRuleSet.Structure.BaseIntTreeKind.BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate BeforeDelete
    {
      add
      {
        typedRuleSet.Structure.BaseIntTreeKind.BeforeDelete += new BeforeNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind.BeforeDelete -= new BeforeNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate BeforeUpdateKeyMinValue
    {
      add
      {
        // Subscribes on the KeyMinValue entry rather than on BaseIntTreeKind itself; whatever node
        // that entry reports goes through the same TreeNode cast and BaseIntTreeKind wrapping in
        // Perform.
        typedRuleSet.Structure.BaseIntTreeKind__KeyMinValue.BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyMinValue.BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate BeforeUpdateKeyMaxValue
    {
      add
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyMaxValue.BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyMaxValue.BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate BeforeUpdateKeyFormat
    {
      add
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyFormat.BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyFormat.BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterChange
    {
      add
      {
        typedRuleSet.Structure.BaseIntTreeKind.AfterChange += new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind.AfterChange -= new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterInsert
    {
      add
      {
        typedRuleSet.Structure.BaseIntTreeKind.AfterInsert += new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind.AfterInsert -= new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterDelete
    {
      add
      {
        typedRuleSet.Structure.BaseIntTreeKind.AfterDelete += new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind.AfterDelete -= new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterUpdateKeyMinValue
    {
      add
      {
        // The After variants of the key updates hook the entry's OnChange event, whereas the
        // whole-node After events hook AfterChange, AfterInsert and AfterDelete.
        typedRuleSet.Structure.BaseIntTreeKind__KeyMinValue.OnChange += new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyMinValue.OnChange -= new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterUpdateKeyMaxValue
    {
      add
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyMaxValue.OnChange += new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyMaxValue.OnChange -= new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterUpdateKeyFormat
    {
      add
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyFormat.OnChange += new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyFormat.OnChange -= new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterChange
    {
      add
      {
        // JustAfter events use JustAfterNodeActionDelegate; Perform fits it because it has the
        // same (Node, NodeSetEventArgs) shape as the other two delegate kinds.
        typedRuleSet.Structure.BaseIntTreeKind.JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind.JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterInsert
    {
      add
      {
        typedRuleSet.Structure.BaseIntTreeKind.JustAfterInsert += new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind.JustAfterInsert -= new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterDelete
    {
      add
      {
        typedRuleSet.Structure.BaseIntTreeKind.JustAfterDelete += new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind.JustAfterDelete -= new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterUpdateKeyMinValue
    {
      add
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyMinValue.JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyMinValue.JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterUpdateKeyMaxValue
    {
      add
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyMaxValue.JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyMaxValue.JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterUpdateKeyFormat
    {
      add
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyFormat.JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BaseIntTreeKind__KeyFormat.JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// Adapter from the untyped node handler signature to EventDelegate; it holds only the rule set
    /// and the subscriber and keeps no other state between calls.
    /// </summary>
    struct _EventConvertor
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
        // The cast to TreeNode throws InvalidCastException if the raised node is some other Node
        // kind; the subscriber then receives the typed node and an EventContextArgs built from the
        // raw args and the rule set.
        function(BaseIntTreeKind.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }
    /// <summary>
    /// Same adapter shape as _EventConvertor, but the subscriber also receives the string
    /// parameters carried by the event args.
    /// </summary>
    struct _EventWithParametersConvertor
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
        // args.Parameters is passed as given, between the typed node and the context args.
        function(BaseIntTreeKind.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
    /// <summary>
    /// Subscriber signature for all of this class's events: the typed node first, then the context
    /// built from the raw NodeSetEventArgs.
    /// </summary>
    public delegate void EventDelegate(BaseIntTreeKind baseIntTreeKind, EventContextArgs advancedDetails);
    public delegate void EventWithParametersDelegate(BaseIntTreeKind baseIntTreeKind, String[] parameters, EventContextArgs advancedDetails);

  }
  /// <summary>
  /// Event front for BackwardStateEdge nodes; it offers the whole-node Before, After and JustAfter
  /// events but no per-key update events.
  /// </summary>
  public class BackwardStateEdgeGlobal :
    __TypedRuleSetGlobal
  {
    private TypedRuleSet typedRuleSet;
    public BackwardStateEdgeGlobal(TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }
    public event EventDelegate BeforeChange
    {
      add
      {
        // Same wrapping scheme as above, aimed at typedRuleSet.Structure.BackwardStateEdge.
        typedRuleSet.Structure.BackwardStateEdge.BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BackwardStateEdge.BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate BeforeDelete
    {
      add
      {
        typedRuleSet.Structure.BackwardStateEdge.BeforeDelete += new BeforeNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BackwardStateEdge.BeforeDelete -= new BeforeNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterChange
    {
      add
      {
        typedRuleSet.Structure.BackwardStateEdge.AfterChange += new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BackwardStateEdge.AfterChange -= new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterInsert
    {
      add
      {
        typedRuleSet.Structure.BackwardStateEdge.AfterInsert += new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BackwardStateEdge.AfterInsert -= new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterDelete
    {
      add
      {
        typedRuleSet.Structure.BackwardStateEdge.AfterDelete += new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BackwardStateEdge.AfterDelete -= new AfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterChange
    {
      add
      {
        typedRuleSet.Structure.BackwardStateEdge.JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BackwardStateEdge.JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterInsert
    {
      add
      {
        typedRuleSet.Structure.BackwardStateEdge.JustAfterInsert += new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BackwardStateEdge.JustAfterInsert -= new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterDelete
    {
      add
      {
        typedRuleSet.Structure.BackwardStateEdge.JustAfterDelete += new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BackwardStateEdge.JustAfterDelete -= new JustAfterNodeActionDelegate( new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    struct _EventConvertor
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
        // Here the raised node is cast to OnlyNode, not TreeNode, so this class's events expect
        // OnlyNode instances; any other kind throws InvalidCastException.
        function(BackwardStateEdge.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode) updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }
    struct _EventWithParametersConvertor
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
        function(BackwardStateEdge.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
    public delegate void EventDelegate(BackwardStateEdge backwardStateEdge, EventContextArgs advancedDetails);
    public delegate void EventWithParametersDelegate(BackwardStateEdge backwardStateEdge, String[] parameters, EventContextArgs advancedDetails);

  }
}

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Typed view of a conditional label style under a View: the TreeNode key gives its evaluation
  /// order, and child entries hold the condition text, font style and foreground colour.
  /// </summary>
  public class ViewConditionalNodeLabelStyle :
    __TypedRuleSetObject, IComparable
  {
    /// <summary>
    /// Casts the base Node on each call; the factory only accepts TreeNodes, so the cast holds for
    /// objects built through New.
    /// </summary>
    public TreeNode TreeNode
    {
      get
      {
        return (TreeNode)Node;
      }
    }
    protected ViewConditionalNodeLabelStyle(TypedRuleSet typedRuleSet, TreeNode viewConditionalNodeLabelStyleTreeNode) : base(typedRuleSet, viewConditionalNodeLabelStyleTreeNode)
    {
    }
    /// <summary>
    /// Single entry point for creating the wrapper; the constructor is protected.
    /// </summary>
    internal static ViewConditionalNodeLabelStyle New(TypedRuleSet typedRuleSet, TreeNode viewConditionalNodeLabelStyleTreeNode)
    {
      // A missing node yields null rather than an empty wrapper, so properties that return this
      // type may be null.
      if (viewConditionalNodeLabelStyleTreeNode == null) return null;
      // Only nodes that report Is for the ViewConditionalNodeLabelStyle entry are wrapped; any
      // other TreeNode is rejected with ArgumentException.
      if (viewConditionalNodeLabelStyleTreeNode.Is(typedRuleSet.Structure.ViewConditionalNodeLabelStyle)) return new ViewConditionalNodeLabelStyle(typedRuleSet, viewConditionalNodeLabelStyleTreeNode);
      throw new ArgumentException("Unexpected type of TreeNode.");
    }
    /// <summary>
    /// Order key used by CompareTo.
    /// </summary>
    public int EvaluationOrder
    {
      get
      {
        // The as-cast yields null when the key is missing or is not a boxed int, so a key of 3
        // returns 3, while a null key or a string "3" returns -1.
        System.Nullable<int> key = TreeNode.Key as System.Nullable<int>;
        return key.HasValue ? key.GetValueOrDefault() : -1;
      }
      set
      {
        // The int is stored directly as the node key, so after setting 5 the getter returns 5.
        TreeNode.UpdateKey(value);
      }
    }
    /// <summary>
    /// The owning View is the parent link node, converted through View.New.
    /// </summary>
    public View View
    {
      get
      {
        LinkNode viewLinkNode = TreeNode.ParentLinkNode;
        View view = Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, viewLinkNode);
        return view;
      }
    }
    /// <summary>
    /// Reads with the single-index form, but writes with the two-index form that also passes
    /// typedRuleSet.RoleNode.
    /// </summary>
    public string Condition
    {
      get
      {
        return TreeNode[typedRuleSet.Structure.ViewConditionalNodeLabelStyle__Condition];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.ViewConditionalNodeLabelStyle__Condition, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// Returns the FontStyle built by FontStyle.New from the child entry's TreeNode.
    /// </summary>
    public FontStyle FontStyle
    {
      get
      {
        TreeNode viewConditionalNodeLabelStyleFontStyleTreeNode = TreeNode[typedRuleSet.Structure.ViewConditionalNodeLabelStyle__FontStyle];
        return Norrizo.Ralvivia.TypedRuleSet.FontStyle.New(typedRuleSet, viewConditionalNodeLabelStyleFontStyleTreeNode);
      }
      set
      {
        // Null clears the entry instead of dereferencing value.Node.
        if (value == null)
        {
          TreeNode[typedRuleSet.Structure.ViewConditionalNodeLabelStyle__FontStyle, typedRuleSet.RoleNode] = null;
        }
        else
        {
          // Stores the wrapped node itself, so the style refers to the same FontStyle node and not
          // to a copy of its values; the cast throws if that node is not a TreeNode.
          TreeNode[typedRuleSet.Structure.ViewConditionalNodeLabelStyle__FontStyle, typedRuleSet.RoleNode] = (TreeNode) value.Node;
        }
      }
    }
    /// <summary>
    /// Same read and write pattern as FontStyle, for the foreground colour entry.
    /// </summary>
    public Color ForegroundColor
    {
      get
      {
        TreeNode viewConditionalNodeLabelStyleForegroundColorTreeNode = TreeNode[typedRuleSet.Structure.ViewConditionalNodeLabelStyle__ForegroundColor];
        return Norrizo.Ralvivia.TypedRuleSet.Color.New(typedRuleSet, viewConditionalNodeLabelStyleForegroundColorTreeNode);
      }
      set
      {
        if (value == null)
        {
          TreeNode[typedRuleSet.Structure.ViewConditionalNodeLabelStyle__ForegroundColor, typedRuleSet.RoleNode] = null;
        }
        else
        {
          TreeNode[typedRuleSet.Structure.ViewConditionalNodeLabelStyle__ForegroundColor, typedRuleSet.RoleNode] = (TreeNode) value.Node;
        }
      }
    }
    /// <summary>
    /// Orders styles by EvaluationOrder. Styles without an int key all compare as -1, so two of
    /// them are equal, and one with key 0 sorts after them.
    /// </summary>
    public int CompareTo(Object obj)
    {
      if (obj is ViewConditionalNodeLabelStyle)
      {
        return EvaluationOrder.CompareTo(((ViewConditionalNodeLabelStyle)obj).EvaluationOrder);
      }
      else
      {
        // A non-style object throws ArgumentException naming its type; a null obj fails the is
        // test and then throws NullReferenceException at GetType.
        throw new ArgumentException("Cannot compare a ViewConditionalNodeLabelStyle with a " + obj.GetType().ToString());
      }
    }
  }
  /// <summary>
  /// Typed view of an OnlyNode holding an updating action; it is reached through its parent
  /// TreeNode, which may be either of two outgoing-action kinds.
  /// </summary>
  public class UpdatingOnlyNodeAction :
    __TypedRuleSetObject, UpdatingNodeAction, OnlyNodeAction, TypedNodeAction
  {
    /// <summary>
    /// Kept beside the base Node as the concrete OnlyNode, so parent navigation needs no cast.
    /// </summary>
    internal readonly OnlyNode OnlyNode;
    protected UpdatingOnlyNodeAction(TypedRuleSet typedRuleSet, OnlyNode updatingOnlyNodeActionOnlyNode) : base(typedRuleSet, updatingOnlyNodeActionOnlyNode)
    {
      this.OnlyNode = updatingOnlyNodeActionOnlyNode;
    }
    /// <summary>
    /// Same factory rule as the label style: null in gives null out, and a node of another entry
    /// type throws ArgumentException.
    /// </summary>
    internal static UpdatingOnlyNodeAction New(TypedRuleSet typedRuleSet, OnlyNode updatingOnlyNodeActionOnlyNode)
    {
      if (updatingOnlyNodeActionOnlyNode == null) return null;
      if (updatingOnlyNodeActionOnlyNode.Is(typedRuleSet.Structure.UpdatingOnlyNodeAction)) return new UpdatingOnlyNodeAction(typedRuleSet, updatingOnlyNodeActionOnlyNode);
      throw new ArgumentException("Unexpected type of OnlyNode.");
    }
    /// <summary>
    /// Hands the parent TreeNode to UpdatingOutgoingNodeAction.New; whether that parent is accepted
    /// is decided by that factory.
    /// </summary>
    public UpdatingOutgoingNodeAction UpdatingOutgoingNodeAction
    {
      get
      {
        TreeNode updatingOutgoingNodeActionTreeNode = OnlyNode.ParentTreeNode;
        UpdatingOutgoingNodeAction updatingOutgoingNodeAction = Norrizo.Ralvivia.TypedRuleSet.UpdatingOutgoingNodeAction.New(typedRuleSet, updatingOutgoingNodeActionTreeNode);
        return updatingOutgoingNodeAction;
      }
    }
    /// <summary>
    /// Reads the same ParentTreeNode as the property above but builds it through
    /// InsertingUpdatingOutgoingNodeAction.New, so both properties look at one parent under two
    /// typed views.
    /// </summary>
    public InsertingUpdatingOutgoingNodeAction InsertingUpdatingOutgoingNodeAction
    {
      get
      {
        TreeNode insertingUpdatingOutgoingNodeActionTreeNode = OnlyNode.ParentTreeNode;
        InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction = Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction.New(typedRuleSet, insertingUpdatingOutgoingNodeActionTreeNode);
        return insertingUpdatingOutgoingNodeAction;
      }
    }
  }
}
