/*
 * Exposes change, insert, delete and rename notifications for Config nodes as events whose
 * handlers receive a typed Config. Each accessor wraps the caller's delegate in an _EventConvertor
 * bound to the shared TypedRuleSet and attaches its Perform to an event on typedRuleSet.Structure.
 * Whole-node events go to Structure.Config, while the three name events go to the separate
 * Config__Name entry. As a result, a handler on AfterChange is attached to a different source than
 * one on AfterUpdateName. Perform casts the node to HeapNode, builds a Config through Config.New
 * and wraps the arguments in EventContextArgs.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  public class ConfigGlobal : __TypedRuleSetGlobal
  {
  /// <summary>
  /// Set once by the constructor. It is the only state here, read by every accessor both to reach
  /// Structure and to give each convertor its context.
  /// </summary>
  private TypedRuleSet typedRuleSet;

    /// <summary>
    /// Handler shape for every event here, including the name events: the affected Config plus the
    /// arguments wrapped with the rule set.
    /// </summary>
    public delegate void EventDelegate(Config config, EventContextArgs advancedDetails);
    /// <summary>
    /// Same as EventDelegate with the event's string parameters passed on their own; only
    /// _EventWithParametersConvertor produces calls of this shape.
    /// </summary>
    public delegate void EventWithParametersDelegate(Config config, string[] parameters, EventContextArgs advancedDetails);
    /// <summary>
    /// Turns a raw node callback into an EventDelegate call. One Perform serves the Before, After
    /// and JustAfter delegate types, which therefore share its signature.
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
      /// The node is cast to HeapNode, not TreeNode as for BoolField or ConfiguredColumn. A node of
      /// any other type throws InvalidCastException before the handler is reached.
      /// </summary>
      public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
      {
      function.Invoke(Config.New(typedRuleSet, (WritableNodeSet.HeapNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }
    /// <summary>
    /// Like _EventConvertor, but it also hands args.Parameters to the handler unchanged.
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
      // A new Config and EventContextArgs are created on every call, so handlers should not rely
      // on getting the same wrapper instance twice.
      function.Invoke(Config.New(typedRuleSet, (WritableNodeSet.HeapNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
  public ConfigGlobal(TypedRuleSet typedRuleSet)
  {
    this.typedRuleSet = typedRuleSet;
  }
    public event EventDelegate BeforeChange
    {
      add
      {
        // Each add creates a new convertor and delegate; the Before events bind through
        // BeforeNodeActionDelegate.
        typedRuleSet.Structure.Config.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        // Builds a fresh convertor from the same rule set and handler and passes a new delegate
        // over its Perform to the node set's remove.
        typedRuleSet.Structure.Config.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate BeforeDelete
    {
      add
      {
        typedRuleSet.Structure.Config.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.Config.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate BeforeUpdateName
    {
      add
      {
        // Hooks Config__Name.BeforeChange rather than a Config event. The handler still gets a
        // Config, built from the node that entry reports, so that node must be a HeapNode for the
        // cast in Perform.
        typedRuleSet.Structure.Config__Name.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.Config__Name.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterChange
    {
      add
      {
        typedRuleSet.Structure.Config.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.Config.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterInsert
    {
      add
      {
        typedRuleSet.Structure.Config.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.Config.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterDelete
    {
      add
      {
        typedRuleSet.Structure.Config.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.Config.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterUpdateName
    {
      add
      {
        // AfterUpdateName attaches to Config__Name.OnChange, whereas the whole-node AfterChange
        // uses Config.AfterChange. The Before and JustAfter name events use BeforeChange and
        // JustAfterChange on the same Config__Name entry.
        typedRuleSet.Structure.Config__Name.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.Config__Name.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterChange
    {
      add
      {
        typedRuleSet.Structure.Config.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.Config.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterInsert
    {
      add
      {
        typedRuleSet.Structure.Config.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.Config.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterDelete
    {
      add
      {
        typedRuleSet.Structure.Config.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.Config.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterUpdateName
    {
      add
      {
        // Uses JustAfterNodeActionDelegate like the other JustAfter events; only the source entry,
        // Config__Name, differs.
        typedRuleSet.Structure.Config__Name.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.Config__Name.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
  }
}
