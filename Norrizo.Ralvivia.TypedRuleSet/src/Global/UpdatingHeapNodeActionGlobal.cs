/*
 * Turns the UpdatingHeapNodeAction notifications of a TypedRuleSet into events with typed
 * handlers. Subscribing wraps the handler in an _EventConvertor that carries the rule set, and
 * attaches the convertor's Perform to the same-named event on
 * typedRuleSet.Structure.UpdatingHeapNodeAction. On each raise, Perform casts the raw node to
 * OnlyNode and wraps it with UpdatingHeapNodeAction.New. It then pairs that record with an
 * EventContextArgs made from the raw arguments and the rule set before calling the handler.
 * Before, After and JustAfter events differ only in the delegate type used to attach Perform.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  public class UpdatingHeapNodeActionGlobal : __TypedRuleSetGlobal
  {
    /// <summary>
    /// Rule set whose Structure provides the wrapped events; it is set once in the constructor and
    /// read by every accessor and convertor.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    /// <summary>
    /// The argument is stored without checking, so a null value fails with NullReferenceException
    /// at the first event subscription.
    /// </summary>
    public UpdatingHeapNodeActionGlobal(TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }


    /// <summary>
    /// Typed handler shape: the UpdatingHeapNodeAction record and the context built from the raw
    /// event arguments.
    /// </summary>
    public delegate void EventDelegate(UpdatingHeapNodeAction updatingHeapNodeAction, EventContextArgs advancedDetails);

    /// <summary>
    /// Holds the rule set and the caller's handler so that Perform can match the (Node,
    /// NodeSetEventArgs) callback shape expected by the node set.
    /// </summary>
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      private UpdatingHeapNodeActionGlobal.EventDelegate function;

      public _EventConvertor(TypedRuleSet typedRuleSet, UpdatingHeapNodeActionGlobal.EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      
      /// <summary>
      /// Runs once per raise and creates a new record and a new context object every time; nothing
      /// is cached between raises.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        // The cast to OnlyNode throws InvalidCastException for any other node kind; a null handler
        // throws NullReferenceException here, at raise time.
        function(
          UpdatingHeapNodeAction.New(
            this.typedRuleSet,
            (OnlyNode)updatedNode
            ),
          new EventContextArgs(
            args,
            typedRuleSet
            )
          );
      }
    }

    /// <summary>
    /// Handler shape that additionally receives the string parameters from the raw event arguments.
    /// </summary>
    public delegate void EventWithParametersDelegate(UpdatingHeapNodeAction updatingHeapNodeAction, string[] parameters, EventContextArgs advancedDetails);

    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private UpdatingHeapNodeActionGlobal.EventWithParametersDelegate function;

      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, UpdatingHeapNodeActionGlobal.EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }      
      
      /// <summary>
      /// Same conversion as _EventConvertor.Perform, with args.Parameters passed as the middle
      /// argument.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function(
          UpdatingHeapNodeAction.New(
            this.typedRuleSet,
            (OnlyNode)updatedNode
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
    /// Wraps the handler as a BeforeNodeActionDelegate and adds it to the structure's BeforeChange.
    /// </summary>
    public event UpdatingHeapNodeActionGlobal.EventDelegate BeforeChange
    {
      add
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      // Removal creates another convertor from the same rule set and handler and subtracts a
      // delegate over its Perform from BeforeChange.
      remove
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    /// <summary>
    /// Same wrapping, bound to the structure's BeforeDelete.
    /// </summary>
    public event UpdatingHeapNodeActionGlobal.EventDelegate BeforeDelete
    {
      add
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    /// <summary>
    /// After-events take an AfterNodeActionDelegate, and Perform fits because its parameters are
    /// the same (Node, NodeSetEventArgs) pair.
    /// </summary>
    public event UpdatingHeapNodeActionGlobal.EventDelegate AfterChange
    {
      add
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    /// <summary>
    /// Bound to the structure's AfterInsert; this class exposes no before-insert counterpart.
    /// </summary>
    public event UpdatingHeapNodeActionGlobal.EventDelegate AfterInsert
    {
      add
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    /// <summary>
    /// Bound to AfterDelete, with the same add and remove pattern as AfterChange.
    /// </summary>
    public event UpdatingHeapNodeActionGlobal.EventDelegate AfterDelete
    {
      add
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    /// <summary>
    /// JustAfter-events attach the same Perform through a JustAfterNodeActionDelegate; the typed
    /// record passed to the handler is built the same way.
    /// </summary>
    public event UpdatingHeapNodeActionGlobal.EventDelegate JustAfterChange
    {
      add
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    public event UpdatingHeapNodeActionGlobal.EventDelegate JustAfterInsert
    {
      add
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    public event UpdatingHeapNodeActionGlobal.EventDelegate JustAfterDelete
    {
      add
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingHeapNodeAction.JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new UpdatingHeapNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
  }
}
