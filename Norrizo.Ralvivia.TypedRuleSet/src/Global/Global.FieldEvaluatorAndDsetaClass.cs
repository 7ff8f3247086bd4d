/*
 * Exposes a rule set's node-level change notifications as typed events for two kinds of item:
 * field evaluators and DsetaClass entries. Each public event accessor wraps the subscriber in a
 * small struct whose Perform method fits the node-level delegate signature, and attaches that
 * method to the matching event under typedRuleSet.Structure. When the structure raises the event,
 * Perform casts the raw node to the expected node type and wraps it through the typed class's New
 * factory. It then calls the subscriber with a new EventContextArgs. DsetaClassGlobal also builds
 * four boolean expressions over the DsetaClass kind on first use and caches them.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  #region FieldEvaluatorGlobal

  /// <summary>
  /// Keeps no subscriber list of its own: every add and remove goes straight to the node-level
  /// events on the rule set's structure.
  /// </summary>
  public class FieldEvaluatorGlobal : __TypedRuleSetGlobal
  {
    /// <summary>
    /// Supplies the structure whose events are forwarded, and the context passed to every wrapped
    /// node and EventContextArgs.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    public FieldEvaluatorGlobal(TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }

    #region Events

    #region Delegates

    /// <summary>
    /// Signature subscribers implement: the affected node already wrapped as a FieldEvaluator, plus
    /// context built from the raw node-set event arguments.
    /// </summary>
    public delegate void EventDelegate(
      FieldEvaluator fieldEvaluator,
      EventContextArgs advancedDetails);
    /// <summary>
    /// Variant that also receives the string parameters carried on NodeSetEventArgs, placed between
    /// the node and the context.
    /// </summary>
    public delegate void EventWithParametersDelegate(
      FieldEvaluator fieldEvaluator,
      string[] parameters,
      EventContextArgs advancedDetails);

    #endregion Delegates

    #region EventConvertors

    /// <summary>
    /// Captures the rule set and the typed handler, so Perform can be bound to
    /// BeforeNodeActionDelegate, AfterNodeActionDelegate and JustAfterNodeActionDelegate, since all
    /// three take a Node and NodeSetEventArgs.
    /// </summary>
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      private FieldEvaluatorGlobal.EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, FieldEvaluatorGlobal.EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      /// <summary>
      /// The cast to LinkNode throws InvalidCastException if the structure reports a node of any
      /// other type. A new EventContextArgs is created on every call.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function(
          FieldEvaluator.New(typedRuleSet, (LinkNode) updatedNode),
          new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Same adaptation as _EventConvertor, but also hands args.Parameters to the handler.
    /// </summary>
    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private FieldEvaluatorGlobal.EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, FieldEvaluatorGlobal.EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function(
          FieldEvaluator.New(typedRuleSet, (LinkNode) updatedNode),
          args.Parameters,
          new EventContextArgs(args, typedRuleSet));
      }
    }

    #endregion EventConvertors

    /// <summary>
    /// For example, subscribing handler h attaches new _EventConvertor(typedRuleSet, h).Perform to
    /// Structure.FieldEvaluator.BeforeChange. When that event fires for node n, h receives
    /// FieldEvaluator.New(typedRuleSet, (LinkNode) n) and new EventContextArgs(args, typedRuleSet).
    /// </summary>
    public event FieldEvaluatorGlobal.EventDelegate BeforeChange
    {
      add
      {
        typedRuleSet.Structure.FieldEvaluator.BeforeChange += new BeforeNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        // Remove builds a second convertor from the same rule set and handler and passes its
        // Perform to the node-level remove.
        typedRuleSet.Structure.FieldEvaluator.BeforeChange -= new BeforeNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// Follows the BeforeChange pattern, but hooks the structure's BeforeDelete.
    /// </summary>
    public event FieldEvaluatorGlobal.EventDelegate BeforeDelete
    {
      add
      {
        typedRuleSet.Structure.FieldEvaluator.BeforeDelete += new BeforeNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.FieldEvaluator.BeforeDelete -= new BeforeNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// The field-value events hook FieldEvaluator__FieldValue rather than FieldEvaluator. The node
    /// that event reports is still cast to LinkNode and wrapped as a FieldEvaluator.
    /// </summary>
    public event FieldEvaluatorGlobal.EventDelegate BeforeUpdateFieldValue
    {
      add
      {
        typedRuleSet.Structure.FieldEvaluator__FieldValue.BeforeChange += new BeforeNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.FieldEvaluator__FieldValue.BeforeChange -= new BeforeNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// The After events wrap handlers as AfterNodeActionDelegate. The Before and JustAfter events
    /// use their own delegate types over the same Perform.
    /// </summary>
    public event FieldEvaluatorGlobal.EventDelegate AfterChange
    {
      add
      {
        typedRuleSet.Structure.FieldEvaluator.AfterChange += new AfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.FieldEvaluator.AfterChange -= new AfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    public event FieldEvaluatorGlobal.EventDelegate AfterInsert
    {
      add
      {
        typedRuleSet.Structure.FieldEvaluator.AfterInsert += new AfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.FieldEvaluator.AfterInsert -= new AfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    public event FieldEvaluatorGlobal.EventDelegate AfterDelete
    {
      add
      {
        typedRuleSet.Structure.FieldEvaluator.AfterDelete += new AfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.FieldEvaluator.AfterDelete -= new AfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// Maps to OnChange on the value node, whereas the other After events map to AfterChange,
    /// AfterInsert or AfterDelete.
    /// </summary>
    public event FieldEvaluatorGlobal.EventDelegate AfterUpdateFieldValue
    {
      add
      {
        typedRuleSet.Structure.FieldEvaluator__FieldValue.OnChange += new AfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.FieldEvaluator__FieldValue.OnChange -= new AfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// JustAfter events forward to the structure's JustAfter events of the same name, using
    /// JustAfterNodeActionDelegate.
    /// </summary>
    public event FieldEvaluatorGlobal.EventDelegate JustAfterChange
    {
      add
      {
        typedRuleSet.Structure.FieldEvaluator.JustAfterChange += new JustAfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.FieldEvaluator.JustAfterChange -= new JustAfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    public event FieldEvaluatorGlobal.EventDelegate JustAfterInsert
    {
      add
      {
        typedRuleSet.Structure.FieldEvaluator.JustAfterInsert += new JustAfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.FieldEvaluator.JustAfterInsert -= new JustAfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    public event FieldEvaluatorGlobal.EventDelegate JustAfterDelete
    {
      add
      {
        typedRuleSet.Structure.FieldEvaluator.JustAfterDelete += new JustAfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.FieldEvaluator.JustAfterDelete -= new JustAfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// Uses the value node's JustAfterChange. It completes the set of three field-value events,
    /// alongside BeforeUpdateFieldValue and AfterUpdateFieldValue.
    /// </summary>
    public event FieldEvaluatorGlobal.EventDelegate JustAfterUpdateFieldValue
    {
      add
      {
        typedRuleSet.Structure.FieldEvaluator__FieldValue.JustAfterChange += new JustAfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.FieldEvaluator__FieldValue.JustAfterChange -= new JustAfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    #endregion Events

  }

  #endregion FieldEvaluatorGlobal

  #region DsetaClassGlobal

  /// <summary>
  /// Counterpart of FieldEvaluatorGlobal for DsetaClass nodes. It forwards events the same way, has
  /// no field-value events, and adds four cached boolean expressions.
  /// </summary>
  public class DsetaClassGlobal : __TypedRuleSetGlobal
  {
    /// <summary>
    /// Each of the four expression fields stays null until its property is first read; after that,
    /// the same instance is returned.
    /// </summary>
    private Expression.BoolSourceExpression isRuleSetDsetaClassExpression;
    internal Expression.BoolSourceExpression IsRuleSetDsetaClassExpression
    {
      get
      {
        // Parses the member path text with the rule set's ExpressionParser against the DsetaClass
        // kind, looked up by name in the writable node set. The kind lookup and the parse happen
        // only on the first read.
        if (isRuleSetDsetaClassExpression == null)
          isRuleSetDsetaClassExpression = new Expression.BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceDsetaClass.IsRuleSetDsetaClass", typedRuleSet.WritableNodeSet.FindKind("DsetaClass"));
        return isRuleSetDsetaClassExpression;          
      }
    }

    private Expression.BoolSourceExpression isAccessingDsetaClassExpression;
    internal Expression.BoolSourceExpression IsAccessingDsetaClassExpression
    {
      get
      {
        // Same lazy pattern as IsRuleSetDsetaClassExpression; only the member path differs.
        if (isAccessingDsetaClassExpression == null)
          isAccessingDsetaClassExpression = new Expression.BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceDsetaClass.IsAccessingDsetaClass", typedRuleSet.WritableNodeSet.FindKind("DsetaClass"));
        return isAccessingDsetaClassExpression;          
      }
    }

    private Expression.BoolSourceExpression isDualDsetaClassExpression;
    internal Expression.BoolSourceExpression IsDualDsetaClassExpression
    {
      get
      {
        // Same lazy pattern, for the IsDualDsetaClass member path.
        if (isDualDsetaClassExpression == null)
          isDualDsetaClassExpression = new Expression.BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceDsetaClass.IsDualDsetaClass", typedRuleSet.WritableNodeSet.FindKind("DsetaClass"));
        return isDualDsetaClassExpression;          
      }
    }

    private Expression.BoolSourceExpression isApplicationDsetaClassExpression;
    internal Expression.BoolSourceExpression IsApplicationDsetaClassExpression
    {
      get
      {
        // Same lazy pattern, for the IsApplicationDsetaClass member path.
        if (isApplicationDsetaClassExpression == null)
          isApplicationDsetaClassExpression = new Expression.BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceDsetaClass.IsApplicationDsetaClass", typedRuleSet.WritableNodeSet.FindKind("DsetaClass"));
        return isApplicationDsetaClassExpression;          
      }
    }

    /// <summary>
    /// Read by the expression getters and by every event accessor; within this class it is assigned
    /// only in the constructor.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    public DsetaClassGlobal(TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }

    #region Events

    #region Delegates

    /// <summary>
    /// Handlers receive the affected node wrapped as a DsetaClass, plus context built from the
    /// node-set event arguments.
    /// </summary>
    public delegate void EventDelegate(
      DsetaClass dsetaClass,
      EventContextArgs advancedDetails);
    public delegate void EventWithParametersDelegate(
      DsetaClass dsetaClass,
      string[] parameters,
      EventContextArgs advancedDetails);

    #endregion Delegates

    #region EventConvertors

    /// <summary>
    /// Binds Perform to the node-level delegate types in the same way as the field evaluator
    /// convertor.
    /// </summary>
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      private DsetaClassGlobal.EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, DsetaClassGlobal.EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      /// <summary>
      /// DsetaClass nodes are cast to HeapNode, whereas field evaluators use LinkNode; a node of
      /// any other type throws InvalidCastException.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function(
          DsetaClass.New(typedRuleSet, (HeapNode) updatedNode),
          new EventContextArgs(args, typedRuleSet));
      }
    }

    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private DsetaClassGlobal.EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, DsetaClassGlobal.EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      /// <summary>
      /// Passes args.Parameters unchanged between the wrapped node and the context.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function(
          DsetaClass.New(typedRuleSet, (HeapNode) updatedNode),
          args.Parameters,
          new EventContextArgs(args, typedRuleSet));
      }
    }

    #endregion EventConvertors

    /// <summary>
    /// Same forwarding as FieldEvaluatorGlobal, but targets the events on
    /// typedRuleSet.Structure.DsetaClass.
    /// </summary>
    public event DsetaClassGlobal.EventDelegate BeforeChange
    {
      add
      {
        typedRuleSet.Structure.DsetaClass.BeforeChange += new BeforeNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.DsetaClass.BeforeChange -= new BeforeNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    public event DsetaClassGlobal.EventDelegate BeforeDelete
    {
      add
      {
        typedRuleSet.Structure.DsetaClass.BeforeDelete += new BeforeNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.DsetaClass.BeforeDelete -= new BeforeNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// Handlers are wrapped as AfterNodeActionDelegate. Each add creates a new convertor holding
    /// the rule set and the handler.
    /// </summary>
    public event DsetaClassGlobal.EventDelegate AfterChange
    {
      add
      {
        typedRuleSet.Structure.DsetaClass.AfterChange += new AfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.DsetaClass.AfterChange -= new AfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    public event DsetaClassGlobal.EventDelegate AfterInsert
    {
      add
      {
        typedRuleSet.Structure.DsetaClass.AfterInsert += new AfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.DsetaClass.AfterInsert -= new AfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    public event DsetaClassGlobal.EventDelegate AfterDelete
    {
      add
      {
        typedRuleSet.Structure.DsetaClass.AfterDelete += new AfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.DsetaClass.AfterDelete -= new AfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// Forwards to the structure's JustAfterChange on the DsetaClass node, wrapped as
    /// JustAfterNodeActionDelegate.
    /// </summary>
    public event DsetaClassGlobal.EventDelegate JustAfterChange
    {
      add
      {
        typedRuleSet.Structure.DsetaClass.JustAfterChange += new JustAfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.DsetaClass.JustAfterChange -= new JustAfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    public event DsetaClassGlobal.EventDelegate JustAfterInsert
    {
      add
      {
        typedRuleSet.Structure.DsetaClass.JustAfterInsert += new JustAfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.DsetaClass.JustAfterInsert -= new JustAfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// The last forwarded DsetaClass event: it hooks JustAfterDelete with the same add and remove
    /// pattern as the others.
    /// </summary>
    public event DsetaClassGlobal.EventDelegate JustAfterDelete
    {
      add
      {
        typedRuleSet.Structure.DsetaClass.JustAfterDelete += new JustAfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.DsetaClass.JustAfterDelete -= new JustAfterNodeActionDelegate(
          new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    #endregion Events

  }

  #endregion DsetaClassGlobal

}
