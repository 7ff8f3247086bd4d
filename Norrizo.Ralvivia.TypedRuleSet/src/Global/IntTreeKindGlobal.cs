/*
 * Exposes the rule set's IntTreeKind node events as typed C# events. Each accessor wraps the
 * caller's EventDelegate in an _EventConvertor struct and attaches its Perform method to the
 * matching untyped event on typedRuleSet.Structure.IntTreeKind. Unlike link-based wrappers, the
 * typed object is not built directly: Perform passes the changed node, as a TreeNode, to
 * _InterfaceManager.KindNew and casts the result to IntTreeKind. The handler then gets that object
 * plus an EventContextArgs combining the raw arguments with the rule set. The constructor-supplied
 * rule set is the only shared state.
 */
using Norrizo.Ralvivia;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;


 namespace Norrizo.Ralvivia.TypedRuleSet.Global {

  public class IntTreeKindGlobal : __TypedRuleSetGlobal {

   /// <summary>
   /// Supplies the Structure whose events are hooked and the rule set handed to KindNew and
   /// EventContextArgs; only the constructor sets it.
   /// </summary>
   TypedRuleSet typedRuleSet; 
   public IntTreeKindGlobal(TypedRuleSet typedRuleSet) {
    this.typedRuleSet = typedRuleSet; 
   }
 
  public delegate void EventDelegate(IntTreeKind intTreeKind, EventContextArgs advancedDetails); // Normal context actions
  public delegate void EventWithParametersDelegate(IntTreeKind intTreeKind, string[] parameters, EventContextArgs advancedDetails); // Custom event actions
 

   /// <summary>
   /// Turns an EventDelegate into a handler matching the node set's (Node, NodeSetEventArgs)
   /// signature, keeping the rule set and target delegate as fields.
   /// </summary>
   struct _EventConvertor {
    TypedRuleSet typedRuleSet;
    EventDelegate function;
    public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
     this.typedRuleSet = typedRuleSet;
     this.function = function;
    }
    public void Perform(Node updatedNode, NodeSetEventArgs args) {
     // Two casts can fail here: the raised node must be a TreeNode, and the object KindNew returns
     // must be an IntTreeKind; either mismatch throws InvalidCastException before the handler
     // runs.
     function.Invoke((IntTreeKind) _InterfaceManager.KindNew(typedRuleSet, (TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
    }
   }

   /// <summary>
   /// Performs the same conversion but also forwards args.Parameters, giving custom-event handlers
   /// their string arguments.
   /// </summary>
   struct _EventWithParametersConvertor {
    TypedRuleSet typedRuleSet;
    EventWithParametersDelegate function;
    public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
     this.typedRuleSet = typedRuleSet;
     this.function = function;
    }
    public void Perform(Node updatedNode, NodeSetEventArgs args) {
     function.Invoke((IntTreeKind) _InterfaceManager.KindNew(typedRuleSet, (TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
    }
   }


   public event EventDelegate BeforeChange {
    // Add and remove each create a new convertor from the stored rule set and the handler; every
    // event below repeats this, changing only the targeted Structure event.
    add { typedRuleSet.Structure.IntTreeKind.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IntTreeKind.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate BeforeDelete {
    add { typedRuleSet.Structure.IntTreeKind.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IntTreeKind.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate AfterChange {
    add { typedRuleSet.Structure.IntTreeKind.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IntTreeKind.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate AfterInsert {
    add { typedRuleSet.Structure.IntTreeKind.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IntTreeKind.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate AfterDelete {
    add { typedRuleSet.Structure.IntTreeKind.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IntTreeKind.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate JustAfterChange {
    add { typedRuleSet.Structure.IntTreeKind.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IntTreeKind.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate JustAfterInsert {
    add { typedRuleSet.Structure.IntTreeKind.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IntTreeKind.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate JustAfterDelete {
    add { typedRuleSet.Structure.IntTreeKind.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IntTreeKind.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

  } // End of class IntTreeKindGlobal

 } // End of namespace Norrizo.Ralvivia.TypedRuleSet.Global 
