/*
 * Exposes the SqlScriptNonQueryInfo notifications of a TypedRuleSet as events whose handlers
 * receive typed records instead of raw nodes. Each event accessor wraps the caller's handler in an
 * _EventConvertor that holds the rule set. It then attaches that convertor's Perform to the
 * matching event on typedRuleSet.Structure.SqlScriptNonQueryInfo. When the node set raises that
 * event, Perform casts the node to LinkNode and builds a SqlScriptNonQueryInfo through New and an
 * EventContextArgs from the raw arguments, then calls the handler. The rule set given to the
 * constructor is the only shared state, and it is read on every subscribe, unsubscribe and raise.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  public class SqlScriptNonQueryInfoGlobal : __TypedRuleSetGlobal
  {
    /// <summary>
    /// Supplies the Structure whose node-set events are wrapped and is passed to every convertor;
    /// nothing in this class reassigns it after construction.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    /// <summary>
    /// No null check is made, so a null rule set only shows up as a NullReferenceException when an
    /// event accessor first reads Structure.
    /// </summary>
    public SqlScriptNonQueryInfoGlobal(TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }


    /// <summary>
    /// Typed handler shape: the wrapped record plus context built from the raw node-set arguments
    /// and this rule set.
    /// </summary>
    public delegate void EventDelegate(SqlScriptNonQueryInfo sqlScriptNonQueryInfo, EventContextArgs advancedDetails);

    /// <summary>
    /// Adapts the node-set callback shape (Node, NodeSetEventArgs) to EventDelegate; its Perform
    /// method is what the underlying event actually holds.
    /// </summary>
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      /// <summary>
      /// Caller's handler, called once each time the underlying event is raised.
      /// </summary>
      private SqlScriptNonQueryInfoGlobal.EventDelegate function;

      public _EventConvertor(TypedRuleSet typedRuleSet, SqlScriptNonQueryInfoGlobal.EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      
      /// <summary>
      /// Each raise builds a new SqlScriptNonQueryInfo and a new EventContextArgs, so a handler
      /// never receives the same wrapper object twice.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        // The explicit cast throws InvalidCastException if the raised node is not a LinkNode, and
        // a null handler fails here when the event is raised rather than when it is subscribed.
        function(
          SqlScriptNonQueryInfo.New(
            this.typedRuleSet,
            (LinkNode)updatedNode
            ),
          new EventContextArgs(
            args,
            typedRuleSet
            )
          );
      }
    }

    /// <summary>
    /// Variant handler shape that also receives the string parameters carried by the raw event
    /// arguments.
    /// </summary>
    public delegate void EventWithParametersDelegate(SqlScriptNonQueryInfo sqlScriptNonQueryInfo, string[] parameters, EventContextArgs advancedDetails);

    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private SqlScriptNonQueryInfoGlobal.EventWithParametersDelegate function;

      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, SqlScriptNonQueryInfoGlobal.EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }      
      
      /// <summary>
      /// Same conversion as _EventConvertor.Perform, with args.Parameters passed between the record
      /// and the context.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function(
          SqlScriptNonQueryInfo.New(
            this.typedRuleSet,
            (LinkNode)updatedNode
            ),
          args.Parameters,
          new EventContextArgs(
            args,
            typedRuleSet
            )
          );
      }
    }

    /// <summary>
    /// Forwards to the structure's BeforeChange by wrapping the handler as a
    /// BeforeNodeActionDelegate over a new convertor.
    /// </summary>
    public event SqlScriptNonQueryInfoGlobal.EventDelegate BeforeChange
    {
      add
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      // Unsubscribing builds a new convertor from the same rule set and handler and removes a
      // delegate over its Perform from the underlying event.
      remove
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    /// <summary>
    /// Same pattern as BeforeChange, bound to the structure's BeforeDelete.
    /// </summary>
    public event SqlScriptNonQueryInfoGlobal.EventDelegate BeforeDelete
    {
      add
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    /// <summary>
    /// After-events use AfterNodeActionDelegate; the same Perform fits because it takes the (Node,
    /// NodeSetEventArgs) pair.
    /// </summary>
    public event SqlScriptNonQueryInfoGlobal.EventDelegate AfterChange
    {
      add
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    /// <summary>
    /// Bound to AfterInsert on the structure; there is no matching before-insert event in this
    /// class.
    /// </summary>
    public event SqlScriptNonQueryInfoGlobal.EventDelegate AfterInsert
    {
      add
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    public event SqlScriptNonQueryInfoGlobal.EventDelegate AfterDelete
    {
      add
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    /// <summary>
    /// JustAfter-events wrap the same Perform as a JustAfterNodeActionDelegate; the conversion to a
    /// typed record does not change.
    /// </summary>
    public event SqlScriptNonQueryInfoGlobal.EventDelegate JustAfterChange
    {
      add
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    public event SqlScriptNonQueryInfoGlobal.EventDelegate JustAfterInsert
    {
      add
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    public event SqlScriptNonQueryInfoGlobal.EventDelegate JustAfterDelete
    {
      add
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.SqlScriptNonQueryInfo.JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new SqlScriptNonQueryInfoGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
  }
}
