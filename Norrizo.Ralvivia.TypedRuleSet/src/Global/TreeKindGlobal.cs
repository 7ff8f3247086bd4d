/*
 * Exposes typed subscription points for changes to TreeKind nodes of a TypedRuleSet by hooking
 * adapter methods onto the events of Structure.TreeKind, cast to WritableNodeSet.Kind. The
 * handlers are stored on that structure object. Each callback rebuilds a typed view of the node
 * and an EventContextArgs before calling the caller's handler.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
public class TreeKindGlobal:__TypedRuleSetGlobal
{
	public delegate void EventDelegate(TreeKind treeKind,EventContextArgs advancedDetails);
	public delegate void EventWithParametersDelegate(TreeKind treeKind,string[] parameters,EventContextArgs advancedDetails);
	/// <summary>
	/// Read on every add and remove to reach Structure.TreeKind, so a null rule set makes each
	/// accessor throw NullReferenceException.
	/// </summary>
	private TypedRuleSet typedRuleSet;
	public TreeKindGlobal(TypedRuleSet typedRuleSet):base(){
		this.typedRuleSet=typedRuleSet;
	}
	public event EventDelegate BeforeChange{
		// The cast throws InvalidCastException if Structure.TreeKind is not a
		// WritableNodeSet.Kind; each add attaches a new convertor's Perform.
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		// Builds a fresh convertor with the same rule set and handler and passes its Perform to
		// -=.
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate BeforeDelete{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).BeforeDelete+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).BeforeDelete-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate AfterChange{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).AfterChange+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).AfterChange-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate AfterInsert{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).AfterInsert+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).AfterInsert-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate AfterDelete{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).AfterDelete+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).AfterDelete-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate JustAfterChange{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate JustAfterInsert{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).JustAfterInsert+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).JustAfterInsert-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	/// <summary>
	/// Same forwarding as AfterDelete, but onto the kind's JustAfterDelete event.
	/// </summary>
	public event EventDelegate JustAfterDelete{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).JustAfterDelete+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.TreeKind).JustAfterDelete-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	/// <summary>
	/// Adapter from the node-set callback signature to EventDelegate, holding the rule set and
	/// handler captured at subscribe time.
	/// </summary>
	private struct _EventConvertor{
		private TypedRuleSet typedRuleSet;
		private EventDelegate function;
		public _EventConvertor(TypedRuleSet typedRuleSet,EventDelegate function){
			this.typedRuleSet=typedRuleSet;
			this.function=function;
		}
		public void Perform(Node updatedNode,NodeSetEventArgs args){
			// The view is built through _InterfaceManager.KindNew and then cast to TreeKind. A
			// node that is not a TreeNode, or a KindNew result of another type, throws
			// InvalidCastException before the handler is reached.
			function((TreeKind)(_InterfaceManager.KindNew(typedRuleSet,(TreeNode)updatedNode)),new EventContextArgs(args,typedRuleSet));
		}
	}
	private struct _EventWithParametersConvertor{
		private TypedRuleSet typedRuleSet;
		private EventWithParametersDelegate function;
		public _EventWithParametersConvertor(TypedRuleSet typedRuleSet,EventWithParametersDelegate function){
			this.typedRuleSet=typedRuleSet;
			this.function=function;
		}
		public void Perform(Node updatedNode,NodeSetEventArgs args){
			function((TreeKind)(_InterfaceManager.KindNew(typedRuleSet,(TreeNode)updatedNode)),args.Parameters,new EventContextArgs(args,typedRuleSet));
		}
	}
}
}
