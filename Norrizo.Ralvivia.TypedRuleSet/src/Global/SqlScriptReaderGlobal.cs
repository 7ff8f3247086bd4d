/*
 * Gives typed subscribers access to the eight node events of the SqlScriptReader entry in
 * typedRuleSet.Structure. These are before change and delete, after change, insert and delete, and
 * the three JustAfter variants. Each accessor adapts the caller's EventDelegate through
 * _EventConvertor, whose Perform turns the untyped node into a SqlScriptReader via
 * SqlScriptReader.New and wraps the raw args in EventContextArgs. Unlike
 * SqlFunctionNonQueryGlobal, it has no field-level events, and nodes are cast to TreeNode rather
 * than HeapNode.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class SqlScriptReaderGlobal: __TypedRuleSetGlobal 
	{
		/// <summary>
		/// Assigned only by the constructor; every accessor reads Structure.SqlScriptReader through
		/// it, and each convertor receives it so wrappers and context belong to this rule set.
		/// </summary>
		private TypedRuleSet typedRuleSet;	

		public SqlScriptReaderGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Handlers get the wrapped SqlScriptReader plus an EventContextArgs built from the node
		/// set's args and this rule set.
		/// </summary>
		public delegate void EventDelegate(SqlScriptReader sqlScriptReader, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(SqlScriptReader sqlScriptReader, string[] parameters, EventContextArgs advancedDetails);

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
			/// The node is cast to TreeNode; a fired node of any other type makes the cast throw
			/// InvalidCastException before the typed handler runs.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(
					SqlScriptReader.New(typedRuleSet, (TreeNode) updatedNode), 
					new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Variant that also passes args.Parameters to the handler as a string array.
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
				function( SqlScriptReader.New(typedRuleSet, (TreeNode) updatedNode), args.Parameters,
					new EventContextArgs(args, typedRuleSet));
			}
		}

		public event EventDelegate BeforeChange
		{
			// Before events take a BeforeNodeActionDelegate; the convertor's Perform matches it,
			// as it matches the After and JustAfter delegate types.
			add { typedRuleSet.Structure.SqlScriptReader.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			// Removal creates a new convertor for the same handler instead of reusing the instance
			// made in add.
			remove { typedRuleSet.Structure.SqlScriptReader.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.SqlScriptReader.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlScriptReader.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.SqlScriptReader.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlScriptReader.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.SqlScriptReader.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlScriptReader.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.SqlScriptReader.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlScriptReader.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// JustAfter events attach to the structure's separate JustAfter entries, typed as
		/// JustAfterNodeActionDelegate.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.SqlScriptReader.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlScriptReader.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.SqlScriptReader.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlScriptReader.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.SqlScriptReader.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlScriptReader.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
	}
}
