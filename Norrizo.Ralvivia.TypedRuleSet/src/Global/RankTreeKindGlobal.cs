/*
 * Exposes the RankTreeKind structure's node events as events whose handlers receive a typed
 * RankTreeKind instead of a raw node. Subscribing through any of the eight public events stores
 * nothing locally. It wraps the handler and the rule set in an _EventConvertor and attaches that
 * wrapper's Perform to the like-named event on typedRuleSet.Structure.RankTreeKind. On each
 * firing, Perform casts the node to TreeNode, builds the typed object with
 * _InterfaceManager.KindNew and casts it to RankTreeKind. It then passes that object, along with
 * an EventContextArgs combining the raw arguments and the rule set, to the handler.
 */
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using NodeSetEventArgs = Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs;
using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
using Norrizo.Ralvivia.WritableNodeSet;
using Date = System.DateTime;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	 public class RankTreeKindGlobal : __TypedRuleSetGlobal {
		 

 



		  public delegate void EventDelegate(RankTreeKind rankTreeKind, EventContextArgs advancedDetails);

		 /// <summary>
		 /// Variant handler that receives args.Parameters as well, matching what
		 /// _EventWithParametersConvertor.Perform supplies.
		 /// </summary>
		 public delegate void EventWithParametersDelegate(RankTreeKind rankTreeKind, string[] parameters, EventContextArgs advancedDetails);

		 /// <summary>
		 /// Stores the rule set whose Structure.RankTreeKind events all accessors forward to;
		 /// nothing is checked here, so a null value first fails when an event is added or removed.
		 /// </summary>
		 public RankTreeKindGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		 }


	 	 private TypedRuleSet typedRuleSet;

	 	 /// <summary>
	 	 /// Small adapter holding the rule set and the typed handler; Perform is the method
	 	 /// actually subscribed, and the delegate over it holds a boxed copy of these two fields.
	 	 /// </summary>
	 	 private struct _EventConvertor {
	 	 	 private TypedRuleSet typedRuleSet;
	 	 	 private EventDelegate function;
	 	 	 public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
	 	 	 	 this.typedRuleSet = typedRuleSet;
	 	 	 	 this.function = function;
	 	 	 }


	 	 	 public void Perform(Node updatedNode, NodeSetEventArgs args) {
	 	 	 	 // Two casts can throw InvalidCastException: updatedNode must be a TreeNode, and
	 	 	 	 // the object KindNew returns must be a RankTreeKind; the handler's exception, if
	 	 	 	 // any, propagates back to whatever raised the structure event.
	 	 	 	 function((RankTreeKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode) , new EventContextArgs(args, typedRuleSet));
	 	 	 }
	 	 }

	 	 /// <summary>
	 	 /// Same adapter as _EventConvertor, but for handlers that also take the raw event's
	 	 /// parameter strings.
	 	 /// </summary>
	 	 private struct _EventWithParametersConvertor {
	 	 	 private TypedRuleSet typedRuleSet;
	 	 	 private EventWithParametersDelegate function;
	 	 	 public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
	 	 	 	 this.typedRuleSet = typedRuleSet;
	 	 	 	 this.function = function;
	 	 	 }


	 	 	 public void Perform(Node updatedNode, NodeSetEventArgs args) {
	 	 	 	 // Parameters are handed over as args.Parameters, between the typed node and the
	 	 	 	 // freshly built EventContextArgs.
	 	 	 	 function((RankTreeKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode) , args.Parameters, new EventContextArgs(args, typedRuleSet));
	 	 	 }
	 	 }

  	     /// <summary>
  	     /// Every add creates a new wrapper around value; every remove builds an equal-looking
  	     /// wrapper from the same rule set and handler and passes its Perform to the structure
  	     /// event's removal.
  	     /// </summary>
  	     public event EventDelegate BeforeChange {
	 	     add {
	 	         typedRuleSet.Structure.RankTreeKind.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.RankTreeKind.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate BeforeDelete {
	 	     add {
	 	         typedRuleSet.Structure.RankTreeKind.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.RankTreeKind.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate AfterChange {
	 	     add {
	 	         typedRuleSet.Structure.RankTreeKind.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.RankTreeKind.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate AfterInsert {
	 	     add {
	 	         typedRuleSet.Structure.RankTreeKind.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.RankTreeKind.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate AfterDelete {
	 	     add {
	 	         typedRuleSet.Structure.RankTreeKind.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.RankTreeKind.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate JustAfterChange {
	 	     add {
	 	         typedRuleSet.Structure.RankTreeKind.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.RankTreeKind.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate JustAfterInsert {
	 	     add {
	 	         typedRuleSet.Structure.RankTreeKind.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.RankTreeKind.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     /// <summary>
  	     /// Final event of the eight; like the others it translates the RankTreeKind structure's
  	     /// JustAfterDelete into a call carrying the typed RankTreeKind and an EventContextArgs.
  	     /// </summary>
  	     public event EventDelegate JustAfterDelete {
	 	     add {
	 	         typedRuleSet.Structure.RankTreeKind.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.RankTreeKind.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

 	 }

}
