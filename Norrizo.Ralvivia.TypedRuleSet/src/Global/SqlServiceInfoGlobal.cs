/*
 * Exposes typed subscriptions to the node-set events for SQL service entries and for six of their
 * fields: Name, Server, Database, Login, Password and SqlService. Entry-level events attach to
 * typedRuleSet.Structure.SqlServiceInfo, while field events attach to per-field structures named
 * SqlServiceInfo__ followed by the field name. In every case the add accessor wraps the handler in
 * a converter struct holding the shared TypedRuleSet and attaches that struct's Perform method.
 * Perform casts the raised node to HeapNode, builds a SqlServiceInfo via SqlServiceInfo.New, and
 * calls the handler with a newly built EventContextArgs. Field handlers therefore receive the same
 * SqlServiceInfo wrapper type as entry handlers, built from whatever node the field event passes.
 */
using Norrizo.Ralvivia.WritableNodeSet;


namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Follows the same layout as the procedure global above, adding before, after and just-after
	/// update events for each field on top of the entry-level events.
	/// </summary>
	public class SqlServiceInfoGlobal: __TypedRuleSetGlobal
	{
		/// <summary>
		/// Handler shape used by both entry and field events; advancedDetails wraps the raw
		/// NodeSetEventArgs together with the rule set.
		/// </summary>
		public delegate void EventDelegate(SqlServiceInfo sqlServiceInfo, EventContextArgs advancedDetails);
		/// <summary>
		/// Variant whose handler also receives the parameters array taken from
		/// NodeSetEventArgs.Parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate(SqlServiceInfo sqlServiceInfo, string[] parameters, EventContextArgs advancedDetails);


		/// <summary>
		/// Holds a handler and the rule set it is resolved against, so that Perform can match the
		/// untyped node-set event signature.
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
				// Casting to HeapNode throws InvalidCastException if any event attached here
				// raises a different node type, and that includes the field events as well as the
				// entry events.
				function(SqlServiceInfo.New(this.typedRuleSet, (HeapNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Builds the same wrapper as _EventConvertor but also passes args.Parameters through as
		/// the handler's second argument.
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

			public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				// The array is passed by reference, not copied, so the handler shares it with
				// args.
				function(SqlServiceInfo.New(this.typedRuleSet, (HeapNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Rule set whose Structure owns every event this class subscribes to; each converter
		/// carries its own reference to it.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Stores the rule set without validation, so a null value surfaces as a
		/// NullReferenceException only when an accessor reads typedRuleSet.Structure.
		/// </summary>
		public SqlServiceInfoGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }

		/// <summary>
		/// Entry-level events attach to SqlServiceInfo's event of the same name.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.SqlServiceInfo.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.SqlServiceInfo.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// BeforeUpdate events for each field map onto that field structure's BeforeChange rather
		/// than onto a separately named event; the six events differ only in which field structure
		/// they use.
		/// </summary>
		public event EventDelegate BeforeUpdateName
		{
			// For example, a handler added to BeforeUpdateName is attached to
			// SqlServiceInfo__Name.BeforeChange and runs whenever that structure raises
			// BeforeChange, receiving a SqlServiceInfo built from the raised node.
			add { typedRuleSet.Structure.SqlServiceInfo__Name.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Name.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdateServer
		{
			add { typedRuleSet.Structure.SqlServiceInfo__Server.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Server.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdateDatabase
		{
			add { typedRuleSet.Structure.SqlServiceInfo__Database.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Database.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdateLogin
		{
			add { typedRuleSet.Structure.SqlServiceInfo__Login.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Login.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdatePassword
		{
			add { typedRuleSet.Structure.SqlServiceInfo__Password.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Password.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdateSqlService
		{
			add { typedRuleSet.Structure.SqlServiceInfo__SqlService.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__SqlService.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Entry-level AfterChange attaches to AfterChange, whereas the field AfterUpdate events
		/// further down use OnChange.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.SqlServiceInfo.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.SqlServiceInfo.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.SqlServiceInfo.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// AfterUpdate events for each field attach to the field structure's OnChange event, so
		/// renaming or removing OnChange on a field structure affects all six events below.
		/// </summary>
		public event EventDelegate AfterUpdateName
		{
			// A handler added to AfterUpdateName runs whenever SqlServiceInfo__Name raises
			// OnChange.
			add { typedRuleSet.Structure.SqlServiceInfo__Name.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Name.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateServer
		{
			add { typedRuleSet.Structure.SqlServiceInfo__Server.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Server.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateDatabase
		{
			add { typedRuleSet.Structure.SqlServiceInfo__Database.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Database.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateLogin
		{
			add { typedRuleSet.Structure.SqlServiceInfo__Login.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Login.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdatePassword
		{
			add { typedRuleSet.Structure.SqlServiceInfo__Password.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Password.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateSqlService
		{
			add { typedRuleSet.Structure.SqlServiceInfo__SqlService.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__SqlService.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Entry-level JustAfter events use the same-named events on SqlServiceInfo.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.SqlServiceInfo.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.SqlServiceInfo.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.SqlServiceInfo.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// JustAfterUpdate events for each field attach to the field structure's JustAfterChange,
		/// mirroring the entry-level JustAfterChange naming.
		/// </summary>
		public event EventDelegate JustAfterUpdateName
		{
			// A handler added to JustAfterUpdateName runs whenever SqlServiceInfo__Name raises
			// JustAfterChange.
			add { typedRuleSet.Structure.SqlServiceInfo__Name.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Name.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateServer
		{
			add { typedRuleSet.Structure.SqlServiceInfo__Server.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Server.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateDatabase
		{
			add { typedRuleSet.Structure.SqlServiceInfo__Database.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Database.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateLogin
		{
			add { typedRuleSet.Structure.SqlServiceInfo__Login.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Login.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdatePassword
		{
			add { typedRuleSet.Structure.SqlServiceInfo__Password.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__Password.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Here SqlService names a field of the entry, held in the SqlServiceInfo__SqlService
		/// structure and distinct from the SqlServiceInfo entry structure itself.
		/// </summary>
		public event EventDelegate JustAfterUpdateSqlService
		{
			add { typedRuleSet.Structure.SqlServiceInfo__SqlService.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlServiceInfo__SqlService.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

	}
}
