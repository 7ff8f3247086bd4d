/*
 * Exposes the access-and-role link events as typed C# events, including a group of logged-update
 * events. Each accessor wraps the caller's EventDelegate in an _EventConvertor struct and attaches
 * its Perform method to an untyped event on the rule set's Structure. Most events target
 * Structure.LinkBetweenAccessAndRole. The three logged events instead target the separate
 * LinkBetweenAccessAndRole__Logged member. In both cases Perform casts the node to LinkNode,
 * builds a LinkBetweenAccessAndRole via New, and hands it to the handler with an EventContextArgs
 * wrapping the raw arguments and the rule set. The constructor's rule set is the only state.
 */
using Norrizo.Ralvivia;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;


 namespace Norrizo.Ralvivia.TypedRuleSet.Global {

  public class LinkBetweenAccessAndRoleGlobal : __TypedRuleSetGlobal {

   /// <summary>
   /// Supplies the Structure whose events are hooked and the rule set passed into each typed
   /// wrapper and EventContextArgs; only the constructor sets it.
   /// </summary>
   TypedRuleSet typedRuleSet; 
   public LinkBetweenAccessAndRoleGlobal(TypedRuleSet typedRuleSet) {
    this.typedRuleSet = typedRuleSet; 
   }
 
  public delegate void EventDelegate(LinkBetweenAccessAndRole linkBetweenAccessAndRole, EventContextArgs advancedDetails); // Normal context actions
  public delegate void EventWithParametersDelegate(LinkBetweenAccessAndRole linkBetweenAccessAndRole, string[] parameters, EventContextArgs advancedDetails); // Custom event actions
 

   /// <summary>
   /// Adapts an EventDelegate to the node set's (Node, NodeSetEventArgs) handler form; both normal
   /// and logged events use this same convertor.
   /// </summary>
   struct _EventConvertor {
    TypedRuleSet typedRuleSet;
    EventDelegate function;
    public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
     this.typedRuleSet = typedRuleSet;
     this.function = function;
    }
    public void Perform(Node updatedNode, NodeSetEventArgs args) {
     // The cast throws InvalidCastException when the raised node is not a LinkNode, so the handler
     // only sees wrappers over link nodes.
     function.Invoke(LinkBetweenAccessAndRole.New(typedRuleSet, (LinkNode) updatedNode), new EventContextArgs(args, typedRuleSet));
    }
   }

   /// <summary>
   /// Same adaptation as _EventConvertor, plus forwarding args.Parameters as the string array for
   /// custom-event handlers.
   /// </summary>
   struct _EventWithParametersConvertor {
    TypedRuleSet typedRuleSet;
    EventWithParametersDelegate function;
    public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
     this.typedRuleSet = typedRuleSet;
     this.function = function;
    }
    public void Perform(Node updatedNode, NodeSetEventArgs args) {
     function.Invoke(LinkBetweenAccessAndRole.New(typedRuleSet, (LinkNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
    }
   }


   public event EventDelegate BeforeChange {
    // Add and remove each build a new convertor from the stored rule set and the handler; the
    // remaining events repeat this and differ only in the Structure event they target.
    add { typedRuleSet.Structure.LinkBetweenAccessAndRole.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.LinkBetweenAccessAndRole.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate BeforeDelete {
    add { typedRuleSet.Structure.LinkBetweenAccessAndRole.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.LinkBetweenAccessAndRole.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   /// <summary>
   /// Unlike the events above, this one attaches to the LinkBetweenAccessAndRole__Logged member,
   /// mapping the logged before-update onto its BeforeChange event.
   /// </summary>
   public event EventDelegate BeforeUpdateLogged {
    add { typedRuleSet.Structure.LinkBetweenAccessAndRole__Logged.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.LinkBetweenAccessAndRole__Logged.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate AfterChange {
    add { typedRuleSet.Structure.LinkBetweenAccessAndRole.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.LinkBetweenAccessAndRole.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate AfterInsert {
    add { typedRuleSet.Structure.LinkBetweenAccessAndRole.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.LinkBetweenAccessAndRole.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate AfterDelete {
    add { typedRuleSet.Structure.LinkBetweenAccessAndRole.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.LinkBetweenAccessAndRole.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   /// <summary>
   /// Maps onto the logged member's OnChange event rather than an AfterChange event, so its timing
   /// follows OnChange on that member.
   /// </summary>
   public event EventDelegate AfterUpdateLogged {
    add { typedRuleSet.Structure.LinkBetweenAccessAndRole__Logged.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.LinkBetweenAccessAndRole__Logged.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate JustAfterChange {
    add { typedRuleSet.Structure.LinkBetweenAccessAndRole.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.LinkBetweenAccessAndRole.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate JustAfterInsert {
    add { typedRuleSet.Structure.LinkBetweenAccessAndRole.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.LinkBetweenAccessAndRole.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   public event EventDelegate JustAfterDelete {
    add { typedRuleSet.Structure.LinkBetweenAccessAndRole.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.LinkBetweenAccessAndRole.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

   /// <summary>
   /// Maps onto the logged member's JustAfterChange event; since it uses the same convertor,
   /// handlers still receive LinkNode-based LinkBetweenAccessAndRole wrappers.
   /// </summary>
   public event EventDelegate JustAfterUpdateLogged {
    add { typedRuleSet.Structure.LinkBetweenAccessAndRole__Logged.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
    remove { typedRuleSet.Structure.LinkBetweenAccessAndRole__Logged.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
   }

  } // End of class LinkBetweenAccessAndRoleGlobal

 } // End of namespace Norrizo.Ralvivia.TypedRuleSet.Global 
