using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	///<summary>
	///This class contains all the functions and events declarable inside the 'global' region of the rule-set.
	///</summary>
	public class OnlyGuiVertexGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Held so each add and remove can resolve Structure.OnlyGuiVertex at subscription time.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		///<summary>
		///Constructor to the 'OnlyGuiVertexGlobal' class.
		///</summary>
		///<param name="typedRuleSet">The associated 'TypedRuleSet' object.</param>
		public OnlyGuiVertexGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		///Function prototype definition for a before-event notification without parameters.
		///</summary>
		public delegate void EventDelegate(OnlyGuiVertex onlyGuiVertex, EventContextArgs advancedDetails);
		/// <summary>
		///Function prototype definition for a before-event notification with parameters.
		///</summary>
		public delegate void EventWithParametersDelegate(OnlyGuiVertex onlyGuiVertex, string[] parameters, EventContextArgs advancedDetails);

		///<summary>
		///This event (called BeforeChange) is triggered just before the change occurs.
		///</summary>
		public event EventDelegate BeforeChange
		{
			// Each subscription wraps the handler in a fresh _EventConvertor, adapting the untyped
			// node notification to the typed OnlyGuiVertex signature. The cast to Kind throws
			// InvalidCastException if the structure entry is not a Kind.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).BeforeChange += new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			// Removal constructs a new wrapper around the handler instead of reusing the one made
			// in add.
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).BeforeChange -= new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called BeforeDelete) is triggered just before the delete occurs.
		///</summary>
		public event EventDelegate BeforeDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).BeforeDelete += new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).BeforeDelete -= new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called AfterChange) is triggered just after a change occurs.
		///</summary>
		public event EventDelegate AfterChange
		{
			// The after-events use AfterNodeActionDelegate, but the same Perform method satisfies
			// it.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).AfterChange += new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).AfterChange -= new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called AfterInsert) is triggered just after a node or tree has been inserted.
		///</summary>
		public event EventDelegate AfterInsert
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).AfterInsert += new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).AfterInsert -= new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called AfterDelete) is triggered just after a node or tree has been deleted.
		///</summary>
		public event EventDelegate AfterDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).AfterDelete += new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).AfterDelete -= new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called JustAfterChange) is triggered at the very end of the transaction, when it is no longer possible to modify the change any more.
		///</summary>
		public event EventDelegate JustAfterChange
		{
			// The JustAfter events need JustAfterNodeActionDelegate, and the same wrapper is
			// reused for them.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).JustAfterChange += new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).JustAfterChange -= new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called JustAfterInsert) is triggered at the very end of the transaction, when it is no longer possible to modify the change any more.
		///</summary>
		public event EventDelegate JustAfterInsert
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).JustAfterInsert += new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).JustAfterInsert -= new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called JustAfterDelete) is triggered at the very end of the transaction, when it is no longer possible to modify the change any more.
		///</summary>
		public event EventDelegate JustAfterDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).JustAfterDelete += new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.OnlyGuiVertex).JustAfterDelete -= new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This class converts events without parameters.
		///</summary>
		private struct _EventConvertor
		{
			/// <summary>
			/// The rule set is stored so every notification can create its typed wrapper and
			/// context against it.
			/// </summary>
			TypedRuleSet typedRuleSet;
			EventDelegate function;
			///<summary>
			///Constructor to the _EventConvertor class.
			///</summary>
			///<param name="typedRuleSet">The associated 'TypedRuleSet' object.</param>
			///<param name="function">The function caller.</param>
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			/// <summary>
			/// Runs per notification. It builds a new EventContextArgs and a new OnlyGuiVertex
			/// wrapper each time.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				EventContextArgs advancedDetails = new EventContextArgs(args, typedRuleSet);
				// The node must be a TreeNode, or the cast throws InvalidCastException before the
				// handler is called. A null node passes the cast unchanged to New.
				function(OnlyGuiVertex.New(typedRuleSet, (TreeNode)updatedNode), advancedDetails);
			}
		}

		///<summary>
		///This class converts events with parameters.
		///</summary>
		private struct _EventWithParametersConvertor
		{
			/// <summary>
			/// Like _EventConvertor, but the handler also takes the parameter strings from the
			/// notification.
			/// </summary>
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;
			///<summary>
			///Constructor to the _EventWithParametersConvertor class.
			///</summary>
			///<param name="typedRuleSet">The associated 'TypedRuleSet' object.</param>
			///<param name="function">The function caller.</param>
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				EventContextArgs advancedDetails = new EventContextArgs(args, typedRuleSet);
				// args.Parameters is forwarded as is, with no copy and no null check.
				function(OnlyGuiVertex.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, advancedDetails);
			}
		}

	}
}
