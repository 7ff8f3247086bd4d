/*
 * Re-exposes the node-level events of the rule set's TreeVertex kind so that handlers receive a
 * typed TreeVertex instead of a raw node. Each event's add and remove accessors look up the
 * TreeVertex kind on the rule set's Structure and cast it to the writable Kind. They then attach
 * or detach the Perform method of a _EventConvertor built from the rule set and the caller's
 * handler. When the kind raises an event, the convertor builds the TreeVertex wrapper and an
 * EventContextArgs, then calls the handler. The rule set given to the constructor is the only
 * state the events share.
 */
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class TreeVertexGlobal : __TypedRuleSetGlobal
	{
		///<summary>
		///An object storing the type for the TreeVertex event.
		///</summary>
		///<param name="treeVertex">
		///You can replace
		///the treeVertex parameter by your own variable name.
		///</param>
		///<param name="advancedDetails">
		///Provides advanced information about the event, such the source of the event.
		///</param>
		public delegate void EventDelegate(TreeVertex treeVertex, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Every accessor reaches the underlying kind through this field, so it must be set before
		/// any handler is added.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public TreeVertexGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Structure.TreeVertex is cast to WritableNodeSet.Kind on each add and remove, so an
		/// object of another type makes subscribing throw InvalidCastException instead of failing
		/// later when the event fires.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterChange
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterInsert
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		
		/// <summary>
		/// The Just* events map one to one onto the kind's JustAfter* events, next to the After*
		/// events above, so a handler chooses its timing by choosing the event.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterInsert
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.TreeVertex).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Adapts a typed handler to the raw (Node, NodeSetEventArgs) signature that the kind's
		/// events use, by keeping the rule set and the handler it must call.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
			
			/// <summary>
			/// The raw node is cast to TreeNode and turned into a vertex through
			/// _InterfaceManager.VertexNew, and the result is cast to TreeVertex. A node that is
			/// not a TreeNode, or a result that is not a TreeVertex, throws InvalidCastException
			/// inside the event.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) { function((TreeVertex)_InterfaceManager.VertexNew(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet)); }
		}
		
		///<summary>
		///An object storing the type for the TreeVertex event.
		///</summary>
		///<param name="treeVertex">
		///You can replace
		///the treeVertex parameter by your own variable name.
		///</param>
		///<param name="parameters">The parameters provided, without the parenthesis.</param>
		///<param name="advancedDetails">
		///Provides advanced information about the event, such the source of the event.
		///</param>
		public delegate void EventWithParametersDelegate(TreeVertex treeVertex, string[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Works like _EventConvertor, but also hands the handler the Parameters array taken from
		/// the node-set event arguments.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
			
			public void Perform(Node updatedNode, NodeSetEventArgs args) { function((TreeVertex)_InterfaceManager.VertexNew(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
		}
	}
}
