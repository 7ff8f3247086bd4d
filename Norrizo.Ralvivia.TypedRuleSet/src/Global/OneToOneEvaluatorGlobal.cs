/*
 * Exposes typed subscription points for changes to OneToOneEvaluator nodes of one TypedRuleSet. No
 * event here keeps a handler list of its own. Its add and remove accessors wrap the caller's typed
 * handler in a small convertor struct and hook the convertor's Perform method onto an event of the
 * node-set structure, either on the OneToOneEvaluator kind or on its InsertingOrder or
 * GeneratePropertyEvaluators property. When the node set raises that event, Perform turns the raw
 * node into a OneToOneEvaluator wrapper and the raw arguments into an EventContextArgs, then calls
 * the handler. Handlers therefore live on the structure objects reached through the rule set, not
 * on this instance.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
public class OneToOneEvaluatorGlobal:__TypedRuleSetGlobal
{
	/// <summary>
	/// Handler shape for the kind-level and InsertingOrder events; advancedDetails wraps the
	/// node-set arguments together with the owning rule set.
	/// </summary>
	public delegate void EventDelegate(OneToOneEvaluator oneToOneEvaluator,EventContextArgs advancedDetails);
	/// <summary>
	/// Handler shape for the GeneratePropertyEvaluators events, which also receive the string array
	/// taken from NodeSetEventArgs.Parameters.
	/// </summary>
	public delegate void EventWithParametersDelegate(OneToOneEvaluator oneToOneEvaluator,string[] parameters,EventContextArgs advancedDetails);
	/// <summary>
	/// The only state kept. Every accessor reads Structure through it at subscribe time, so a null
	/// rule set makes each add or remove throw NullReferenceException.
	/// </summary>
	private TypedRuleSet typedRuleSet;
	public OneToOneEvaluatorGlobal(TypedRuleSet typedRuleSet):base(){
		this.typedRuleSet=typedRuleSet;
	}
	/// <summary>
	/// Forwards to the kind's BeforeChange; the cast to WritableNodeSet.Kind throws
	/// InvalidCastException if Structure.OneToOneEvaluator is of another type.
	/// </summary>
	public event EventDelegate BeforeChange{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		// Builds a fresh convertor from the same rule set and handler and passes its Perform to -=
		// on the same kind event.
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate BeforeDelete{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).BeforeDelete+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).BeforeDelete-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	/// <summary>
	/// Attaches to BeforeChange of the InsertingOrder property object, cast to
	/// WritableNodeSet.Property, instead of to the kind.
	/// </summary>
	public event EventDelegate BeforeUpdateInsertingOrder{
		add{
			((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.OneToOneEvaluator__InsertingOrder).BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.OneToOneEvaluator__InsertingOrder).BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	/// <summary>
	/// Uses the parameter-carrying convertor, so handlers get args.Parameters in addition to the
	/// wrapper and the context.
	/// </summary>
	public event EventWithParametersDelegate BeforeUpdateGeneratePropertyEvaluators{
		add{
			((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.OneToOneEvaluator__GeneratePropertyEvaluators).BeforeChange+=new _EventWithParametersConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.OneToOneEvaluator__GeneratePropertyEvaluators).BeforeChange-=new _EventWithParametersConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate AfterChange{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).AfterChange+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).AfterChange-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate AfterInsert{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).AfterInsert+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).AfterInsert-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate AfterDelete{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).AfterDelete+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).AfterDelete-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	/// <summary>
	/// For a property, the after stage maps to its OnChange event, while the kind-level After
	/// events map to events of the same name.
	/// </summary>
	public event EventDelegate AfterUpdateInsertingOrder{
		add{
			((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.OneToOneEvaluator__InsertingOrder).OnChange+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.OneToOneEvaluator__InsertingOrder).OnChange-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventWithParametersDelegate AfterUpdateGeneratePropertyEvaluators{
		add{
			((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.OneToOneEvaluator__GeneratePropertyEvaluators).OnChange+=new _EventWithParametersConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.OneToOneEvaluator__GeneratePropertyEvaluators).OnChange-=new _EventWithParametersConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate JustAfterChange{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate JustAfterInsert{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).JustAfterInsert+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).JustAfterInsert-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate JustAfterDelete{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).JustAfterDelete+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.OneToOneEvaluator).JustAfterDelete-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate JustAfterUpdateInsertingOrder{
		add{
			((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.OneToOneEvaluator__InsertingOrder).JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.OneToOneEvaluator__InsertingOrder).JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventWithParametersDelegate JustAfterUpdateGeneratePropertyEvaluators{
		add{
			((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.OneToOneEvaluator__GeneratePropertyEvaluators).JustAfterChange+=new _EventWithParametersConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.OneToOneEvaluator__GeneratePropertyEvaluators).JustAfterChange-=new _EventWithParametersConvertor(typedRuleSet,value).Perform;
		}
	}
	/// <summary>
	/// Adapter from the node-set handler signature (Node, NodeSetEventArgs) to EventDelegate; it
	/// captures the rule set and the handler, and what gets attached is its Perform method.
	/// </summary>
	private struct _EventConvertor{
		private TypedRuleSet typedRuleSet;
		private EventDelegate function;
		public _EventConvertor(TypedRuleSet typedRuleSet,EventDelegate function){
			this.typedRuleSet=typedRuleSet;
			this.function=function;
		}
		public void Perform(Node updatedNode,NodeSetEventArgs args){
			// The updated node must be a LinkNode or the cast throws; OneToOneEvaluator.New then
			// builds the typed wrapper for it with the same rule set that goes into
			// EventContextArgs.
			function(OneToOneEvaluator.New(typedRuleSet,(LinkNode)updatedNode),new EventContextArgs(args,typedRuleSet));
		}
	}
	/// <summary>
	/// Same adapter for EventWithParametersDelegate, used by the three GeneratePropertyEvaluators
	/// events.
	/// </summary>
	private struct _EventWithParametersConvertor{
		private TypedRuleSet typedRuleSet;
		private EventWithParametersDelegate function;
		public _EventWithParametersConvertor(TypedRuleSet typedRuleSet,EventWithParametersDelegate function){
			this.typedRuleSet=typedRuleSet;
			this.function=function;
		}
		public void Perform(Node updatedNode,NodeSetEventArgs args){
			// args.Parameters is handed on as is, so whatever array the node set supplies reaches
			// the handler.
			function(OneToOneEvaluator.New(typedRuleSet,(LinkNode)updatedNode),args.Parameters,new EventContextArgs(args,typedRuleSet));
		}
	}
}
}
