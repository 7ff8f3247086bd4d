/*
 * Offers the UpdatingOutgoingNodeAction notifications of a TypedRuleSet as events with typed
 * handlers. Each accessor wraps the handler in an _EventConvertor carrying the rule set and
 * attaches its Perform to an event on typedRuleSet.Structure. Most events come from the
 * UpdatingOutgoingNodeAction node set. The UpdateUpdatedNodes events come from the separate
 * UpdatingOutgoingNodeAction__UpdatedNodes set. On every raise, Perform casts the node to
 * TreeNode, builds an UpdatingOutgoingNodeAction through New and an EventContextArgs from the raw
 * arguments, and calls the handler. This holds whichever of the two sets raised the event. The
 * rule set from the constructor is the only state, read on each subscribe, unsubscribe and raise.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  public class UpdatingOutgoingNodeActionGlobal : __TypedRuleSetGlobal
  {
    /// <summary>
    /// Provides Structure, from which both the UpdatingOutgoingNodeAction set and its
    /// __UpdatedNodes set are reached, and is handed to every convertor.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    /// <summary>
    /// Stored without a null check, so a null rule set first fails when an event accessor reads
    /// Structure.
    /// </summary>
    public UpdatingOutgoingNodeActionGlobal(TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }


    /// <summary>
    /// Typed handler shape: the wrapped UpdatingOutgoingNodeAction and the context built from raw
    /// event arguments and this rule set.
    /// </summary>
    public delegate void EventDelegate(UpdatingOutgoingNodeAction updatingOutgoingNodeAction, EventContextArgs advancedDetails);

    /// <summary>
    /// Adapter from the node-set callback (Node, NodeSetEventArgs) to EventDelegate; the same
    /// Perform serves Before, After and JustAfter subscriptions on both node sets.
    /// </summary>
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      private UpdatingOutgoingNodeActionGlobal.EventDelegate function;

      /// <summary>
      /// Keeps the two values Perform needs at raise time: the rule set to build the record and
      /// context, and the handler to call.
      /// </summary>
      public _EventConvertor(TypedRuleSet typedRuleSet, UpdatingOutgoingNodeActionGlobal.EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      
      /// <summary>
      /// Each raise creates a new UpdatingOutgoingNodeAction and a new EventContextArgs, so
      /// handlers get new wrapper objects every time.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        // The cast to TreeNode throws InvalidCastException if the raised node is of another kind,
        // including nodes raised by the __UpdatedNodes set, and a null handler fails here at raise
        // time.
        function(
          UpdatingOutgoingNodeAction.New(
            this.typedRuleSet,
            (TreeNode)updatedNode
            ),
          new EventContextArgs(
            args,
            typedRuleSet
            )
          );
      }
    }

    /// <summary>
    /// Handler shape that also receives the string parameters carried in the raw event arguments.
    /// </summary>
    public delegate void EventWithParametersDelegate(UpdatingOutgoingNodeAction updatingOutgoingNodeAction, string[] parameters, EventContextArgs advancedDetails);

    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private UpdatingOutgoingNodeActionGlobal.EventWithParametersDelegate function;

      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, UpdatingOutgoingNodeActionGlobal.EventWithParametersDelegate function)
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
          UpdatingOutgoingNodeAction.New(
            this.typedRuleSet,
            (TreeNode)updatedNode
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
    /// Wraps the handler as a BeforeNodeActionDelegate and attaches it to BeforeChange of the
    /// UpdatingOutgoingNodeAction set.
    /// </summary>
    public event UpdatingOutgoingNodeActionGlobal.EventDelegate BeforeChange
    {
      add
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      // Unsubscribing builds a new convertor from the same rule set and handler and subtracts a
      // delegate over its Perform from BeforeChange.
      remove
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    /// <summary>
    /// Same pattern as BeforeChange, bound to BeforeDelete of the same set.
    /// </summary>
    public event UpdatingOutgoingNodeActionGlobal.EventDelegate BeforeDelete
    {
      add
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    /// <summary>
    /// Binds to BeforeChange of the separate UpdatingOutgoingNodeAction__UpdatedNodes set rather
    /// than of the action set itself, but the handler still receives the node wrapped as an
    /// UpdatingOutgoingNodeAction.
    /// </summary>
    public event UpdatingOutgoingNodeActionGlobal.EventDelegate BeforeUpdateUpdatedNodes
    {
      add
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction__UpdatedNodes.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction__UpdatedNodes.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    /// <summary>
    /// After-events use AfterNodeActionDelegate; the same Perform fits because it takes the (Node,
    /// NodeSetEventArgs) pair.
    /// </summary>
    public event UpdatingOutgoingNodeActionGlobal.EventDelegate AfterChange
    {
      add
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    /// <summary>
    /// Bound to AfterInsert; this class exposes no before-insert event.
    /// </summary>
    public event UpdatingOutgoingNodeActionGlobal.EventDelegate AfterInsert
    {
      add
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    public event UpdatingOutgoingNodeActionGlobal.EventDelegate AfterDelete
    {
      add
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    /// <summary>
    /// The after-variant for the __UpdatedNodes set attaches to that set's OnChange rather than an
    /// AfterChange event, using the same AfterNodeActionDelegate type and conversion.
    /// </summary>
    public event UpdatingOutgoingNodeActionGlobal.EventDelegate AfterUpdateUpdatedNodes
    {
      add
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction__UpdatedNodes.OnChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction__UpdatedNodes.OnChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    /// <summary>
    /// JustAfter-events attach Perform through a JustAfterNodeActionDelegate; the typed record and
    /// context are built exactly as for the other events.
    /// </summary>
    public event UpdatingOutgoingNodeActionGlobal.EventDelegate JustAfterChange
    {
      add
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    public event UpdatingOutgoingNodeActionGlobal.EventDelegate JustAfterInsert
    {
      add
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    public event UpdatingOutgoingNodeActionGlobal.EventDelegate JustAfterDelete
    {
      add
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction.JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
    
    /// <summary>
    /// JustAfter-variant for the __UpdatedNodes set, bound to that set's JustAfterChange; handlers
    /// again receive the raised node cast to TreeNode and wrapped as an UpdatingOutgoingNodeAction.
    /// </summary>
    public event UpdatingOutgoingNodeActionGlobal.EventDelegate JustAfterUpdateUpdatedNodes
    {
      add
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction__UpdatedNodes.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }

      remove
      {
        typedRuleSet.Structure.UpdatingOutgoingNodeAction__UpdatedNodes.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new UpdatingOutgoingNodeActionGlobal._EventConvertor(typedRuleSet, value).Perform);
      }      
    }
  }
}
