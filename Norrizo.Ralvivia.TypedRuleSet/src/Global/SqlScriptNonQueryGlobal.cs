namespace  Norrizo.Ralvivia.TypedRuleSet.Global
{
  using Norrizo.Ralvivia.WritableNodeSet;

  /// <summary>
  /// Global class containing the events.
  /// </summary>
  public class SqlScriptNonQueryGlobal: __TypedRuleSetGlobal
  {
    /// <summary>
    /// This rule set supplies the untyped node events through Structure. It also converts nodes
    /// into typed objects for handlers.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    /// <summary>
    /// Constructor of the global class for SqlScriptNonQuery .
    /// </summary>
    public SqlScriptNonQueryGlobal(TypedRuleSet typedRuleSet)
    {
      // Every event accessor uses this reference, so it has to be set before any handler is added.
      this.typedRuleSet = typedRuleSet;
    }


    /// <summary>
    /// This event is fired before any change is effected to any property of SqlScriptNonQuery object instance and the 
    /// transaction is committed. Use this event to prevent change from taking place by raising an exception
    /// within the body of this event. Note that the raising of exceptions is normally unnecessary in event
    /// handlers because the Rule Set Wizard automatically lets rule sets declare rule outcomes
    /// automatically. Hence, you only typically raise exceptions in rule sets that have been coded manually or by abstraction paradigms.
    /// </summary>
    public event EventDelegate BeforeChange
    {
      add
      {
        // Each add wraps the typed handler in a new convertor. That way the low-level node event
        // delivers a SqlScriptNonQuery object and EventContextArgs instead of a raw node.
        typedRuleSet.Structure.SqlScriptNonQuery.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        // Removal builds its wrapper the same way that add does, from the same rule set and
        // handler.
        typedRuleSet.Structure.SqlScriptNonQuery.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired before any SqlScriptNonQuery object instance is deleted and the 
    /// transaction is committed. Use this event to prevent deletion from taking place by raising an exception
    /// within the body of this event. Note that the raising of exceptions is normally unnecessary in event
    /// handlers because the Rule Set Wizard automatically lets rule sets declare rule outcomes
    /// automatically. Hence, you only normally raise exceptions in rule sets that have been coded manually or by abstraction paradigms.
    /// </summary>
    public event EventDelegate BeforeDelete
    {
      add
      {
        // Deletion is announced through the kind-level BeforeDelete node event, and handlers see
        // it through the same convertor.
        typedRuleSet.Structure.SqlScriptNonQuery.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlScriptNonQuery.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired after any change is effected to any property of SqlScriptNonQuery object instance (that is, on 
    /// insertion, update or deletion) and the transaction is committed. Use this event to annotate new or updated
    /// SqlScriptNonQuery object instances.
    /// </summary>
    public event EventDelegate AfterChange
    {
      add
      {
        // After events use AfterNodeActionDelegate, while before events use
        // BeforeNodeActionDelegate. The convertor's Perform fits both.
        typedRuleSet.Structure.SqlScriptNonQuery.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlScriptNonQuery.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired after any new SqlScriptNonQuery object instances are inserted and the transaction is committed.
    /// Use this event to annotate new SqlScriptNonQuery object instances as they are committed.
    /// </summary>
    public event EventDelegate AfterInsert
    {
      add
      {
        typedRuleSet.Structure.SqlScriptNonQuery.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlScriptNonQuery.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired after any SqlScriptNonQuery object instance is deleted and the transaction is committed.
    /// Use this event to perform effects after the transaction that caused deletion.
    /// </summary>
    public event EventDelegate AfterDelete
    {
      add
      {
        typedRuleSet.Structure.SqlScriptNonQuery.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlScriptNonQuery.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired after any change is effected to any property of SqlScriptNonQuery object instance and is appended to the transaction. Use this event to annotate new SqlScriptNonQuery object instances as they are manipulated during the turn of a transaction.
    /// </summary>
    public event EventDelegate JustAfterChange
    {
      add
      {
        // JustAfter events use their own delegate type, yet they are bound to the same Perform
        // method.
        typedRuleSet.Structure.SqlScriptNonQuery.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlScriptNonQuery.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired after any new SqlScriptNonQuery object instances are appended to the transaction. Use this event to annotate new SqlScriptNonQuery object instances as they are manipulated during the turn of a transaction.
    /// </summary>
    public event EventDelegate JustAfterInsert
    {
      add
      {
        typedRuleSet.Structure.SqlScriptNonQuery.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlScriptNonQuery.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This event is fired after any SqlScriptNonQuery object instance is deleted and is appended to the transaction.
    /// Use this event to perform dependent actions after the node is deleted during a transaction.
    /// </summary>
    public event EventDelegate JustAfterDelete
    {
      add
      {
        typedRuleSet.Structure.SqlScriptNonQuery.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove
      {
        typedRuleSet.Structure.SqlScriptNonQuery.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }

    /// <summary>
    /// This adapter turns a node event into a typed call. It holds the rule set and the handler as
    /// fields, copied in when it is created.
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
      /// Perform has the signature of the node action delegates, so one method can serve before,
      /// after and just-after events.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        // The node must be a TreeNode, or the cast throws InvalidCastException before the handler
        // runs. A new typed object and new context args are made for each call.
        function(SqlScriptNonQuery.New(typedRuleSet, (TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// This variant also passes the event's parameters on to the handler. No event accessor in this
    /// class uses it.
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
        // args.Parameters is forwarded as it is, so the handler gets whatever array the event
        // carries.
        function(SqlScriptNonQuery.New(typedRuleSet, (TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Atomic global event procedure modifier delegate for SqlScriptNonQuery  object.
    /// </summary>
    public delegate void EventDelegate(SqlScriptNonQuery sqlScriptNonQuery, EventContextArgs advancedDetails);

    /// <summary>
    /// Atomic global event procedure modifier delegate for SqlScriptNonQuery  object
    /// allowing definition of procedure with event parameters
    /// </summary>
    public delegate void EventWithParametersDelegate(SqlScriptNonQuery sqlScriptNonQuery, string[] parameters, EventContextArgs advancedDetails);
  }
}
