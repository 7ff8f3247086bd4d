/*
 * Exposes the node set's change, insert and delete notifications for BoolField nodes as events
 * whose handlers receive a typed BoolField instead of a raw node. Each event accessor wraps the
 * caller's delegate in an _EventConvertor struct bound to the shared TypedRuleSet. It then
 * attaches that convertor's Perform to the matching event on typedRuleSet.Structure.BoolField.
 * When the node set fires, Perform casts the node to TreeNode, builds a BoolField through
 * BoolField.New and wraps the raw arguments in EventContextArgs before calling the handler. The
 * class keeps no handler list of its own, and its only state is the TypedRuleSet reference.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  public class BoolFieldGlobal : __TypedRuleSetGlobal
  {
  /// <summary>
  /// Set once by the constructor and read by every accessor; it supplies the Structure events and
  /// is also the context handed to each convertor.
  /// </summary>
  private TypedRuleSet typedRuleSet;

    /// <summary>
    /// Handler shape for every event in this class: the affected field as a BoolField, plus the
    /// node set's arguments wrapped together with the rule set.
    /// </summary>
    public delegate void EventDelegate(BoolField boolField, EventContextArgs advancedDetails);
    /// <summary>
    /// Same as EventDelegate, but the event's string parameters are passed separately; only
    /// _EventWithParametersConvertor adapts to this shape.
    /// </summary>
    public delegate void EventWithParametersDelegate(BoolField boolField, string[] parameters, EventContextArgs advancedDetails);
    /// <summary>
    /// Adapts the node set's (Node, NodeSetEventArgs) callback to EventDelegate. Its Perform is
    /// bound as Before, After and JustAfter delegates alike, so all three delegate types share that
    /// signature.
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
      /// If the node is not a TreeNode, the cast throws InvalidCastException before the handler
      /// runs. A new BoolField and a new EventContextArgs are built on every call.
      /// </summary>
      public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
      {
      function.Invoke(BoolField.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }
    /// <summary>
    /// Works like _EventConvertor but also forwards args.Parameters, the raw string array, as the
    /// handler's second argument.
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
      function.Invoke(BoolField.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
  public BoolFieldGlobal(TypedRuleSet typedRuleSet)
  {
    this.typedRuleSet = typedRuleSet;
  }
    public event EventDelegate BeforeChange
    {
      add
      {
        // Each add allocates a new convertor and a new delegate around it; nothing is kept in this
        // class to find them again.
        typedRuleSet.Structure.BoolField.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        // Builds a fresh convertor from the same rule set and handler and passes a new delegate
        // over its Perform to the node set's remove.
        typedRuleSet.Structure.BoolField.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate BeforeDelete
    {
      add
      {
        typedRuleSet.Structure.BoolField.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BoolField.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterChange
    {
      add
      {
        typedRuleSet.Structure.BoolField.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BoolField.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterInsert
    {
      add
      {
        typedRuleSet.Structure.BoolField.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BoolField.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterDelete
    {
      add
      {
        typedRuleSet.Structure.BoolField.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BoolField.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// The Before, After and JustAfter timing comes entirely from which Structure event is used;
    /// the JustAfter events bind through JustAfterNodeActionDelegate.
    /// </summary>
    public event EventDelegate JustAfterChange
    {
      add
      {
        typedRuleSet.Structure.BoolField.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BoolField.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterInsert
    {
      add
      {
        typedRuleSet.Structure.BoolField.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BoolField.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterDelete
    {
      add
      {
        typedRuleSet.Structure.BoolField.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.BoolField.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
  }
}
