using Norrizo.Ralvivia.WritableNodeSet;


namespace Norrizo.Ralvivia.TypedRuleSet.Global {

  /// <summary>
  /// 'SQL Argument' is an object (of dictionary or entity) with <p>SQL Parameter Name</p> and <p>Property</p> properties.
  /// </summary>
  public class SqlArgumentGlobal : __TypedRuleSetGlobal {
    /// <summary>
    /// Handler signature for events that need only the typed record and the event context, not the
    /// raw parameter array.
    /// </summary>
    public delegate void EventDelegate(SqlArgument sqlArgument, EventContextArgs advancedDetails);
    /// <summary>
    /// Adapts an untyped node event to an EventDelegate. It keeps the rule set so that each raise
    /// can build the typed wrapper and the context object.
    /// </summary>
    struct _EventConvertor {
      TypedRuleSet typedRuleSet;
      EventDelegate function;

      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// Every raise creates a new SqlArgument and a new EventContextArgs. A handler should not
      /// rely on getting the same instance across calls.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        // The cast to TreeNode assumes the SqlArgument nodes are always TreeNode. Any other Node
        // type throws InvalidCastException here, before the handler runs.
        function(SqlArgument.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Variant of the handler signature that also receives the string parameters carried by the
    /// node event. No event in this class uses it.
    /// </summary>
    public delegate void EventWithParametersDelegate(SqlArgument sqlArgument, string[] parameters, EventContextArgs advancedDetails);
    struct _EventWithParametersConvertor {
      TypedRuleSet typedRuleSet;
      EventWithParametersDelegate function;

      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// args.Parameters is passed as it stands, so a null or empty array reaches the handler
      /// unchanged.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        function(SqlArgument.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Every event accessor below forwards to typedRuleSet.Structure. A null rule set therefore
    /// fails on the first add or remove, not here.
    /// </summary>
    TypedRuleSet typedRuleSet;
    /// <summary>
    /// Holds only the rule set. All subscriptions live on the node-set structure, so this object
    /// keeps no list of handlers itself.
    /// </summary>
    public SqlArgumentGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// Pseudo-rules that will be applied before changing this entity or dictionary
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate BeforeChange {
      // Wraps the typed handler in a new convertor and a new BeforeNodeActionDelegate. The node
      // set only ever sees the wrapper, never the caller's delegate.
      add { typedRuleSet.Structure.SqlArgument.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      // Removal builds a new wrapper from the same rule set and handler. Whether it matches the
      // one stored by add is decided by the node set's delegate comparison.
      remove { typedRuleSet.Structure.SqlArgument.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied before deleting this entity or dictionary
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate BeforeDelete {
      add { typedRuleSet.Structure.SqlArgument.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo rules will be applied before key update to an element of this SQL argument.
    /// In this situations the index cannot be built, so use the identifier in the event parameter.
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate BeforeUpdateName {
      // BeforeUpdateName maps to BeforeKeyChange on the SqlArgument node. The public name and the
      // node-level event name differ.
      add { typedRuleSet.Structure.SqlArgument.BeforeKeyChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument.BeforeKeyChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied before modifying the <p>SQL Parameter Name</p> property.
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate BeforeUpdateSqlParameterName {
      // Property-level events attach to the SqlArgument__SqlParameterName node, not to the
      // SqlArgument node. They fire for changes to that single property.
      add { typedRuleSet.Structure.SqlArgument__SqlParameterName.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument__SqlParameterName.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied before modifying the <p>Property</p> property.
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate BeforeUpdateProperty {
      // Attaches to the SqlArgument__Property node, so it fires only for changes to the Property
      // property.
      add { typedRuleSet.Structure.SqlArgument__Property.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument__Property.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied after application changes
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate AfterChange {
      // The after stage uses AfterNodeActionDelegate, while the before stage uses
      // BeforeNodeActionDelegate. The same Perform method fits both delegate types.
      add { typedRuleSet.Structure.SqlArgument.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied only after the creation of a new entity or dictionary.
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate AfterInsert {
      add { typedRuleSet.Structure.SqlArgument.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that ill be applied after an application change, but before pseudo processes about an entity or dictionary are deleted.
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate AfterDelete {
      add { typedRuleSet.Structure.SqlArgument.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied after a key is updated to an element of this SQL argument.
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate AfterUpdateName {
      // AfterUpdateName maps to OnKeyChange. The property-level after events use OnChange, not
      // AfterChange.
      add { typedRuleSet.Structure.SqlArgument.OnKeyChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument.OnKeyChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied after the <p>SQL Parameter Name</p> property is updated.
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate AfterUpdateSqlParameterName {
      // The after-update event for the property maps to OnChange on the property node.
      add { typedRuleSet.Structure.SqlArgument__SqlParameterName.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument__SqlParameterName.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied after the <p>Property</p> property is updated.
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate AfterUpdateProperty {
      add { typedRuleSet.Structure.SqlArgument__Property.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument__Property.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

	    /// <summary>
    /// Pseudo-rules that will be applied immediately after the application change.
    /// Only here it is possible to move or copy elements of a set.
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate JustAfterChange {
      // The just-after stage uses a third delegate type, JustAfterNodeActionDelegate, wrapping the
      // same convertor.
      add { typedRuleSet.Structure.SqlArgument.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied immediately after the creation a new entity or dictionary.
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate JustAfterInsert {
      add { typedRuleSet.Structure.SqlArgument.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that ill be applied immediately after the application change.
    /// Only here it is possible to move or copy elements of a set.
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate JustAfterDelete {
      add { typedRuleSet.Structure.SqlArgument.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied immediately after a key has been updated to an element of an SQL Argument.
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate JustAfterUpdateName {
      // JustAfterUpdateName maps to JustAfterKeyChange on the SqlArgument node.
      add { typedRuleSet.Structure.SqlArgument.JustAfterKeyChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument.JustAfterKeyChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied immediately after the <p>SQL Parameter Name</p> property is updated.
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate JustAfterUpdateSqlParameterName {
      add { typedRuleSet.Structure.SqlArgument__SqlParameterName.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument__SqlParameterName.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied immediately after the <p>Property</p> property is updated.
    /// </summary>
    public event SqlArgumentGlobal.EventDelegate JustAfterUpdateProperty {
      add { typedRuleSet.Structure.SqlArgument__Property.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.SqlArgument__Property.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

}
}
