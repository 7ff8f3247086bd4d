using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Global events relative to the <see cref="TriggerEditor"/>s of a <see cref="TypedRuleSet">typed rule set</see>.
	/// </summary>
	public class TriggerEditorGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// This field is set once, in the constructor. Every converter built by the accessors below
		/// captures it, so each wrapped node is tied to this rule set.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// The rule set is not null-checked here. A null value only fails later, with a
		/// NullReferenceException when Structure is read on the first add or remove.
		/// </summary>
		public TriggerEditorGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Declaration of the structure of methods compatible with the event handlers which can be registered with events in <see cref="TriggerEditorGlobal"/>.
		/// </summary>
		/// <param name="triggerEditor">References the node triggering the event.</param>
		/// <param name="advancedDetails">Context arguments relative to the diverse <see cref="TriggerEditor">node types</see> of the rule set, the
		///          <see cref="To">other side</see> of the link involved in <see cref="LinkNode"/>s, and events being
		///          <see cref="EventContextArgs.SelectedEvent">global</see> or
		///          <see cref="EventContextArgs.SelectedEvent">local</see>.</param>
        public delegate void EventDelegate(TriggerEditor triggerEditor, EventContextArgs advancedDetails);

		/// <summary>
		/// Declaration of the structure of methods compatible with the event handlers which can be registered with
		///          events in <see cref="TriggerEditorGlobal"/>, and provide the parameters submitted to the event.
		/// </summary>
		/// <param name="triggerEditor">References the node triggering the event.</param>
		/// <param name="parameters">Parameters submitted to the event.</param>
		/// <param name="advancedDetails">Context arguments relative to the diverse <see cref="TriggerEditor">node types</see> of the rule set, the
		///          <see cref="To">other side</see> of the link involved in <see cref="LinkNode"/>s, and events being
		///          <see cref="EventContextArgs.SelectedEvent">global</see> or
		///          <see cref="EventContextArgs.SelectedEvent">local</see>.</param>
		public delegate void EventWithParametersDelegate(TriggerEditor triggerEditor, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>Occurs just before a <see cref="TriggerEditor"/> node has had its
		///        <see cref="Field"/> field value changed. All of the tests in place may still abort the change
		///        at that point.</summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				// Each add wraps the handler in a new converter, so the structure's event holds
				// the converter rather than the caller's delegate. Adding the same handler twice
				// wraps it twice, and nothing in this class filters out the second.
				typedRuleSet.Structure.TriggerEditor.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.TriggerEditor.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs just before a <see cref="TriggerEditor"/> node is removed (with its
		///        parent-children links) from the rule set. All of the tests in place may still abort
		///        the change at that point.</summary>
		public event EventDelegate BeforeDelete
		{
			add
			{
				typedRuleSet.Structure.TriggerEditor.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.TriggerEditor.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs after a <see cref="TriggerEditor"/> node has had its
		///        <see cref="Field"/> field value changed.</summary>
		public event EventDelegate AfterChange
		{
			add
			{
				typedRuleSet.Structure.TriggerEditor.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.TriggerEditor.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs after a <see cref="TriggerEditor"/> node has been added to the
		///        rule set.</summary>
		public event EventDelegate AfterInsert
		{
			add
			{
				typedRuleSet.Structure.TriggerEditor.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.TriggerEditor.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs after a <see cref="TriggerEditor"/> node has been removed (likewise,
		///        with its parent-children links) from the rule set.</summary>
		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.TriggerEditor.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.TriggerEditor.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs just after a <see cref="TriggerEditor"/> node has had its
		///        <see cref="Field"/> field value changed, and propagations are done.
		///        <para>Unlike the <see cref="AfterChange"/> event,
		///        this event is thread-safe and occurs in the same <see cref="ThreadRestricted">thread</see> or
		///        <see cref="ThreadPermissive">thread</see> of the entity/application having started the
		///        edition.</para></summary>
		public event EventDelegate JustAfterChange
		{
			add
			{
				typedRuleSet.Structure.TriggerEditor.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.TriggerEditor.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs just after a <see cref="TriggerEditor"/> node has been added to
		///        the rule set, and propagations are done.
		///        <para>Unlike the <see cref="AfterInsert"/> event,
		///        this event is thread-safe and occurs in the same <see cref="ThreadRestricted">thread</see> or
		///        <see cref="ThreadPermissive">thread</see> of the entity/application having started the
		///        edition.</para></summary>
		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.TriggerEditor.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.TriggerEditor.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs just after a <see cref="TriggerEditor"/> node has been removed
		///        (with its parent-children links) from the rule set, and propagations are done.
		///        <para>Unlike the <see cref="AfterDelete"/> event,
		///        this event is thread-safe and occurs in the same <see cref="ThreadRestricted">thread</see> or
		///        <see cref="ThreadPermissive">thread</see> of the entity/application having started the
		///        edition.</para></summary>
		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.TriggerEditor.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.TriggerEditor.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// Adapts the structure's untyped Node events to EventDelegate. It turns the raw node into
		/// a TriggerEditor and the raw arguments into EventContextArgs before calling the handler.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			/// <summary>
			/// Because this is a struct, binding Perform into a delegate boxes a copy. That box
			/// holds the rule set and the handler for as long as the delegate is attached.
			/// </summary>
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

        	public void Perform(Node updatedNode, NodeSetEventArgs args)
        	{
				// The cast to TreeNode throws InvalidCastException if this event is raised for a
				// node that is not a TreeNode. A new TriggerEditor and a new EventContextArgs are
				// built on every raise, so two raises for the same node do not hand the handler
				// the same wrapper instance.
				function(TriggerEditor.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// This does the same adaptation as _EventConvertor, and also forwards args.Parameters as
		/// the string array that EventWithParametersDelegate expects.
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
				// args.Parameters is passed through as it is, with no copy or null check added
				// here.
				function(TriggerEditor.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
        	}
		}
	}

	/// <summary>
	/// Global events relative to the <see cref="StringTreeKind">string trees</see> of a <see cref="TypedRuleSet">typed rule set</see>.
	/// </summary>
	public class StringTreeKindGlobal : __TypedRuleSetGlobal
	{
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// The rule set is stored without a check, as in the other global classes; every accessor
		/// below dereferences it.
		/// </summary>
		public StringTreeKindGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Declaration of the structure of methods compatible with the event handlers which can be registered with events in <see cref="StringTreeKindGlobal"/>.
		/// </summary>
		/// <param name="stringTreeKind">References the node triggering the event.</param>
		/// <param name="advancedDetails">Context arguments relative to the diverse <see cref="StringTreeKind">node types</see> of the rule set, the
		///          <see cref="To">other side</see> of the link involved in <see cref="LinkNode"/>s, and events being
		///          <see cref="EventContextArgs.SelectedEvent">global</see> or
		///          <see cref="EventContextArgs.SelectedEvent">local</see>.</param>
        public delegate void EventDelegate(StringTreeKind stringTreeKind, EventContextArgs advancedDetails);

		/// <summary>
		/// Declaration of the structure of methods compatible with the event handlers which can be registered with
		///          events in <see cref="StringTreeKindGlobal"/>, and provide the parameters submitted to the event.
		/// </summary>
		/// <param name="stringTreeKind">References the node triggering the event.</param>
		/// <param name="parameters">Parameters submitted to the event.</param>
		/// <param name="advancedDetails">Context arguments relative to the diverse <see cref="StringTreeKind">node types</see> of the rule set, the
		///          <see cref="To">other side</see> of the link involved in <see cref="LinkNode"/>s, and events being
		///          <see cref="EventContextArgs.SelectedEvent">global</see> or
		///          <see cref="EventContextArgs.SelectedEvent">local</see>.</param>
		public delegate void EventWithParametersDelegate(StringTreeKind stringTreeKind, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>Occurs just before a <see cref="StringTreeKind"/> node is removed (with its
		///        parent-children links) from the rule set. All of the tests in place may still abort
		///        the change at that point.</summary>
		public event EventDelegate BeforeDelete
		{
			add
			{
				typedRuleSet.Structure.StringTreeKind.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.StringTreeKind.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs after a <see cref="StringTreeKind"/> node has been added to the
		///        rule set.</summary>
		public event EventDelegate AfterInsert
		{
			add
			{
				// The handler is attached to the structure-level StringTreeKind event, not to any
				// single node.
				typedRuleSet.Structure.StringTreeKind.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.StringTreeKind.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs after a <see cref="StringTreeKind"/> node has been removed (likewise,
		///        with its parent-children links) from the rule set.</summary>
		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.StringTreeKind.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.StringTreeKind.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs just after a <see cref="StringTreeKind"/> node has been added to
		///        the rule set, and propagations are done.
		///        <para>Unlike the <see cref="AfterInsert"/> event,
		///        this event is thread-safe and occurs in the same <see cref="ThreadRestricted">thread</see> or
		///        <see cref="ThreadPermissive">thread</see> of the entity/application having started the
		///        edition.</para></summary>
		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.StringTreeKind.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.StringTreeKind.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs just after a <see cref="StringTreeKind"/> node has been removed
		///        (with its parent-children links) from the rule set, and propagations are done.
		///        <para>Unlike the <see cref="AfterDelete"/> event,
		///        this event is thread-safe and occurs in the same <see cref="ThreadRestricted">thread</see> or
		///        <see cref="ThreadPermissive">thread</see> of the entity/application having started the
		///        edition.</para></summary>
		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.StringTreeKind.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.StringTreeKind.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs just after a <see cref="StringTreeKind"/> node has had its
		///        <see cref="Value"/> field value changed.</summary>
		public event EventDelegate JustAfterChange
		{
			add
			{
				typedRuleSet.Structure.StringTreeKind.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.StringTreeKind.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs just before a <see cref="StringTreeKind"/> node has had its
		///        <see cref="Value"/> field value changed. All of the tests in place may still abort the change
		///        at that point.</summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				typedRuleSet.Structure.StringTreeKind.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.StringTreeKind.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs after a <see cref="StringTreeKind"/> node has had its
		///        <see cref="Value"/> field value changed.</summary>
		public event EventDelegate AfterChange
		{
			add
			{
				typedRuleSet.Structure.StringTreeKind.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.StringTreeKind.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// Adapts the structure's Node events for string trees. Unlike the TriggerEditor converter,
		/// the typed wrapper comes from _InterfaceManager.KindNew and not from a New method on the
		/// wrapper type.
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

        	public void Perform(Node updatedNode, NodeSetEventArgs args)
        	{
				// Two casts run on every raise: the node to TreeNode, and the KindNew result to
				// StringTreeKind. If either throws InvalidCastException, the handler is never
				// called.
				function((StringTreeKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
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

        	public void Perform(Node updatedNode, NodeSetEventArgs args)
        	{
				// The same two casts as in _EventConvertor apply here, with args.Parameters passed
				// between the typed node and the context arguments.
				function((StringTreeKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
        	}
		}
	}

	/// <summary>
	/// Global events relative to the <see cref="SqlCallScriptReader"/>s of a <see cref="TypedRuleSet">typed rule set</see>.
	/// </summary>
    public class SqlCallScriptReaderGlobal : __TypedRuleSetGlobal
	{
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// The rule set is stored without a check; the first add or remove dereferences it through
		/// Structure.
		/// </summary>
		public SqlCallScriptReaderGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Declaration of the structure of methods compatible with the event handlers which can be registered with events in <see cref="SqlCallScriptReaderGlobal"/>.
		/// </summary>
		/// <param name="sqlCallScriptReader">References the node triggering the event.</param>
		/// <param name="advancedDetails">Context arguments relative to the diverse <see cref="SqlCallScriptReader">node types</see> of the rule set, the
		///          <see cref="To">other side</see> of the link involved in <see cref="LinkNode"/>s, and events being
		///          <see cref="EventContextArgs.SelectedEvent">global</see> or
		///          <see cref="EventContextArgs.SelectedEvent">local</see>.</param>
        public delegate void EventDelegate(SqlCallScriptReader sqlCallScriptReader, EventContextArgs advancedDetails);

		/// <summary>
		/// Declaration of the structure of methods compatible with the event handlers which can be registered with
		///          events in <see cref="SqlCallScriptReaderGlobal"/>, and provide the parameters submitted to the event.
		/// </summary>
		/// <param name="sqlCallScriptReader">References the node triggering the event.</param>
		/// <param name="parameters">Parameters submitted to the event.</param>
		/// <param name="advancedDetails">Context arguments relative to the diverse <see cref="SqlCallScriptReader">node types</see> of the rule set, the
		///          <see cref="To">other side</see> of the link involved in <see cref="LinkNode"/>s, and events being
		///          <see cref="EventContextArgs.SelectedEvent">global</see> or
		///          <see cref="EventContextArgs.SelectedEvent">local</see>.</param>
		public delegate void EventWithParametersDelegate(SqlCallScriptReader sqlCallScriptReader, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>Occurs just before a <see cref="SqlCallScriptReader"/> node has had its
		///        <see cref="Executable"/> field value changed. All of the tests in place may still abort the change
		///        at that point.</summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				typedRuleSet.Structure.SqlCallScriptReader.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.SqlCallScriptReader.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs just before a <see cref="SqlCallScriptReader"/> node is removed (with its
		///        parent-children links) from the rule set. All of the tests in place may still abort
		///        the change at that point.</summary>
		public event EventDelegate BeforeDelete
		{
			add
			{
				typedRuleSet.Structure.SqlCallScriptReader.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.SqlCallScriptReader.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs after a <see cref="SqlCallScriptReader"/> node has had its
		///        <see cref="Executable"/> field value changed.</summary>
		public event EventDelegate AfterChange
		{
			add
			{
				typedRuleSet.Structure.SqlCallScriptReader.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.SqlCallScriptReader.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs after a <see cref="SqlCallScriptReader"/> node has been added to the
		///        rule set.</summary>
		public event EventDelegate AfterInsert
		{
			add
			{
				// Each add builds a new converter bound to the handler, so the structure's event
				// sees the converter and never the caller's delegate.
				typedRuleSet.Structure.SqlCallScriptReader.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.SqlCallScriptReader.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs after a <see cref="SqlCallScriptReader"/> node has been removed (likewise,
		///        with its parent-children links) from the rule set.</summary>
		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.SqlCallScriptReader.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.SqlCallScriptReader.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs just after a <see cref="SqlCallScriptReader"/> node has had its
		///        <see cref="Executable"/> field value changed, and propagations are done.
		///        <para>Unlike the <see cref="AfterChange"/> event,
		///        this event is thread-safe and occurs in the same <see cref="ThreadRestricted">thread</see> or
		///        <see cref="ThreadPermissive">thread</see> of the entity/application having started the
		///        edition.</para></summary>
		public event EventDelegate JustAfterChange
		{
			add
			{
				typedRuleSet.Structure.SqlCallScriptReader.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.SqlCallScriptReader.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs just after a <see cref="SqlCallScriptReader"/> node has been added to
		///        the rule set, and propagations are done.
		///        <para>Unlike the <see cref="AfterInsert"/> event,
		///        this event is thread-safe and occurs in the same <see cref="ThreadRestricted">thread</see> or
		///        <see cref="ThreadPermissive">thread</see> of the entity/application having started the
		///        edition.</para></summary>
		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.SqlCallScriptReader.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.SqlCallScriptReader.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>Occurs just after a <see cref="SqlCallScriptReader"/> node has been removed
		///        (with its parent-children links) from the rule set, and propagations are done.
		///        <para>Unlike the <see cref="AfterDelete"/> event,
		///        this event is thread-safe and occurs in the same <see cref="ThreadRestricted">thread</see> or
		///        <see cref="ThreadPermissive">thread</see> of the entity/application having started the
		///        edition.</para></summary>
		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.SqlCallScriptReader.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}

			remove
			{
				typedRuleSet.Structure.SqlCallScriptReader.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		/// <summary>
		/// This mirrors the TriggerEditor converter: SqlCallScriptReader.New builds the wrapper
		/// directly, so the only cast here is the one to TreeNode.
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

        	public void Perform(Node updatedNode, NodeSetEventArgs args)
        	{
				// A new SqlCallScriptReader and a new EventContextArgs are built on every raise.
				// The handler is never given the raw Node itself.
				function(SqlCallScriptReader.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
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

        	public void Perform(Node updatedNode, NodeSetEventArgs args)
        	{
				// args.Parameters is forwarded unchanged, between the typed node and the context
				// arguments.
				function(SqlCallScriptReader.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
        	}
		}
	}
}
