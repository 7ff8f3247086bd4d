/*
 * Lets callers subscribe typed handlers to the change, insert and delete notifications that the
 * rule set's OnlyKind structure raises on raw nodes. Each public event's add and remove accessors
 * wrap the caller's EventDelegate in an _EventConvertor together with the stored rule set, and
 * forward the wrapper's Perform method to the matching event on typedRuleSet.Structure.OnlyKind.
 * When that structure event fires, Perform turns the raw node into an OnlyKind through
 * _InterfaceManager.KindNew. It also packs the raw arguments and the rule set into an
 * EventContextArgs before calling the handler. No subscriber list is kept here; the structure
 * event holds every wrapper.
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
	 public class OnlyKindGlobal : __TypedRuleSetGlobal {
		 

 



		  public delegate void EventDelegate(OnlyKind onlyKind, EventContextArgs advancedDetails);

		 /// <summary>
		 /// Handler shape that also gets the string parameters carried by the raw event arguments,
		 /// in the form _EventWithParametersConvertor delivers them.
		 /// </summary>
		 public delegate void EventWithParametersDelegate(OnlyKind onlyKind, string[] parameters, EventContextArgs advancedDetails);

		 /// <summary>
		 /// This rule set is used by every accessor and every wrapper; its Structure property is
		 /// read at each add or remove, so a null argument fails only then, with a
		 /// NullReferenceException.
		 /// </summary>
		 public OnlyKindGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		 }


	 	 private TypedRuleSet typedRuleSet;

	 	 /// <summary>
	 	 /// Pairs a handler with the rule set so a node-level callback can be adapted; turning
	 	 /// Perform into a delegate boxes a copy of this struct, so the pair is fixed at
	 	 /// subscription time.
	 	 /// </summary>
	 	 private struct _EventConvertor {
	 	 	 private TypedRuleSet typedRuleSet;
	 	 	 private EventDelegate function;
	 	 	 public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
	 	 	 	 this.typedRuleSet = typedRuleSet;
	 	 	 	 this.function = function;
	 	 	 }


	 	 	 public void Perform(Node updatedNode, NodeSetEventArgs args) {
	 	 	 	 // The (TreeNode) cast throws InvalidCastException if the structure raises the
	 	 	 	 // event with another node type, and the (OnlyKind) cast throws likewise if
	 	 	 	 // KindNew returns a different kind; a fresh EventContextArgs is built on every
	 	 	 	 // firing.
	 	 	 	 function((OnlyKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode) , new EventContextArgs(args, typedRuleSet));
	 	 	 }
	 	 }

	 	 private struct _EventWithParametersConvertor {
	 	 	 private TypedRuleSet typedRuleSet;
	 	 	 private EventWithParametersDelegate function;
	 	 	 public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
	 	 	 	 this.typedRuleSet = typedRuleSet;
	 	 	 	 this.function = function;
	 	 	 }


	 	 	 public void Perform(Node updatedNode, NodeSetEventArgs args) {
	 	 	 	 // Same conversion as _EventConvertor.Perform, with args.Parameters passed through
	 	 	 	 // between the typed node and the context.
	 	 	 	 function((OnlyKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode) , args.Parameters, new EventContextArgs(args, typedRuleSet));
	 	 	 }
	 	 }

  	     /// <summary>
  	     /// The eight events differ only in which OnlyKind structure event they forward to; add
  	     /// wraps value in a new _EventConvertor, and remove builds another wrapper from the same
  	     /// rule set and handler and unsubscribes its Perform.
  	     /// </summary>
  	     public event EventDelegate BeforeChange {
	 	     add {
	 	         typedRuleSet.Structure.OnlyKind.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.OnlyKind.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate BeforeDelete {
	 	     add {
	 	         typedRuleSet.Structure.OnlyKind.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.OnlyKind.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate AfterChange {
	 	     add {
	 	         typedRuleSet.Structure.OnlyKind.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.OnlyKind.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate AfterInsert {
	 	     add {
	 	         typedRuleSet.Structure.OnlyKind.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.OnlyKind.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate AfterDelete {
	 	     add {
	 	         typedRuleSet.Structure.OnlyKind.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.OnlyKind.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate JustAfterChange {
	 	     add {
	 	         typedRuleSet.Structure.OnlyKind.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.OnlyKind.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate JustAfterInsert {
	 	     add {
	 	         typedRuleSet.Structure.OnlyKind.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.OnlyKind.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     /// <summary>
  	     /// Last forwarding event; each JustAfterDelete firing on the OnlyKind structure becomes
  	     /// one call of every typed handler added here.
  	     /// </summary>
  	     public event EventDelegate JustAfterDelete {
	 	     add {
	 	         typedRuleSet.Structure.OnlyKind.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.OnlyKind.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

 	 }

}
