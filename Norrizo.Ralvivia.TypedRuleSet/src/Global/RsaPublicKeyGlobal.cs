using Norrizo.Ralvivia.WritableNodeSet;


namespace Norrizo.Ralvivia.TypedRuleSet.Global {

  /// <summary>
  /// 'entity' for: <p>Public RSA Key</p>, RSA asymmetric encryption public key.
  /// </summary>
  public class RsaPublicKeyGlobal : __TypedRuleSetGlobal {
    /// <summary>
    /// Handler signature for RsaPublicKey events that do not carry parameters.
    /// </summary>
    public delegate void EventDelegate(RsaPublicKey rsaPublicKey, EventContextArgs advancedDetails);
    /// <summary>
    /// Same adapter as in the other global classes. The only difference is that it produces an
    /// RsaPublicKey from an OnlyNode.
    /// </summary>
    struct _EventConvertor {
      TypedRuleSet typedRuleSet;
      EventDelegate function;

      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// Every raise creates a new typed wrapper and a new context. Handlers receive no shared
      /// instance.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        // The cast to OnlyNode assumes every node raising these events is an OnlyNode. Any other
        // Node type throws InvalidCastException before the handler runs.
        function(RsaPublicKey.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Parameterised signature. In this class it is used only by the Generate New events, which
    /// pass the event's string parameters through to the handler.
    /// </summary>
    public delegate void EventWithParametersDelegate(RsaPublicKey rsaPublicKey, string[] parameters, EventContextArgs advancedDetails);
    struct _EventWithParametersConvertor {
      TypedRuleSet typedRuleSet;
      EventWithParametersDelegate function;

      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// This convertor is the one used for the GenerateNew events. Only these handlers receive
      /// args.Parameters.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args) {
        // Parameters are forwarded without checks, so a null or empty array reaches the handler as
        // it is.
        function(RsaPublicKey.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// All accessors below dereference typedRuleSet.Structure. A null rule set throws on the first
    /// subscription.
    /// </summary>
    TypedRuleSet typedRuleSet;
    public RsaPublicKeyGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// Pseudo-rules that will be applied before changing this entity or dictionary
    /// </summary>
    public event RsaPublicKeyGlobal.EventDelegate BeforeChange {
      // Wraps the typed handler in a new convertor and a new BeforeNodeActionDelegate. The node
      // set stores only the wrapper.
      add { typedRuleSet.Structure.RsaPublicKey.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      // Removal builds a new wrapper from the same rule set and handler. Whether it matches the
      // stored one depends on the node set's delegate comparison.
      remove { typedRuleSet.Structure.RsaPublicKey.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied before deleteing this entity or dictionary
    /// </summary>
    public event RsaPublicKeyGlobal.EventDelegate BeforeDelete {
      add { typedRuleSet.Structure.RsaPublicKey.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.RsaPublicKey.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied before modifying the <p>Public RSA Key</p> property.
    /// </summary>
    public event RsaPublicKeyGlobal.EventDelegate BeforeUpdateRsaPublicKeyXml {
      // Attaches to the RsaPublicKey__RsaPublicKeyXml property node, so it fires only for changes
      // to that property.
      add { typedRuleSet.Structure.RsaPublicKey__RsaPublicKeyXml.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.RsaPublicKey__RsaPublicKeyXml.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied before modifying the <p>Generate New</p> property.
    /// </summary>
    public event RsaPublicKeyGlobal.EventWithParametersDelegate BeforeUpdateGenerateNew {
      // Uses _EventWithParametersConvertor. Subscribers must therefore supply an
      // EventWithParametersDelegate, unlike the other events in this class.
      add { typedRuleSet.Structure.RsaPublicKey__GenerateNew.BeforeChange += new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.RsaPublicKey__GenerateNew.BeforeChange -= new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied after application changes
    /// </summary>
    public event RsaPublicKeyGlobal.EventDelegate AfterChange {
      // The after stage wraps the same Perform method in an AfterNodeActionDelegate.
      add { typedRuleSet.Structure.RsaPublicKey.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.RsaPublicKey.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied after a new entity or dictionary is created.
    /// </summary>
    public event RsaPublicKeyGlobal.EventDelegate AfterInsert {
      add { typedRuleSet.Structure.RsaPublicKey.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.RsaPublicKey.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that ill be applied after an application change, but before pseudo processes about an entity or dictionary are deleted.
    /// </summary>
    public event RsaPublicKeyGlobal.EventDelegate AfterDelete {
      add { typedRuleSet.Structure.RsaPublicKey.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.RsaPublicKey.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied after the <p>Public RSA Key</p> property is updated.
    /// </summary>
    public event RsaPublicKeyGlobal.EventDelegate AfterUpdateRsaPublicKeyXml {
      // The property-level after-update event maps to OnChange on the property node, not to
      // AfterChange.
      add { typedRuleSet.Structure.RsaPublicKey__RsaPublicKeyXml.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.RsaPublicKey__RsaPublicKeyXml.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied after the <p>Generate New</p> property is updated.
    /// </summary>
    public event RsaPublicKeyGlobal.EventWithParametersDelegate AfterUpdateGenerateNew {
      // The after-update event for Generate New also forwards args.Parameters to the handler.
      add { typedRuleSet.Structure.RsaPublicKey__GenerateNew.OnChange += new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.RsaPublicKey__GenerateNew.OnChange -= new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); }
    }

	    /// <summary>
    /// Pseudo-rules that will be applied immediately after the application change.
    /// </summary>
    public event RsaPublicKeyGlobal.EventDelegate JustAfterChange {
      // The just-after stage uses JustAfterNodeActionDelegate with the same convertor.
      add { typedRuleSet.Structure.RsaPublicKey.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.RsaPublicKey.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied immediately after the creation a new entity or dictionary.
    /// </summary>
    public event RsaPublicKeyGlobal.EventDelegate JustAfterInsert {
      add { typedRuleSet.Structure.RsaPublicKey.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.RsaPublicKey.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that ill be applied immediately after the application change.
    /// Only here it is possible to move or copy elements of a set.
    /// </summary>
    public event RsaPublicKeyGlobal.EventDelegate JustAfterDelete {
      add { typedRuleSet.Structure.RsaPublicKey.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.RsaPublicKey.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied immediately after the <p>Public RSA Key</p> property is updated.
    /// </summary>
    public event RsaPublicKeyGlobal.EventDelegate JustAfterUpdateRsaPublicKeyXml {
      add { typedRuleSet.Structure.RsaPublicKey__RsaPublicKeyXml.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.RsaPublicKey__RsaPublicKeyXml.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    }

    /// <summary>
    /// Pseudo-rules that will be applied immediately after the <p>Generate New</p> property is updated.
    /// </summary>
    public event RsaPublicKeyGlobal.EventWithParametersDelegate JustAfterUpdateGenerateNew {
      // Parameterised just-after event for Generate New. Add and remove must both use the
      // parameters convertor so that they wrap the handler in the same way.
      add { typedRuleSet.Structure.RsaPublicKey__GenerateNew.JustAfterChange += new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); }
      remove { typedRuleSet.Structure.RsaPublicKey__GenerateNew.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); }
    }

}
}
