/*
 * Exposes the rule set's icon-filtering node events as typed C# events. Each event accessor wraps
 * the caller's EventDelegate in an _EventConvertor struct and attaches that struct's Perform
 * method to the matching untyped event on typedRuleSet.Structure.IconFiltering. When the node set
 * raises the event, Perform casts the changed node to LinkNode and wraps it with
 * IconFiltering.New. It also pairs the raw arguments with the rule set in an EventContextArgs
 * before calling the handler. The rule set given to the constructor is the only state, and every
 * accessor shares it.
 */
using Norrizo.Ralvivia;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;


 namespace Norrizo.Ralvivia.TypedRuleSet.Global {

  public class IconFilteringGlobal : __TypedRuleSetGlobal {

   /// <summary>
   /// Supplies both the Structure whose events are hooked and the value each convertor passes to
   /// the typed wrapper and to EventContextArgs; only the constructor sets it.
   /// </summary>
   TypedRuleSet typedRuleSet; 
   public IconFilteringGlobal(TypedRuleSet typedRuleSet) {
    this.typedRuleSet = typedRuleSet; 
   }
 
  public delegate void EventDelegate(IconFiltering iconFiltering, EventContextArgs advancedDetails); // Normal context actions
  public delegate void EventWithParametersDelegate(IconFiltering iconFiltering, string[] parameters, EventContextArgs advancedDetails); // Custom event actions
 

   /// <summary>
   /// Adapts an EventDelegate to the node set's (Node, NodeSetEventArgs) handler shape, so the
   /// delegate made from Perform carries a copy of both fields.
   /// </summary>
   struct _EventConvertor {
    TypedRuleSet typedRuleSet;
    EventDelegate function;
    public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
     this.typedRuleSet = typedRuleSet;
     this.function = function;
    }
    public void Perform(Node updatedNode, NodeSetEventArgs args) {
     // The cast throws InvalidCastException if the raised node is not a LinkNode, so handlers only
     // receive wrappers built over link nodes.
     function.Invoke(IconFiltering.New(typedRuleSet, (LinkNode) updatedNode), new EventContextArgs(args, typedRuleSet));
    }
   }

   /// <summary>
   /// Does the same adaptation as _EventConvertor, but also forwards args.Parameters as the string
   /// array for custom-event handlers.
   /// </summary>
   struct _EventWithParametersConvertor {
    TypedRuleSet typedRuleSet;
    EventWithParametersDelegate function;
    public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
     this.typedRuleSet = typedRuleSet;
     this.function = function;
    }
    public void Perform(Node updatedNode, NodeSetEventArgs args) {
     function.Invoke(IconFiltering.New(typedRuleSet, (LinkNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
    }
   }


   public event EventDelegate BeforeChange {
    // Add and remove each build a new convertor from the stored rule set and the given handler;
    // the events below follow this pattern and differ only in the Structure event they target.
    add { typedRuleSet.Structure.IconFiltering.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IconFiltering.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate BeforeDelete {
    add { typedRuleSet.Structure.IconFiltering.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IconFiltering.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate AfterChange {
    add { typedRuleSet.Structure.IconFiltering.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IconFiltering.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate AfterInsert {
    add { typedRuleSet.Structure.IconFiltering.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IconFiltering.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate AfterDelete {
    add { typedRuleSet.Structure.IconFiltering.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IconFiltering.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate JustAfterChange {
    add { typedRuleSet.Structure.IconFiltering.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IconFiltering.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate JustAfterInsert {
    add { typedRuleSet.Structure.IconFiltering.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IconFiltering.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate JustAfterDelete {
    add { typedRuleSet.Structure.IconFiltering.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.IconFiltering.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

  } // End of class IconFilteringGlobal

 } // End of namespace Norrizo.Ralvivia.TypedRuleSet.Global 
