/*
 * Exposes typed, rule-set-level events for three kinds of nodes (SqlCallScript, SqlCall and
 * RootPrivate) by forwarding each subscription to the matching untyped event on
 * typedRuleSet.Structure. Every add or remove accessor wraps the caller's handler in a private
 * convertor struct whose Perform method fits the node-set event signature. When the underlying
 * event fires, Perform casts the raw Writable.Node to that entity's node type and builds the typed
 * wrapper through New. It then pairs the raw NodeSetEventArgs with the rule set in an
 * EventContextArgs before calling the handler. The three classes share no state; each keeps only
 * the TypedRuleSet passed to its constructor.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Writable = Norrizo.Ralvivia.WritableNodeSet;


namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	#region Global SqlCallScript
	/// <summary>
	/// Covers the whole SqlCallScript entity with before, after and just-after events for change,
	/// insert and delete, except that no before-insert event exists here or in the other two
	/// classes. Unlike SqlCallGlobal and RootPrivateGlobal, it offers no field-level events.
	/// </summary>
	public class SqlCallScriptGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Read on every add and remove to reach Structure, and also handed to each convertor, so
		/// the wrapper and the context are both built against this same rule set.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		public SqlCallScriptGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

#region EventHandlers

		/// <summary>
		/// Each raise of the underlying event produces a fresh SqlCallScript from SqlCallScript.New
		/// and a fresh EventContextArgs, so a handler should not rely on receiving the same wrapper
		/// instance across calls.
		/// </summary>
		public delegate void EventDelegate(SqlCallScript sqlCallScript, EventContextArgs advancedDetails);
		/// <summary>
		/// Same shape as EventDelegate, but the handler also gets the string array taken from
		/// NodeSetEventArgs.Parameters as its second argument.
		/// </summary>
		public delegate void EventWithParametersDelegate(SqlCallScript sqlCallScript, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Add builds a new convertor from the rule set and the caller's handler and subscribes its
		/// Perform method. Remove builds another convertor from the same two values and
		/// unsubscribes that Perform. The other accessors in all three classes follow this pattern
		/// and differ only in which Structure event they target.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.SqlCallScript.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCallScript.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.SqlCallScript.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCallScript.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.SqlCallScript.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCallScript.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.SqlCallScript.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCallScript.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.SqlCallScript.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCallScript.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.SqlCallScript.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCallScript.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.SqlCallScript.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCallScript.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.SqlCallScript.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCallScript.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Adapts the node-set event signature (Writable.Node, NodeSetEventArgs) to EventDelegate.
		/// Its two fields are set only in the constructor, so a copy made when Perform is bound to
		/// a delegate carries the same values.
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
			public void Perform(Writable.Node updatedNode, NodeSetEventArgs args)
			{
				// The explicit cast to TreeNode throws InvalidCastException, before the handler
				// runs, if the raised node has any other runtime type. A null node passes the cast
				// and reaches SqlCallScript.New as null.
				function(SqlCallScript.New(typedRuleSet, (TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Same adaptation as _EventConvertor, for handlers of type EventWithParametersDelegate.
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
			public void Perform(Writable.Node updatedNode, NodeSetEventArgs args)
			{
				// args.Parameters is handed to the handler as is, in addition to being reachable
				// through the EventContextArgs built from the same args.
				function(SqlCallScript.New(typedRuleSet, (TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

#endregion // EventHandlers
	}
	#endregion // Global SqlCallScript

	#region Global SqlCall
	/// <summary>
	/// Mirrors SqlCallScriptGlobal for SqlCall nodes. It adds three events bound to the
	/// SqlCall__SqlServiceInfo structure entry rather than to the SqlCall entry itself.
	/// </summary>
	public class SqlCallGlobal : __TypedRuleSetGlobal
	{
		private TypedRuleSet typedRuleSet;

		public SqlCallGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

#region EventHandlers

		public delegate void EventDelegate(SqlCall sqlCall, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(SqlCall sqlCall, string[] parameters, EventContextArgs advancedDetails);

		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.SqlCall.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCall.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.SqlCall.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCall.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Subscribes to BeforeChange on the SqlCall__SqlServiceInfo entry. Whatever node that
		/// entry raises is still cast to TreeNode and wrapped as a SqlCall, not as the field's
		/// value.
		/// </summary>
		public event EventDelegate BeforeUpdateSqlServiceInfo
		{
			add { typedRuleSet.Structure.SqlCall__SqlServiceInfo.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCall__SqlServiceInfo.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.SqlCall.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCall.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.SqlCall.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCall.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.SqlCall.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCall.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// The "After" field event is wired to OnChange on the field entry, not to an AfterChange
		/// event, while the entity-level AfterChange above uses AfterChange.
		/// </summary>
		public event EventDelegate AfterUpdateSqlServiceInfo
		{
			add { typedRuleSet.Structure.SqlCall__SqlServiceInfo.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCall__SqlServiceInfo.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.SqlCall.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCall.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.SqlCall.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCall.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.SqlCall.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCall.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// The "JustAfter" field event is wired to the field entry's JustAfterChange.
		/// </summary>
		public event EventDelegate JustAfterUpdateSqlServiceInfo
		{
			add { typedRuleSet.Structure.SqlCall__SqlServiceInfo.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.SqlCall__SqlServiceInfo.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;

			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Writable.Node updatedNode, NodeSetEventArgs args)
			{
				// Same cast rule as in SqlCallScriptGlobal: a non-TreeNode throws
				// InvalidCastException before the handler is called.
				function(SqlCall.New(typedRuleSet, (TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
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
			public void Perform(Writable.Node updatedNode, NodeSetEventArgs args)
			{
				// Passes args.Parameters through unchanged as the handler's second argument.
				function(SqlCall.New(typedRuleSet, (TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

#endregion // EventHandlers
	}
	#endregion // Global SqlCall

	#region Global RootPrivate
	/// <summary>
	/// Mirrors SqlCallGlobal for RootPrivate nodes, with field-level events for RsaPrivateKeyXml.
	/// Its convertors cast to OnlyNode instead of TreeNode.
	/// </summary>
	public class RootPrivateGlobal : __TypedRuleSetGlobal
	{
		private TypedRuleSet typedRuleSet;

		public RootPrivateGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

#region EventHandlers

		public delegate void EventDelegate(RootPrivate rootPrivate, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(RootPrivate rootPrivate, string[] parameters, EventContextArgs advancedDetails);

		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.RootPrivate.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.RootPrivate.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.RootPrivate.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.RootPrivate.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Subscribes to BeforeChange on the RootPrivate__RsaPrivateKeyXml entry. The handler
		/// receives the RootPrivate wrapper, not the field value.
		/// </summary>
		public event EventDelegate BeforeUpdateRsaPrivateKeyXml
		{
			add { typedRuleSet.Structure.RootPrivate__RsaPrivateKeyXml.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.RootPrivate__RsaPrivateKeyXml.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.RootPrivate.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.RootPrivate.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.RootPrivate.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.RootPrivate.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.RootPrivate.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.RootPrivate.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// As with SqlServiceInfo, the "After" field event maps to the field entry's OnChange.
		/// </summary>
		public event EventDelegate AfterUpdateRsaPrivateKeyXml
		{
			add { typedRuleSet.Structure.RootPrivate__RsaPrivateKeyXml.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.RootPrivate__RsaPrivateKeyXml.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.RootPrivate.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.RootPrivate.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.RootPrivate.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.RootPrivate.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.RootPrivate.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.RootPrivate.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Maps to JustAfterChange on the RootPrivate__RsaPrivateKeyXml entry.
		/// </summary>
		public event EventDelegate JustAfterUpdateRsaPrivateKeyXml
		{
			add { typedRuleSet.Structure.RootPrivate__RsaPrivateKeyXml.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.RootPrivate__RsaPrivateKeyXml.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;

			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Writable.Node updatedNode, NodeSetEventArgs args)
			{
				// The node is cast to OnlyNode, so a raised node that is not an OnlyNode (for
				// example a TreeNode that does not derive from it) throws InvalidCastException
				// here.
				function(RootPrivate.New(typedRuleSet, (OnlyNode) updatedNode), new EventContextArgs(args, typedRuleSet));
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
			public void Perform(Writable.Node updatedNode, NodeSetEventArgs args)
			{
				// Same OnlyNode cast as _EventConvertor, with args.Parameters forwarded as the
				// second argument.
				function(RootPrivate.New(typedRuleSet, (OnlyNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

#endregion // EventHandlers
	}
	#endregion // Global RootPrivate
}
