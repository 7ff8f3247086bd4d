/*
 * Adapts the untyped node-set events of the rule set's structure into events whose handlers
 * receive typed action objects. Each public event accessor wraps the caller's handler in a small
 * struct convertor. It then hooks the convertor's Perform method onto the matching event of
 * typedRuleSet.Structure.UpdatingNodeAction or typedRuleSet.Structure.TreeNodeAction. When that
 * event fires, Perform turns the raw node into a typed action through
 * _InterfaceManager.TypedNodeActionNew and wraps the raw args in an EventContextArgs. The only
 * shared state is the TypedRuleSet passed to the constructor, which every convertor carries.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using _Node = Norrizo.Ralvivia.WritableNodeSet.Node;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  /// <summary>
  /// Offers eight events, each forwarding to the event of the same name on
  /// typedRuleSet.Structure.UpdatingNodeAction, with handlers typed to UpdatingNodeAction.
  /// </summary>
  public class UpdatingNodeActionGlobal : __TypedRuleSetGlobal
  {
    /// <summary>
    /// Handler shape for every event below: the fired node as an UpdatingNodeAction, plus an
    /// EventContextArgs built from the raw NodeSetEventArgs and this rule set.
    /// </summary>
    public delegate void EventDelegate( UpdatingNodeAction updatingNodeAction, EventContextArgs advancedDetails);
    /// <summary>
    /// Like EventDelegate, but it also receives the string array taken from
    /// NodeSetEventArgs.Parameters.
    /// </summary>
    public delegate void EventWithParametersDelegate( UpdatingNodeAction updatingNodeAction, string[] parameters, EventContextArgs advancedDetails);
    /// <summary>
    /// Binds a rule set to a typed handler so that Perform matches the untyped (_Node,
    /// NodeSetEventArgs) signature the structure's events expect.
    /// </summary>
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor( TypedRuleSet typedRuleSet, EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      /// <summary>
      /// A new typed wrapper and a new EventContextArgs are built on each firing, so handlers get
      /// no object shared with earlier calls.
      /// </summary>
      public void Perform( _Node updatedNode, NodeSetEventArgs args)
      {
        // Both casts are explicit, so a node that is not an OnlyNode, or a wrapper that is not an
        // UpdatingNodeAction, throws InvalidCastException before the handler runs.
        function( (UpdatingNodeAction) _InterfaceManager.TypedNodeActionNew( typedRuleSet, (OnlyNode) updatedNode), new EventContextArgs( args, typedRuleSet));
      }
    }
    /// <summary>
    /// Same adaptation as _EventConvertor, but it passes args.Parameters through to handlers that
    /// take parameters.
    /// </summary>
    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor( TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform( _Node updatedNode, NodeSetEventArgs args)
      {
        function( (UpdatingNodeAction) _InterfaceManager.TypedNodeActionNew( typedRuleSet, (OnlyNode) updatedNode), args.Parameters, new EventContextArgs( args, typedRuleSet));
      }
    }
    /// <summary>
    /// Rule set whose Structure supplies the underlying events and which is handed to every
    /// convertor and typed wrapper.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    public UpdatingNodeActionGlobal( TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }
    /// <summary>
    /// Subscribing hooks a freshly built convertor's Perform onto
    /// Structure.UpdatingNodeAction.BeforeChange. The public event keeps no handler list of its
    /// own.
    /// </summary>
    public event EventDelegate BeforeChange
    {
      add
      {
        typedRuleSet.Structure.UpdatingNodeAction.BeforeChange += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        // Removal builds a new convertor from the same rule set and handler instead of reusing the
        // one created in add.
        typedRuleSet.Structure.UpdatingNodeAction.BeforeChange -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate BeforeDelete
    {
      add
      {
        typedRuleSet.Structure.UpdatingNodeAction.BeforeDelete += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.UpdatingNodeAction.BeforeDelete -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterChange
    {
      add
      {
        typedRuleSet.Structure.UpdatingNodeAction.AfterChange += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.UpdatingNodeAction.AfterChange -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterInsert
    {
      add
      {
        typedRuleSet.Structure.UpdatingNodeAction.AfterInsert += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.UpdatingNodeAction.AfterInsert -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
    /// <summary>
    /// Follows the same add and remove pattern as BeforeChange, here targeting AfterDelete.
    /// </summary>
    public event EventDelegate AfterDelete
    {
      add
      {
        typedRuleSet.Structure.UpdatingNodeAction.AfterDelete += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.UpdatingNodeAction.AfterDelete -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
    /// <summary>
    /// Same pattern, forwarding to the JustAfterChange event of Structure.UpdatingNodeAction.
    /// </summary>
    public event EventDelegate JustAfterChange
    {
      add
      {
        typedRuleSet.Structure.UpdatingNodeAction.JustAfterChange += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.UpdatingNodeAction.JustAfterChange -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate JustAfterInsert
    {
      add
      {
        typedRuleSet.Structure.UpdatingNodeAction.JustAfterInsert += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.UpdatingNodeAction.JustAfterInsert -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
    /// <summary>
    /// Last of the eight events, forwarding to JustAfterDelete with the same add and remove
    /// pattern.
    /// </summary>
    public event EventDelegate JustAfterDelete
    {
      add
      {
        typedRuleSet.Structure.UpdatingNodeAction.JustAfterDelete += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.UpdatingNodeAction.JustAfterDelete -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
  }

  /// <summary>
  /// Mirrors UpdatingNodeActionGlobal member for member, but it targets
  /// typedRuleSet.Structure.TreeNodeAction and hands handlers a TreeNodeAction.
  /// </summary>
  public class TreeNodeActionGlobal : __TypedRuleSetGlobal
  {
    /// <summary>
    /// Handlers get the fired node as a TreeNodeAction plus the wrapped event context.
    /// </summary>
    public delegate void EventDelegate( TreeNodeAction treeNodeAction, EventContextArgs advancedDetails);
    public delegate void EventWithParametersDelegate( TreeNodeAction treeNodeAction, string[] parameters, EventContextArgs advancedDetails);
    /// <summary>
    /// Captures the rule set and a TreeNodeAction handler so Perform fits the structure's untyped
    /// event signature.
    /// </summary>
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor( TypedRuleSet typedRuleSet, EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform( _Node updatedNode, NodeSetEventArgs args)
      {
        // Casts to OnlyNode and then to TreeNodeAction, so a node of another kind throws
        // InvalidCastException instead of reaching the handler.
        function( (TreeNodeAction) _InterfaceManager.TypedNodeActionNew( typedRuleSet, (OnlyNode) updatedNode), new EventContextArgs( args, typedRuleSet));
      }
    }
    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor( TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform( _Node updatedNode, NodeSetEventArgs args)
      {
        // Same as the plain convertor, with NodeSetEventArgs.Parameters passed between the typed
        // action and the context.
        function( (TreeNodeAction) _InterfaceManager.TypedNodeActionNew( typedRuleSet, (OnlyNode) updatedNode), args.Parameters, new EventContextArgs( args, typedRuleSet));
      }
    }
    /// <summary>
    /// Rule set supplying Structure.TreeNodeAction and passed into each convertor built by the
    /// accessors.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    public TreeNodeActionGlobal( TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }
    /// <summary>
    /// Adding hooks a new convertor onto Structure.TreeNodeAction.BeforeChange, and removing builds
    /// another one from the same rule set and handler.
    /// </summary>
    public event EventDelegate BeforeChange
    {
      add
      {
        typedRuleSet.Structure.TreeNodeAction.BeforeChange += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.TreeNodeAction.BeforeChange -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate BeforeDelete
    {
      add
      {
        typedRuleSet.Structure.TreeNodeAction.BeforeDelete += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.TreeNodeAction.BeforeDelete -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterChange
    {
      add
      {
        typedRuleSet.Structure.TreeNodeAction.AfterChange += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.TreeNodeAction.AfterChange -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterInsert
    {
      add
      {
        typedRuleSet.Structure.TreeNodeAction.AfterInsert += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.TreeNodeAction.AfterInsert -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterDelete
    {
      add
      {
        typedRuleSet.Structure.TreeNodeAction.AfterDelete += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.TreeNodeAction.AfterDelete -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate JustAfterChange
    {
      add
      {
        typedRuleSet.Structure.TreeNodeAction.JustAfterChange += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.TreeNodeAction.JustAfterChange -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate JustAfterInsert
    {
      add
      {
        typedRuleSet.Structure.TreeNodeAction.JustAfterInsert += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.TreeNodeAction.JustAfterInsert -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
    /// <summary>
    /// Final event, with the same pattern applied to TreeNodeAction's JustAfterDelete.
    /// </summary>
    public event EventDelegate JustAfterDelete
    {
      add
      {
        typedRuleSet.Structure.TreeNodeAction.JustAfterDelete += new _EventConvertor( typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.TreeNodeAction.JustAfterDelete -= new _EventConvertor( typedRuleSet, value).Perform;
      }
    }
  }
}
