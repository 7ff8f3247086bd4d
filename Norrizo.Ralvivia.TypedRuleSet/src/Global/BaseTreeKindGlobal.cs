/*
 * Exposes typed before, just-after and after events for a base tree kind and its properties by
 * forwarding each subscription to the matching event on the untyped WritableNodeSet kind or
 * property. Each add accessor wraps the caller's handler in a convertor struct whose Perform
 * method has the node-set delegate signature. When the node set raises the event, Perform turns
 * the raw node into a BaseTreeKind through _InterfaceManager.KindNew, wraps the node-set arguments
 * with the rule set in EventContextArgs, and calls the handler. The kind and property objects are
 * fetched from the rule set's Structure on every subscription, so the constructor's rule set is
 * the one piece of shared state.
 */
using Norrizo.Ralvivia;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using Norrizo.Ralvivia.WritableNodeSet;

	#region File Global.cs
	/// <summary>
	/// Holds no event state of its own: every accessor reads the target kind or property from the
	/// rule set's Structure at the moment of subscription.
	/// </summary>
	public class BaseTreeKindGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Used twice: to locate the kind and property objects whose events are forwarded, and to
		/// give each convertor what it needs to build the typed wrapper and the context arguments.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// The rule set is stored without a null check, so a null argument only surfaces on the
		/// first subscription, when its Structure is read.
		/// </summary>
		public BaseTreeKindGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Handler shape for all events in this class: the affected node is already wrapped as a
		/// BaseTreeKind, and the raw node-set arguments arrive wrapped in EventContextArgs.
		/// </summary>
		public delegate void EventDelegate(BaseTreeKind baseTreeKind, EventContextArgs advancedDetails);
		/// <summary>
		/// Same as EventDelegate but with the node-set event's Parameters array passed separately,
		/// matching _EventWithParametersConvertor.
		/// </summary>
		public delegate void EventWithParametersDelegate(BaseTreeKind baseTreeKind, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Casts the structure's BaseTreeKind entry to the writable Kind on each access, so an
		/// entry of another type throws InvalidCastException at subscribe time.
		/// </summary>
		private Norrizo.Ralvivia.WritableNodeSet.Kind Kind
		{
			get { return (Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.BaseTreeKind; }
		}

		/// <summary>
		/// The three factories differ only in the node-set delegate type they return. Each binds
		/// Perform on a fresh convertor, and because the convertor is a struct, the delegate boxes
		/// its own copy holding the rule set and the handler.
		/// </summary>
		private Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate Before(EventDelegate value)
		{
			return new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
		}

		private Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate JustAfter(EventDelegate value)
		{
			return new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
		}

		private Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate After(EventDelegate value)
		{
			return new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
		}

		/// <summary>
		/// Kind-level events: changing, inserting and deleting any node of this kind raises these,
		/// before and after the operation, via the node set.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { Kind.BeforeChange += Before(value); }
			remove { Kind.BeforeChange -= Before(value); }
		}
		public event EventDelegate JustAfterChange
		{
			add { Kind.JustAfterChange += JustAfter(value); }
			remove { Kind.JustAfterChange -= JustAfter(value); }
		}
		public event EventDelegate AfterChange
		{
			add { Kind.AfterChange += After(value); }
			remove { Kind.AfterChange -= After(value); }
		}

		/// <summary>
		/// Insert has only just-after and after stages here; there is no before-insert counterpart.
		/// </summary>
		public event EventDelegate JustAfterInsert
		{
			add { Kind.JustAfterInsert += JustAfter(value); }
			remove { Kind.JustAfterInsert -= JustAfter(value); }
		}
		public event EventDelegate AfterInsert
		{
			add { Kind.AfterInsert += After(value); }
			remove { Kind.AfterInsert -= After(value); }
		}

		public event EventDelegate BeforeDelete
		{
			add { Kind.BeforeDelete += Before(value); }
			remove { Kind.BeforeDelete -= Before(value); }
		}
		public event EventDelegate JustAfterDelete
		{
			add { Kind.JustAfterDelete += JustAfter(value); }
			remove { Kind.JustAfterDelete -= JustAfter(value); }
		}
		public event EventDelegate AfterDelete
		{
			add { Kind.AfterDelete += After(value); }
			remove { Kind.AfterDelete -= After(value); }
		}


		/// <summary>
		/// Per-property events follow one pattern: the typed event forwards to the property object
		/// held under BaseTreeKind__&lt;name&gt; in the structure, cast to the writable Property.
		/// </summary>
		public event EventDelegate BeforeUpdateKeyCode
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyCode).BeforeChange += Before(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyCode).BeforeChange -= Before(value); }
		}
		public event EventDelegate JustAfterUpdateKeyCode
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyCode).JustAfterChange += JustAfter(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyCode).JustAfterChange -= JustAfter(value); }
		}
		/// <summary>
		/// For properties, the after stage is bound to the property's OnChange event, whereas
		/// kind-level after handlers go to AfterChange, AfterInsert or AfterDelete.
		/// </summary>
		public event EventDelegate AfterUpdateKeyCode
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyCode).OnChange += After(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyCode).OnChange -= After(value); }
		}
		public event EventDelegate BeforeUpdateKeyName
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyName).BeforeChange += Before(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyName).BeforeChange -= Before(value); }
		}
		public event EventDelegate JustAfterUpdateKeyName
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyName).JustAfterChange += JustAfter(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyName).JustAfterChange -= JustAfter(value); }
		}
		public event EventDelegate AfterUpdateKeyName
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyName).OnChange += After(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyName).OnChange -= After(value); }
		}
		public event EventDelegate BeforeUpdateKeyHeader
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyHeader).BeforeChange += Before(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyHeader).BeforeChange -= Before(value); }
		}
		public event EventDelegate JustAfterUpdateKeyHeader
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyHeader).JustAfterChange += JustAfter(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyHeader).JustAfterChange -= JustAfter(value); }
		}
		public event EventDelegate AfterUpdateKeyHeader
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyHeader).OnChange += After(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyHeader).OnChange -= After(value); }
		}
		public event EventDelegate BeforeUpdateKeyDescription
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyDescription).BeforeChange += Before(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyDescription).BeforeChange -= Before(value); }
		}
		public event EventDelegate JustAfterUpdateKeyDescription
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyDescription).JustAfterChange += JustAfter(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyDescription).JustAfterChange -= JustAfter(value); }
		}
		public event EventDelegate AfterUpdateKeyDescription
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyDescription).OnChange += After(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__KeyDescription).OnChange -= After(value); }
		}
		public event EventDelegate BeforeUpdateNodeKeyTextStyle
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle).BeforeChange += Before(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle).BeforeChange -= Before(value); }
		}
		public event EventDelegate JustAfterUpdateNodeKeyTextStyle
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle).JustAfterChange += JustAfter(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle).JustAfterChange -= JustAfter(value); }
		}
		public event EventDelegate AfterUpdateNodeKeyTextStyle
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle).OnChange += After(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle).OnChange -= After(value); }
		}
		public event EventDelegate BeforeUpdateNodeKeyTextAlignment
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment).BeforeChange += Before(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment).BeforeChange -= Before(value); }
		}
		public event EventDelegate JustAfterUpdateNodeKeyTextAlignment
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment).JustAfterChange += JustAfter(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment).JustAfterChange -= JustAfter(value); }
		}
		public event EventDelegate AfterUpdateNodeKeyTextAlignment
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment).OnChange += After(value); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment).OnChange -= After(value); }
		}

		/// <summary>
		/// Adapts a typed EventDelegate to the node-set delegate signature, carrying the rule set
		/// that Perform needs to build the wrapper and context.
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
			/// Runs when the node set raises the event; it performs no filtering, so the handler
			/// sees every node the underlying event reports.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				// The node is cast to TreeNode, so a non-tree node throws InvalidCastException
				// before the handler runs. The result of KindNew goes through object so that the
				// conversion to BaseTreeKind is checked at runtime.
				BaseTreeKind baseTreeKind = (BaseTreeKind)(object)_InterfaceManager.KindNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode);
				// A new EventContextArgs is built for every raise, pairing the node-set arguments
				// with this rule set.
				function(baseTreeKind, new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Variant of _EventConvertor for handlers that also take the event's parameter strings.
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

			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				BaseTreeKind baseTreeKind = (BaseTreeKind)(object)_InterfaceManager.KindNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode);
				// args.Parameters is handed over as-is, so the handler gets whatever array the
				// node-set arguments carry, including null or empty.
				function(baseTreeKind, args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}

	#endregion

}
