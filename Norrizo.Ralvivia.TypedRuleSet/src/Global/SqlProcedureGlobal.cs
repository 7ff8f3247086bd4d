namespace  Norrizo.Ralvivia.TypedRuleSet.Global
{
  using Norrizo.Ralvivia.WritableNodeSet;

  /// <summary>
  /// Global class containing the events.
  /// </summary>
  public class SqlProcedureGlobal: __TypedRuleSetGlobal
  {
    /// <summary>
    /// This rule set supplies the node events through Structure. It also converts nodes into
    /// SqlProcedure objects.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    /// <summary>
    /// Constructor of the global class for SqlProcedure .
    /// </summary>
    public SqlProcedureGlobal(TypedRuleSet typedRuleSet)
    {
      // Every accessor reads this field, so it is set before any handler is attached.
      this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// This event is fired before any change is effected to any property of SqlProcedure object instance and the 
    /// transaction is committed. Use this event to prevent change from taking place by raising an exception
    /// within the body of this event. Note that the raising of exceptions is normally unnecessary in event
    /// handlers because the Rule Set Wizard automatically lets rule sets declare rule outcomes
    /// automatically. Hence, you only typically raise exceptions in rule sets that have been coded manually or by abstraction paradigms.
    /// </summary>
    public event EventDelegate BeforeChange
    {
      add
      {
        // The typed handler is wrapped so the kind-level node event calls it with a SqlProcedure
        // object and EventContextArgs.
        typedRuleSet.Structure.SqlProcedure.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        // Removal builds a wrapper from the same rule set and handler, in the same way as add.
        typedRuleSet.Structure.SqlProcedure.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired before any SqlProcedure object instance is deleted and the 
    /// transaction is committed. Use this event to prevent deletion from taking place by raising an exception
    /// within the body of this event. Note that the raising of exceptions is normally unnecessary in event
    /// handlers because the Rule Set Wizard automatically lets rule sets declare rule outcomes
    /// automatically. Hence, you only normally raise exceptions in rule sets that have been coded manually or by abstraction paradigms.
    /// </summary>
    public event EventDelegate BeforeDelete
    {
      add
      {
        // This is kind-level: it covers deletion of any SqlProcedure node.
        typedRuleSet.Structure.SqlProcedure.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlProcedure.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired within any transaction just before a Stored procedure name property of SqlProcedure changes. Use this event
    /// to capture the values of old Stored procedure names before the change takes place. Do not use this event to alter values during the transaction because your
    /// results may be inconsistent. Instead rely on the corresponding on change event
    /// which is defined in every non-transient property. Raise an exception in this event to prevent the transaction from being allowed to proceed.
    /// </summary>
    public event EventDelegate BeforeUpdateStoredProcedureName
    {
      add
      {
        // This binds to the StoredProcedureName property node event, not the kind event. Handlers
        // run only when that property changes, not on changes to other properties.
        typedRuleSet.Structure.SqlProcedure__StoredProcedureName.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        // The removal path must target the same property-level event that add used.
        typedRuleSet.Structure.SqlProcedure__StoredProcedureName.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired after any change is effected to any property of SqlProcedure object instance (that is, on 
    /// insertion, update or deletion) and the transaction is committed. Use this event to annotate new or updated
    /// SqlProcedure object instances.
    /// </summary>
    public event EventDelegate AfterChange
    {
      add
      {
        // Kind-level after event, fed through the same convertor as the before events.
        typedRuleSet.Structure.SqlProcedure.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlProcedure.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired after any new SqlProcedure object instances are inserted and the transaction is committed.
    /// Use this event to annotate new SqlProcedure object instances as they are committed.
    /// </summary>
    public event EventDelegate AfterInsert
    {
      add
      {
        typedRuleSet.Structure.SqlProcedure.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlProcedure.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired after any SqlProcedure object instance is deleted and the transaction is committed.
    /// Use this event to perform effects after the transaction that caused deletion.
    /// </summary>
    public event EventDelegate AfterDelete
    {
      add
      {
        typedRuleSet.Structure.SqlProcedure.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlProcedure.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired within any transaction just after an Stored procedure name property of SqlProcedure changes. Use this event
    /// to capture the values of old Stored procedure names. Raise an exception in this event to discontinue the transaction.
    /// Do not use this event to alter values during the transaction because your
    /// results may be inconsistent. Instead rely on an on change event
    /// which is defined in every non-transient property instead.
    /// </summary>
    public event EventDelegate AfterUpdateStoredProcedureName
    {
      add
      {
        // The after-update event maps to the property's OnChange event. The name AfterUpdate does
        // not match any property-level AfterChange.
        typedRuleSet.Structure.SqlProcedure__StoredProcedureName.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        // This has to stay paired with OnChange, as in add, or removal would target a different
        // event.
        typedRuleSet.Structure.SqlProcedure__StoredProcedureName.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired after any change is effected to any property of SqlProcedure object instance and is appended to the transaction. Use this event to annotate new SqlProcedure object instances as they are manipulated during the turn of a transaction.
    /// </summary>
    public event EventDelegate JustAfterChange
    {
      add
      {
        // JustAfter events take JustAfterNodeActionDelegate, and they share the same Perform
        // method.
        typedRuleSet.Structure.SqlProcedure.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlProcedure.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired after any new SqlProcedure object instances are appended to the transaction. Use this event to annotate new SqlProcedure object instances as they are manipulated during the turn of a transaction.
    /// </summary>
    public event EventDelegate JustAfterInsert
    {
      add
      {
        typedRuleSet.Structure.SqlProcedure.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlProcedure.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired after any SqlProcedure object instance is deleted and is appended to the transaction.
    /// Use this event to perform dependent actions after the node is deleted during a transaction.
    /// </summary>
    public event EventDelegate JustAfterDelete
    {
      add
      {
        typedRuleSet.Structure.SqlProcedure.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlProcedure.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired within any transaction just after an Stored procedure name property of SqlProcedure changes. Use this event
    /// to capture the values of old Stored procedure names. Raise an exception in this event to discontinue the transaction.
    /// Do not use this event to alter values during the transaction because your
    /// results may be inconsistent. Instead rely on an on change event
    /// which is defined in every non-transient property instead.
    /// </summary>
    public event EventDelegate JustAfterUpdateStoredProcedureName
    {
      add
      {
        // The just-after event for the name is bound to the property-level JustAfterChange, so it
        // fires only for changes to StoredProcedureName.
        typedRuleSet.Structure.SqlProcedure__StoredProcedureName.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlProcedure__StoredProcedureName.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// Adapter from node events to typed handlers. It stores the rule set and the handler as
    /// fields.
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
      /// One method fits the before, after and just-after delegate types, so every accessor can use
      /// it.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        // The node must be a TreeNode, or the cast throws before the handler runs. A new
        // SqlProcedure wrapper is made on each call.
        function(SqlProcedure.New(typedRuleSet, (TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Parameter-passing variant. No event in this class attaches it.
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

      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        // The event's Parameters array goes to the handler unchanged, next to the typed object and
        // the context.
        function(SqlProcedure.New(typedRuleSet, (TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Atomic global event procedure modifier delegate for SqlProcedure  object.
    /// </summary>
    public delegate void EventDelegate(SqlProcedure sqlProcedure, EventContextArgs advancedDetails);

    /// <summary>
    /// Atomic global event procedure modifier delegate for SqlProcedure  object
    /// allowing definition of procedure with event parameters
    /// </summary>
    public delegate void EventWithParametersDelegate(SqlProcedure sqlProcedure, string[] parameters, EventContextArgs advancedDetails);
  }
}
