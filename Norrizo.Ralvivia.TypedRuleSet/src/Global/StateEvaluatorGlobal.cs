using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {

  /// <summary>
  /// Global aspect of node class StateEvaluator.
  /// </summary>
  public class StateEvaluatorGlobal : __TypedRuleSetGlobal {

    /// <summary>
    /// Event handler delegate for StateEvaluator.
    /// All StateEvaluator events can be catch using a delegate using the next signature: void Delegate(StateEvaluator node, EventContextArgs advancedDetails)
    /// </summary>
    /// <param name="stateEvaluator">
    /// Instance of the node on which the event was raised.
    /// </param>
    /// <param name="advancedDetails">
    /// Advanced details about current event: has property Origin, references the object that has raised the event.
    /// </param>
    public delegate void EventDelegate(StateEvaluator stateEvaluator, EventContextArgs advancedDetails);

    /// <summary>
    /// Event handler delegate for StateEvaluator events which have parameters.
    /// All StateEvaluator events which have parameters can be catch using a delegate using the next signature: void Delegate(StateEvaluator node, string[] parameters, EventContextArgs advancedDetails)
    /// </summary>
    /// <param name="stateEvaluator">
    /// Instance of the node on which the event was raised.
    /// </param>
    /// <param name="parameters">
    /// List of entities contained in the event parameters: to access each parameter you can loop on this list or call GetEventNextParameter.
    /// </param>
    /// <param name="advancedDetails">
    /// Advanced details about current event: has property Origin, references the object that has raised the event.
    /// </param>
    public delegate void EventWithParametersDelegate(StateEvaluator stateEvaluator, string[] parameters, EventContextArgs advancedDetails);

    private TypedRuleSet typedRuleSet;

    /// <summary>
    /// The rule set is kept for the object's lifetime, and every add and remove below reads its
    /// Structure at call time. A null rule set only fails there, with a NullReferenceException, not
    /// here.
    /// </summary>
    public StateEvaluatorGlobal(TypedRuleSet typedRuleSet) : base() {
      this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// This event is raised before the node is in his final status: you can access to original attributes that will be removed from the database. Modifications made to the node instance are ignored by the database.
    /// </summary>
    public event EventDelegate BeforeChange {
      add {
        // Each add builds a new wrapper around the caller's handler. Adding the same handler twice
        // registers two wrappers, and the handler then runs twice per notification.
        typedRuleSet.Structure.StateEvaluator.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        // The wrapper handed to the underlying event here is freshly built, just as in add, from
        // the same rule set and handler.
        typedRuleSet.Structure.StateEvaluator.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised before the node is in his final status: you can access to original attributes that will be removed from the database. Modifications made to the node instance are ignored by the database.
    /// </summary>
    public event EventDelegate BeforeDelete {
      add {
        typedRuleSet.Structure.StateEvaluator.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.StateEvaluator.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised before the node is in his final status: you can access to original attributes that will be removed from the database. Modifications made to the node instance are ignored by the database.
    /// </summary>
    public event EventDelegate BeforeUpdateStateParentNode {
      add {
        // The parent-node property is watched through its own structure member,
        // StateEvaluator__StateParentNode. Changes to other attributes of the record do not raise
        // this event.
        typedRuleSet.Structure.StateEvaluator__StateParentNode.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.StateEvaluator__StateParentNode.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised after the node is in his final status: the database was updated and you can also update the node instance and it will be updated again if you use the custom save method of database.
    /// </summary>
    public event EventDelegate AfterChange {
      add {
        typedRuleSet.Structure.StateEvaluator.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.StateEvaluator.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised after the node is in his final status: the database was updated and you can also update the node instance and it will be updated again if you use the custom save method of database.
    /// </summary>
    public event EventDelegate AfterInsert {
      add {
        typedRuleSet.Structure.StateEvaluator.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.StateEvaluator.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised after the node is in his final status: the database was updated and you can also update the node instance and it will be updated again if you use the custom save method of database.
    /// </summary>
    public event EventDelegate AfterDelete {
      add {
        typedRuleSet.Structure.StateEvaluator.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.StateEvaluator.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised after the node is in his final status: the database was updated and you can also update the node instance and it will be updated again if you use the custom save method of database.
    /// </summary>
    public event EventDelegate AfterUpdateStateParentNode {
      add {
        // The "after" notification for the parent-node property comes from that member's OnChange
        // event. The whole-record events use AfterChange instead.
        typedRuleSet.Structure.StateEvaluator__StateParentNode.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.StateEvaluator__StateParentNode.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised just after the node is in his final status: the database was updated and you can also update the node instance.
    /// </summary>
    public event EventDelegate JustAfterChange {
      add {
        typedRuleSet.Structure.StateEvaluator.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.StateEvaluator.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised just after the node is in his final status: the database was updated and you can also update the node instance.
    /// </summary>
    public event EventDelegate JustAfterInsert {
      add {
        typedRuleSet.Structure.StateEvaluator.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.StateEvaluator.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised just after the node is in his final status: the database was updated and you can also update the node instance.
    /// </summary>
    public event EventDelegate JustAfterDelete {
      add {
        typedRuleSet.Structure.StateEvaluator.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.StateEvaluator.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised just after the node is in his final status: the database was updated and you can also update the node instance.
    /// </summary>
    public event EventDelegate JustAfterUpdateStateParentNode {
      add {
        // The "just after" notification for the parent-node property comes from the member's
        // JustAfterChange, so it lines up with the record-level JustAfterChange timing.
        typedRuleSet.Structure.StateEvaluator__StateParentNode.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.StateEvaluator__StateParentNode.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// Adapts an untyped node notification into the typed EventDelegate. The rule set and handler
    /// are captured when subscribing, so a handler always sees the rule set of the wrapper it was
    /// added through.
    /// </summary>
    private struct _EventConvertor {

      TypedRuleSet typedRuleSet;
      EventDelegate function;

      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// One signature serves the Before, After and JustAfter underlying delegates. That is why a
      /// single wrapper type covers all three event families.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        // The raw node must be a LinkNode; any other node type throws InvalidCastException here,
        // inside the raising code. A new typed instance and a new context object are built on
        // every raise, so subscribers do not share them between notifications.
        function(StateEvaluator.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }


    /// <summary>
    /// Counterpart for notifications that carry parameters. It forwards args.Parameters unchanged,
    /// so an empty or null array reaches the handler as is.
    /// </summary>
    private struct _EventWithParametersConvertor {

      TypedRuleSet typedRuleSet;
      EventWithParametersDelegate function;

      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        // Uses the same LinkNode cast as the plain wrapper, with the same failure on other node
        // types.
        function(StateEvaluator.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
  }
}
