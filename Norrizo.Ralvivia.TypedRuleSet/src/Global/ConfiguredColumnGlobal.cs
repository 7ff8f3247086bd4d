/*
 * Exposes change, insert, delete and creation-order notifications for ConfiguredColumn nodes as
 * events with typed ConfiguredColumn handlers. It also lazily builds an expression that goes from
 * a ConfiguredColumn to its RelatedColumn. Event accessors wrap the caller's delegate in an
 * _EventConvertor bound to the shared TypedRuleSet and attach its Perform to an event on
 * typedRuleSet.Structure.ConfiguredColumn. The creation-order events use that entry's key-change
 * events. Perform casts the node to TreeNode, builds a ConfiguredColumn through
 * ConfiguredColumn.New and wraps the arguments in EventContextArgs.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  public class ConfiguredColumnGlobal : __TypedRuleSetGlobal
  {
  /// <summary>
  /// Set once by the constructor and used by every event accessor and by the
  /// RelatedColumnExpression getter.
  /// </summary>
  private TypedRuleSet typedRuleSet;

  /// <summary>
  /// Null until RelatedColumnExpression is first read; after that the same instance is returned for
  /// every later read.
  /// </summary>
  private NodeSourceExpression relatedColumnExpression;
  /// <summary>
  /// Lazily created so that parsing and the kind lookups happen only if the expression is actually
  /// needed.
  /// </summary>
  internal NodeSourceExpression RelatedColumnExpression
  {
    get
    {
      // Casting to object makes this a reference null test, so any == operator defined on
      // NodeSourceExpression is not called.
      if ((object)relatedColumnExpression == null)
      {
          // The text is handed to the rule set's ExpressionParser together with the
          // ConfiguredColumn and Column kinds, looked up by name from the node set in that order.
          // A failure in the parser or in FindKind leaves the field null, so the next read tries
          // again.
          relatedColumnExpression = new NodeSourceExpression(typedRuleSet.ExpressionParser, "sourceConfiguredColumn.RelatedColumn", typedRuleSet.WritableNodeSet.FindKind("ConfiguredColumn"), typedRuleSet.WritableNodeSet.FindKind("Column"));
      }
      return relatedColumnExpression;
    }
  }

    /// <summary>
    /// Handler shape for every event here: the affected ConfiguredColumn plus the node set's
    /// arguments wrapped with the rule set.
    /// </summary>
    public delegate void EventDelegate(ConfiguredColumn configuredColumn, EventContextArgs advancedDetails);
    /// <summary>
    /// Variant that also receives the event's string parameters; only _EventWithParametersConvertor
    /// calls it.
    /// </summary>
    public delegate void EventWithParametersDelegate(ConfiguredColumn configuredColumn, string[] parameters, EventContextArgs advancedDetails);
    /// <summary>
    /// Adapts the raw (Node, NodeSetEventArgs) callback to EventDelegate. The same Perform is bound
    /// as Before, After and JustAfter delegates, so they share that signature.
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
      public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
      {
      // Casts to TreeNode, so a node of another type throws InvalidCastException. A new
      // ConfiguredColumn and EventContextArgs are built on each call.
      function.Invoke(ConfiguredColumn.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }
    /// <summary>
    /// Like _EventConvertor, but it also passes args.Parameters through to the handler unchanged.
    /// </summary>
    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
      this.typedRuleSet = typedRuleSet;
      this.function = function;
      }
      public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
      {
      function.Invoke(ConfiguredColumn.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
  public ConfiguredColumnGlobal(TypedRuleSet typedRuleSet)
  {
    this.typedRuleSet = typedRuleSet;
  }
    public event EventDelegate BeforeChange
    {
      add
      {
        // Each add creates its own convertor and delegate and keeps no reference to them in this
        // class.
        typedRuleSet.Structure.ConfiguredColumn.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        // Builds a fresh convertor from the same rule set and handler and passes a new delegate
        // over its Perform to the node set's remove.
        typedRuleSet.Structure.ConfiguredColumn.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate BeforeDelete
    {
      add
      {
        typedRuleSet.Structure.ConfiguredColumn.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.ConfiguredColumn.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate BeforeUpdateCreationOrder
    {
      add
      {
        // The creation-order events map to the node's key-change events, so
        // BeforeUpdateCreationOrder fires on BeforeKeyChange of the ConfiguredColumn entry.
        typedRuleSet.Structure.ConfiguredColumn.BeforeKeyChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.ConfiguredColumn.BeforeKeyChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterChange
    {
      add
      {
        typedRuleSet.Structure.ConfiguredColumn.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.ConfiguredColumn.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterInsert
    {
      add
      {
        typedRuleSet.Structure.ConfiguredColumn.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.ConfiguredColumn.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterDelete
    {
      add
      {
        typedRuleSet.Structure.ConfiguredColumn.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.ConfiguredColumn.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterUpdateCreationOrder
    {
      add
      {
        // The after-stage key event is named OnKeyChange rather than AfterKeyChange, matching how
        // AfterUpdateName in ConfigGlobal uses OnChange.
        typedRuleSet.Structure.ConfiguredColumn.OnKeyChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.ConfiguredColumn.OnKeyChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterChange
    {
      add
      {
        typedRuleSet.Structure.ConfiguredColumn.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.ConfiguredColumn.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterInsert
    {
      add
      {
        typedRuleSet.Structure.ConfiguredColumn.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.ConfiguredColumn.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterDelete
    {
      add
      {
        typedRuleSet.Structure.ConfiguredColumn.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.ConfiguredColumn.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterUpdateCreationOrder
    {
      add
      {
        // Completes the key-change trio. Before, after and just-after handlers for creation order
        // attach to BeforeKeyChange, OnKeyChange and JustAfterKeyChange respectively.
        typedRuleSet.Structure.ConfiguredColumn.JustAfterKeyChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.ConfiguredColumn.JustAfterKeyChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
  }
}
