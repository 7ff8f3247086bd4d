using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {

  /// <summary>
  /// Global aspect of node class SortingColumn.
  /// </summary>
  public class SortingColumnGlobal : __TypedRuleSetGlobal {

    /// <summary>
    /// Event handler delegate for SortingColumn.
    /// All SortingColumn events can be catch using a delegate using the next signature: void Delegate(SortingColumn node, EventContextArgs advancedDetails)
    /// </summary>
    /// <param name="sortingColumn">
    /// Instance of the node on which the event was raised.
    /// </param>
    /// <param name="advancedDetails">
    /// Advanced details about current event: has property Origin, references the object that has raised the event.
    /// </param>
    public delegate void EventDelegate(SortingColumn sortingColumn, EventContextArgs advancedDetails);

    /// <summary>
    /// Event handler delegate for SortingColumn events which have parameters.
    /// All SortingColumn events which have parameters can be catch using a delegate using the next signature: void Delegate(SortingColumn node, string[] parameters, EventContextArgs advancedDetails)
    /// </summary>
    /// <param name="sortingColumn">
    /// Instance of the node on which the event was raised.
    /// </param>
    /// <param name="parameters">
    /// List of entities contained in the event parameters: to access each parameter you can loop on this list or call GetEventNextParameter.
    /// </param>
    /// <param name="advancedDetails">
    /// Advanced details about current event: has property Origin, references the object that has raised the event.
    /// </param>
    public delegate void EventWithParametersDelegate(SortingColumn sortingColumn, string[] parameters, EventContextArgs advancedDetails);

    private TypedRuleSet typedRuleSet;

    /// <summary>
    /// The rule set is kept for the object's lifetime, and every add and remove below reads its
    /// Structure at call time. A null rule set only fails there, with a NullReferenceException.
    /// </summary>
    public SortingColumnGlobal(TypedRuleSet typedRuleSet) : base() {
      this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// This event is raised before the node is in his final status: you can access to original attributes that will be removed from the database. Modifications made to the node instance are ignored by the database.
    /// </summary>
    public event EventDelegate BeforeChange {
      add {
        // Each add builds a new wrapper around the caller's handler. Adding the same handler twice
        // registers two wrappers, and the handler then runs twice per notification.
        typedRuleSet.Structure.SortingColumn.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        // The wrapper handed to the underlying event here is freshly built, just as in add, from
        // the same rule set and handler.
        typedRuleSet.Structure.SortingColumn.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised before the node is in his final status: you can access to original attributes that will be removed from the database. Modifications made to the node instance are ignored by the database.
    /// </summary>
    public event EventDelegate BeforeDelete {
      add {
        typedRuleSet.Structure.SortingColumn.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised before the node is in his final status: you can access to original attributes that will be removed from the database. Modifications made to the node instance are ignored by the database.
    /// </summary>
    public event EventDelegate BeforeUpdateRank {
      add {
        // Rank has no member of its own. It is the record's key, so its "before" notification
        // comes from BeforeKeyChange on the SortingColumn member itself, not from BeforeChange.
        typedRuleSet.Structure.SortingColumn.BeforeKeyChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn.BeforeKeyChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised before the node is in his final status: you can access to original attributes that will be removed from the database. Modifications made to the node instance are ignored by the database.
    /// </summary>
    public event EventDelegate BeforeUpdateAscending {
      add {
        // Ascending is watched through its own structure member, SortingColumn__Ascending. Changes
        // to other attributes do not raise this event.
        typedRuleSet.Structure.SortingColumn__Ascending.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn__Ascending.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised before the node is in his final status: you can access to original attributes that will be removed from the database. Modifications made to the node instance are ignored by the database.
    /// </summary>
    public event EventDelegate BeforeUpdateConfiguredColumn {
      add {
        // ConfiguredColumn is watched through its own member, SortingColumn__ConfiguredColumn.
        // Only changes to that attribute raise this event.
        typedRuleSet.Structure.SortingColumn__ConfiguredColumn.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn__ConfiguredColumn.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised after the node is in his final status: the database was updated and you can also update the node instance and it will be updated again if you use the custom save method of database.
    /// </summary>
    public event EventDelegate AfterChange {
      add {
        typedRuleSet.Structure.SortingColumn.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised after the node is in his final status: the database was updated and you can also update the node instance and it will be updated again if you use the custom save method of database.
    /// </summary>
    public event EventDelegate AfterInsert {
      add {
        typedRuleSet.Structure.SortingColumn.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised after the node is in his final status: the database was updated and you can also update the node instance and it will be updated again if you use the custom save method of database.
    /// </summary>
    public event EventDelegate AfterDelete {
      add {
        typedRuleSet.Structure.SortingColumn.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised after the node is in his final status: the database was updated and you can also update the node instance and it will be updated again if you use the custom save method of database.
    /// </summary>
    public event EventDelegate AfterUpdateRank {
      add {
        // The "after" notification for rank comes from OnKeyChange, which matches BeforeKeyChange
        // used for the "before" rank event.
        typedRuleSet.Structure.SortingColumn.OnKeyChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn.OnKeyChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised after the node is in his final status: the database was updated and you can also update the node instance and it will be updated again if you use the custom save method of database.
    /// </summary>
    public event EventDelegate AfterUpdateAscending {
      add {
        // Per-attribute "after" notifications come from the member's OnChange. Record-level events
        // use AfterChange instead.
        typedRuleSet.Structure.SortingColumn__Ascending.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn__Ascending.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised after the node is in his final status: the database was updated and you can also update the node instance and it will be updated again if you use the custom save method of database.
    /// </summary>
    public event EventDelegate AfterUpdateConfiguredColumn {
      add {
        // Per-attribute "after" notification for the configured column. It follows the same
        // OnChange pattern as Ascending.
        typedRuleSet.Structure.SortingColumn__ConfiguredColumn.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn__ConfiguredColumn.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised just after the node is in his final status: the database was updated and you can also update the node instance.
    /// </summary>
    public event EventDelegate JustAfterChange {
      add {
        typedRuleSet.Structure.SortingColumn.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised just after the node is in his final status: the database was updated and you can also update the node instance.
    /// </summary>
    public event EventDelegate JustAfterInsert {
      add {
        typedRuleSet.Structure.SortingColumn.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised just after the node is in his final status: the database was updated and you can also update the node instance.
    /// </summary>
    public event EventDelegate JustAfterDelete {
      add {
        typedRuleSet.Structure.SortingColumn.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised just after the node is in his final status: the database was updated and you can also update the node instance.
    /// </summary>
    public event EventDelegate JustAfterUpdateRank {
      add {
        // The "just after" notification for rank comes from JustAfterKeyChange, which keeps all
        // three rank events on the key-change family.
        typedRuleSet.Structure.SortingColumn.JustAfterKeyChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn.JustAfterKeyChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised just after the node is in his final status: the database was updated and you can also update the node instance.
    /// </summary>
    public event EventDelegate JustAfterUpdateAscending {
      add {
        // The "just after" notification for Ascending comes from the member's JustAfterChange.
        typedRuleSet.Structure.SortingColumn__Ascending.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn__Ascending.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is raised just after the node is in his final status: the database was updated and you can also update the node instance.
    /// </summary>
    public event EventDelegate JustAfterUpdateConfiguredColumn {
      add {
        // The "just after" notification for the configured column comes from the member's
        // JustAfterChange.
        typedRuleSet.Structure.SortingColumn__ConfiguredColumn.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        typedRuleSet.Structure.SortingColumn__ConfiguredColumn.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// Adapts an untyped node notification into the typed EventDelegate. The rule set and handler
    /// are captured when subscribing. Unlike the state evaluator wrapper, this one expects tree
    /// nodes.
    /// </summary>
    private struct _EventConvertor {

      TypedRuleSet typedRuleSet;
      EventDelegate function;

      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// One signature serves the Before, After and JustAfter underlying delegates, so a single
      /// wrapper covers every event of this class.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        // The raw node must be a TreeNode; any other node type throws InvalidCastException inside
        // the raising code. A new typed instance and a new context object are built on every
        // raise.
        function(SortingColumn.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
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
        // Uses the same TreeNode cast as the plain wrapper, with the same failure on other node
        // types.
        function(SortingColumn.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
  }
}
