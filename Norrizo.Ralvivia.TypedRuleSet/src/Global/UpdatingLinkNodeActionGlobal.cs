/*
 * Turns the untyped node-set notifications on the UpdatingLinkNodeAction kind into typed events
 * whose handlers receive an UpdatingLinkNodeAction wrapper. Each accessor wraps the caller's
 * delegate in a converter struct whose Perform method is attached to the kind's Before, After or
 * JustAfter source in typedRuleSet.Structure. When that source fires, Perform casts the node to
 * OnlyNode, wraps it with UpdatingLinkNodeAction.New and passes a fresh EventContextArgs built
 * from the raw args. Only change, insert and delete are exposed; there are no name or property
 * events.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  public class UpdatingLinkNodeActionGlobal: __TypedRuleSetGlobal {
    /// <summary>
    /// Handler shape for all events here; advancedDetails carries the raw args together with
    /// typedRuleSet.
    /// </summary>
    public delegate void EventDelegate(UpdatingLinkNodeAction updatingLinkNodeAction, EventContextArgs advancedDetails);
    public delegate void EventWithParametersDelegate(UpdatingLinkNodeAction updatingLinkNodeAction, string[] parameters, EventContextArgs advancedDetails);
    
    /// <summary>
    /// Set once in the constructor and used by every accessor; a null value surfaces as a
    /// NullReferenceException on the first subscription.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    public UpdatingLinkNodeActionGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet = typedRuleSet;
    }
    /// <summary>
    /// Subscription goes straight onto the kind's BeforeChange through a new converter; this class
    /// keeps no handler list of its own.
    /// </summary>
    public event EventDelegate BeforeChange {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      // Detaching builds a new converter with the same typedRuleSet and handler, so removal
      // depends on the node set matching it against the delegate added earlier.
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// Binds the typed handler to typedRuleSet so its Perform matches the (Node, NodeSetEventArgs)
    /// signature shared by the Before, After and JustAfter delegate types.
    /// </summary>
    private struct _EventConvertor {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
        // Unlike the SystemIncomingEvent wrappers, the node is cast to OnlyNode, and the cast
        // throws InvalidCastException if the fired node is of another type.
        function.Invoke(UpdatingLinkNodeAction.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode) updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }
    /// <summary>
    /// Same as _EventConvertor but also hands args.Parameters to the handler without copying it.
    /// </summary>
    private struct _EventWithParametersConvertor {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
        function.Invoke(UpdatingLinkNodeAction.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
    /// <summary>
    /// BeforeDelete reuses the plain converter, so handlers receive no parameters.
    /// </summary>
    public event EventDelegate BeforeDelete {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// After events bind the same Perform method as AfterNodeActionDelegate.
    /// </summary>
    public event EventDelegate AfterChange {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterInsert {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate AfterDelete {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    /// <summary>
    /// JustAfter events bind it as JustAfterNodeActionDelegate, following the same add and remove
    /// pattern as above.
    /// </summary>
    public event EventDelegate JustAfterChange {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterInsert {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
    public event EventDelegate JustAfterDelete {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.UpdatingLinkNodeAction).JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
      }
    }
  }
}
