/*
 * Exposes typed subscription points for changes to StringFieldEditor nodes of a TypedRuleSet. Each
 * event's add and remove accessors wrap the caller's handler in an _EventConvertor and hook its
 * Perform onto the matching event of Structure.StringFieldEditor, cast to WritableNodeSet.Kind, so
 * the handlers are held there rather than here. When that event fires, Perform wraps the raw node
 * as a StringFieldEditor and the arguments as EventContextArgs before invoking the handler.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
public class StringFieldEditorGlobal:__TypedRuleSetGlobal
{
	public delegate void EventDelegate(StringFieldEditor stringFieldEditor,EventContextArgs advancedDetails);
	public delegate void EventWithParametersDelegate(StringFieldEditor stringFieldEditor,string[] parameters,EventContextArgs advancedDetails);
	/// <summary>
	/// Every accessor dereferences Structure through this field, so it must be non-null before
	/// anything subscribes.
	/// </summary>
	private TypedRuleSet typedRuleSet;
	public StringFieldEditorGlobal(TypedRuleSet typedRuleSet):base(){
		this.typedRuleSet=typedRuleSet;
	}
	public event EventDelegate BeforeChange{
		// Each add creates its own convertor, so subscribing the same handler twice attaches two
		// separate Perform delegates and the handler runs twice.
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		// Builds a fresh convertor with the same rule set and handler and passes its Perform to
		// -=.
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate BeforeDelete{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).BeforeDelete+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).BeforeDelete-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate AfterChange{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).AfterChange+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).AfterChange-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate AfterInsert{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).AfterInsert+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).AfterInsert-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate AfterDelete{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).AfterDelete+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).AfterDelete-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	/// <summary>
	/// Forwards to the kind's JustAfterChange; when it fires relative to AfterChange is decided by
	/// the node set, not here.
	/// </summary>
	public event EventDelegate JustAfterChange{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate JustAfterInsert{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).JustAfterInsert+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).JustAfterInsert-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	public event EventDelegate JustAfterDelete{
		add{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).JustAfterDelete+=new _EventConvertor(typedRuleSet,value).Perform;
		}
		remove{
			((WritableNodeSet.Kind)typedRuleSet.Structure.StringFieldEditor).JustAfterDelete-=new _EventConvertor(typedRuleSet,value).Perform;
		}
	}
	/// <summary>
	/// Turns a node-set callback (Node, NodeSetEventArgs) into a call to EventDelegate; the struct
	/// only holds the captured rule set and handler.
	/// </summary>
	private struct _EventConvertor{
		private TypedRuleSet typedRuleSet;
		private EventDelegate function;
		public _EventConvertor(TypedRuleSet typedRuleSet,EventDelegate function){
			this.typedRuleSet=typedRuleSet;
			this.function=function;
		}
		public void Perform(Node updatedNode,NodeSetEventArgs args){
			// StringFieldEditor nodes arrive as TreeNode; any other node type makes the cast throw
			// InvalidCastException before the handler runs.
			function(StringFieldEditor.New(typedRuleSet,(TreeNode)updatedNode),new EventContextArgs(args,typedRuleSet));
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
			function(StringFieldEditor.New(typedRuleSet,(TreeNode)updatedNode),args.Parameters,new EventContextArgs(args,typedRuleSet));
		}
	}
}
}
