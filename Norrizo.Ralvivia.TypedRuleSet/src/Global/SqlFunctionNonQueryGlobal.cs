/*
 * Exposes typed events for SqlFunctionNonQuery nodes of a TypedRuleSet by forwarding each
 * subscription to the matching untyped event in typedRuleSet.Structure. Each add or remove wraps
 * the caller's EventDelegate in an _EventConvertor, and that convertor's Perform method becomes
 * the untyped handler. When the node set fires, Perform casts the node to HeapNode, wraps it with
 * SqlFunctionNonQuery.New and builds an EventContextArgs from the raw args. No handler list is
 * kept here; all subscription state lives in the structure's events.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class SqlFunctionNonQueryGlobal: __TypedRuleSetGlobal 
	{
		/// <summary>
		/// Set once by the constructor and used by every accessor, both to reach Structure and to
		/// pass into each convertor, so handlers receive wrappers tied to this same rule set.
		/// </summary>
		private TypedRuleSet typedRuleSet;	

		public SqlFunctionNonQueryGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Typed handler signature: the node arrives already wrapped as SqlFunctionNonQuery, and
		/// the raw NodeSetEventArgs arrive inside EventContextArgs.
		/// </summary>
		public delegate void EventDelegate(SqlFunctionNonQuery sqlFunctionNonQuery, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(SqlFunctionNonQuery sqlFunctionNonQuery, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Struct adapter holding the rule set and the typed handler; a delegate made from its
		/// Perform method boxes a copy, so each subscription carries its own pair.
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
			/// <summary>
			/// Perform has the (Node, NodeSetEventArgs) shape that the Before, After and JustAfter
			/// node delegates all accept, so one method serves every event below. The cast throws
			/// InvalidCastException if the fired node is not a HeapNode, and the handler is then
			/// never called.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(
					SqlFunctionNonQuery.New(typedRuleSet, (HeapNode) updatedNode), 
					new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Same adapter as _EventConvertor, except that it also hands args.Parameters to the
		/// handler as a string array.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function( SqlFunctionNonQuery.New(typedRuleSet, (HeapNode) updatedNode), args.Parameters,
					new EventContextArgs(args, typedRuleSet));
			}
		}

		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.SqlFunctionNonQuery.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			// Removal builds a fresh convertor and delegate from the same typed handler rather
			// than looking up the one created by add.
			remove { typedRuleSet.Structure.SqlFunctionNonQuery.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.SqlFunctionNonQuery.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionNonQuery.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// The field-level events subscribe to the SqlFunctionNonQuery__TargetIntField entry
		/// instead of the node's own entry, so they fire for changes of that field.
		/// </summary>
		public event EventDelegate BeforeUpdateTargetIntField
		{
			add { typedRuleSet.Structure.SqlFunctionNonQuery__TargetIntField.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionNonQuery__TargetIntField.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.SqlFunctionNonQuery.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionNonQuery.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.SqlFunctionNonQuery.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionNonQuery.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.SqlFunctionNonQuery.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionNonQuery.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterUpdateTargetIntField
		{
			// The field entry is subscribed through OnChange here, whereas node-level AfterChange
			// uses AfterChange; both take an AfterNodeActionDelegate.
			add { typedRuleSet.Structure.SqlFunctionNonQuery__TargetIntField.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionNonQuery__TargetIntField.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// JustAfter events take a JustAfterNodeActionDelegate; the same Perform fits because the
		/// wrapped handler signature does not change.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.SqlFunctionNonQuery.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionNonQuery.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.SqlFunctionNonQuery.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionNonQuery.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.SqlFunctionNonQuery.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionNonQuery.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterUpdateTargetIntField
		{
			add { typedRuleSet.Structure.SqlFunctionNonQuery__TargetIntField.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlFunctionNonQuery__TargetIntField.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
	}
}
