/*
 * Exposes typed subscriptions to the node-set events for stored-procedure non-query entries, so
 * that handlers receive a SqlProcedureNonQueryInfo instead of a raw node. Each public event's add
 * accessor wraps the caller's delegate in a converter struct together with the shared
 * TypedRuleSet. It then attaches that struct's Perform method to the event of the same name on
 * typedRuleSet.Structure.SqlProcedureNonQueryInfo. When the node set raises the event, Perform
 * casts the node to LinkNode, builds the typed wrapper through SqlProcedureNonQueryInfo.New, and
 * calls the handler with a newly built EventContextArgs.
 */
using Norrizo.Ralvivia.WritableNodeSet;


namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class SqlProcedureNonQueryInfoGlobal: __TypedRuleSetGlobal
	{
		/// <summary>
		/// Handler shape for the entry events; advancedDetails carries the raw NodeSetEventArgs
		/// together with the rule set that produced the wrapper.
		/// </summary>
		public delegate void EventDelegate(SqlProcedureNonQueryInfo sqlProcedureNonQueryInfo, EventContextArgs advancedDetails);
		/// <summary>
		/// Same as EventDelegate with a parameters array added, which the parameterised converter
		/// takes from NodeSetEventArgs.Parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate(SqlProcedureNonQueryInfo sqlProcedureNonQueryInfo, string[] parameters, EventContextArgs advancedDetails);


		/// <summary>
		/// Pairs a typed handler with the rule set it must be resolved against, because the
		/// node-set event signature supplies only the node and its args.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;

			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				// The cast throws InvalidCastException if the raised node is not a LinkNode; a new
				// wrapper and a new EventContextArgs are built on every invocation.
				function(SqlProcedureNonQueryInfo.New(this.typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				// The handler receives the same array reference held by args, not a copy, so
				// changes made to it are visible through args as well.
				function(SqlProcedureNonQueryInfo.New(this.typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Rule set shared by every converter this instance creates; its Structure supplies the
		/// underlying events.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// No null check is made here, so a null rule set only fails with a NullReferenceException
		/// when an event is first subscribed or removed.
		/// </summary>
		public SqlProcedureNonQueryInfoGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }

		public event EventDelegate BeforeChange
		{
			// Subscription goes straight onto the structure's event, so no handler list is kept in
			// this object.
			add { typedRuleSet.Structure.SqlProcedureNonQueryInfo.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlProcedureNonQueryInfo.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Each accessor below follows the same pattern and differs only in which same-named
		/// structure event it attaches to.
		/// </summary>
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.SqlProcedureNonQueryInfo.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlProcedureNonQueryInfo.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.SqlProcedureNonQueryInfo.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlProcedureNonQueryInfo.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.SqlProcedureNonQueryInfo.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlProcedureNonQueryInfo.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.SqlProcedureNonQueryInfo.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlProcedureNonQueryInfo.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.SqlProcedureNonQueryInfo.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlProcedureNonQueryInfo.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.SqlProcedureNonQueryInfo.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlProcedureNonQueryInfo.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.SqlProcedureNonQueryInfo.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlProcedureNonQueryInfo.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

	}
}
