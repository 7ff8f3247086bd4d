using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	///<summary>
	///This class contains all the functions and events declarable inside the 'global' region of the rule-set.
	///</summary>
	public class SqlCallProcedureReaderGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Every add and remove looks up Structure through this instance, so the events bind to
		/// whatever structure it exposes at subscription time, not at construction.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		///<summary>
		///Constructor to the 'SqlCallProcedureReaderGlobal' class.
		///</summary>
		///<param name="typedRuleSet">The associated 'TypedRuleSet' object.</param>
		public SqlCallProcedureReaderGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		///Function prototype definition for a before-event notification without parameters.
		///</summary>
		public delegate void EventDelegate(SqlCallProcedureReader sqlCallProcedureReader, EventContextArgs advancedDetails);
		/// <summary>
		///Function prototype definition for a before-event notification with parameters.
		///</summary>
		public delegate void EventWithParametersDelegate(SqlCallProcedureReader sqlCallProcedureReader, string[] parameters, EventContextArgs advancedDetails);

		///<summary>
		///This event (called BeforeChange) is triggered just before the change occurs.
		///</summary>
		public event EventDelegate BeforeChange
		{
			// Each subscription wraps the handler in a fresh _EventConvertor, whose Perform
			// matches the untyped node signature the Kind event expects. The cast to Kind throws
			// InvalidCastException if Structure.SqlCallProcedureReader is not a Kind.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).BeforeChange += new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			// Removal builds a new wrapper around the same handler rather than reusing the one
			// created in add.
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).BeforeChange -= new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called BeforeDelete) is triggered just before the delete occurs.
		///</summary>
		public event EventDelegate BeforeDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).BeforeDelete += new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).BeforeDelete -= new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called AfterChange) is triggered just after a change occurs.
		///</summary>
		public event EventDelegate AfterChange
		{
			// AfterNodeActionDelegate differs from BeforeNodeActionDelegate only in type, so the
			// same Perform method serves both.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).AfterChange += new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).AfterChange -= new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called AfterInsert) is triggered just after a node or tree has been inserted.
		///</summary>
		public event EventDelegate AfterInsert
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).AfterInsert += new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).AfterInsert -= new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called AfterDelete) is triggered just after a node or tree has been deleted.
		///</summary>
		public event EventDelegate AfterDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).AfterDelete += new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).AfterDelete -= new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called JustAfterChange) is triggered at the very end of the transaction, when it is no longer possible to modify the change any more.
		///</summary>
		public event EventDelegate JustAfterChange
		{
			// JustAfter events take their own delegate type, but the same wrapper and Perform
			// still fit.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).JustAfterChange += new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).JustAfterChange -= new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called JustAfterInsert) is triggered at the very end of the transaction, when it is no longer possible to modify the change any more.
		///</summary>
		public event EventDelegate JustAfterInsert
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).JustAfterInsert += new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).JustAfterInsert -= new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This event (called JustAfterDelete) is triggered at the very end of the transaction, when it is no longer possible to modify the change any more.
		///</summary>
		public event EventDelegate JustAfterDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).JustAfterDelete += new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.SqlCallProcedureReader).JustAfterDelete -= new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform); }
		}

		///<summary>
		///This class converts events without parameters.
		///</summary>
		private struct _EventConvertor
		{
			/// <summary>
			/// The rule set is captured so every notification can build its typed wrapper and
			/// context against the same rule set the handler was subscribed through.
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
			/// Runs once per notification. Each call builds a new EventContextArgs and a new
			/// SqlCallProcedureReader wrapper, so handlers get fresh objects rather than a cached
			/// one.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				EventContextArgs advancedDetails = new EventContextArgs(args, typedRuleSet);
				// The node must be a TreeNode, or the cast throws InvalidCastException before the
				// handler runs. A null node passes the cast unchanged and reaches New as null.
				function(SqlCallProcedureReader.New(typedRuleSet, (TreeNode)updatedNode), advancedDetails);
			}
		}

		///<summary>
		///This class converts events with parameters.
		///</summary>
		private struct _EventWithParametersConvertor
		{
			/// <summary>
			/// Same captured state as _EventConvertor, but the handler also receives the
			/// notification's parameter strings.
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
				// Parameters are forwarded exactly as args.Parameters holds them, with no copy and
				// no null check.
				function(SqlCallProcedureReader.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, advancedDetails);
			}
		}

	}
}
