/*
 * Exposes typed rule-set events for BaseDateTimeTreeKind nodes by forwarding each subscription to
 * an untyped node-set event source in typedRuleSet.Structure. Whole-node events for change, insert
 * and delete attach to the BaseDateTimeTreeKind entry. Each per-field event attaches to its own
 * entry, named BaseDateTimeTreeKind__ followed by the field name. Every add accessor wraps the
 * caller's handler in an _EventConvertor. Its Perform method receives the raw Node and
 * NodeSetEventArgs, turns them into a BaseDateTimeTreeKind and an EventContextArgs, and then calls
 * the handler. The typedRuleSet given to the constructor is the only state, and every accessor and
 * every convertor uses it.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	public class BaseDateTimeTreeKindGlobal : __TypedRuleSetGlobal {
		/// <summary>
		/// Handler shape for every event declared here: the node that fired, already wrapped as a
		/// BaseDateTimeTreeKind, plus an EventContextArgs built from the underlying node-set
		/// arguments and this rule set.
		/// </summary>
		public delegate void EventDelegate(
						BaseDateTimeTreeKind baseDateTimeTreeKind
			,			EventContextArgs advancedDetails
		);
		/// <summary>
		/// Handler variant that also receives the string parameters carried by the node-set event;
		/// _EventWithParametersConvertor is the adapter built for this shape.
		/// </summary>
		public delegate void EventWithParametersDelegate(
						BaseDateTimeTreeKind baseDateTimeTreeKind
			,	string[] parameters
			,	EventContextArgs advancedDetails
		);
		/// <summary>
		/// Rule set whose Structure supplies every underlying event source; it is also passed into
		/// each convertor so the nodes and contexts it builds belong to this rule set.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		/// <summary>
		/// Nothing is subscribed at construction; an underlying event source is only touched when a
		/// caller adds or removes a handler on one of the events below.
		/// </summary>
		public BaseDateTimeTreeKindGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		/// <summary>
		/// Relayed from the whole-node BeforeChange source, so the handler sees the node wrapped as
		/// BaseDateTimeTreeKind before the change is applied.
		/// </summary>
		public event EventDelegate BeforeChange {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeDelete {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Per-field before-events listen on BeforeChange of the field's own structure entry,
		/// BaseDateTimeTreeKind__KeyMinValue and its siblings, rather than on the whole-node entry
		/// used by BeforeChange above.
		/// </summary>
		public event EventDelegate BeforeUpdateKeyMinValue {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMinValue.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMinValue.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeUpdateKeyMaxValue {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMaxValue.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMaxValue.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeUpdateTimeZoneInvariant {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__TimeZoneInvariant.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__TimeZoneInvariant.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeUpdateKeyFormat {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyFormat.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyFormat.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeUpdateDateTimeTreeKindAccuracy {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__DateTimeTreeKindAccuracy.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__DateTimeTreeKindAccuracy.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Whole-node after-events relay the AfterChange, AfterInsert and AfterDelete sources of
		/// the BaseDateTimeTreeKind entry under the same names.
		/// </summary>
		public event EventDelegate AfterChange {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterInsert {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterDelete {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Per-field after-events map to OnChange of the field entry, not to an event named
		/// AfterChange, so AfterUpdateKeyMinValue is raised wherever
		/// BaseDateTimeTreeKind__KeyMinValue raises OnChange.
		/// </summary>
		public event EventDelegate AfterUpdateKeyMinValue {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMinValue.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMinValue.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterUpdateKeyMaxValue {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMaxValue.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMaxValue.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterUpdateTimeZoneInvariant {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__TimeZoneInvariant.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__TimeZoneInvariant.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterUpdateKeyFormat {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyFormat.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyFormat.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterUpdateDateTimeTreeKindAccuracy {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__DateTimeTreeKindAccuracy.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__DateTimeTreeKindAccuracy.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// JustAfter events relay JustAfterChange, JustAfterInsert and JustAfterDelete of the
		/// whole-node entry; when they fire relative to the After events is decided by the node
		/// set, not in this class.
		/// </summary>
		public event EventDelegate JustAfterChange {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterInsert {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterDelete {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Per-field JustAfter events use JustAfterChange of each field entry, keeping the same
		/// per-field split as the Before and After groups.
		/// </summary>
		public event EventDelegate JustAfterUpdateKeyMinValue {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMinValue.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMinValue.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterUpdateKeyMaxValue {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMaxValue.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMaxValue.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterUpdateTimeZoneInvariant {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__TimeZoneInvariant.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__TimeZoneInvariant.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterUpdateKeyFormat {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyFormat.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__KeyFormat.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterUpdateDateTimeTreeKindAccuracy {
			add { typedRuleSet.Structure.BaseDateTimeTreeKind__DateTimeTreeKindAccuracy.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.BaseDateTimeTreeKind__DateTimeTreeKindAccuracy.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Adapter between a typed handler and the node-set event signature; making a delegate from
		/// Perform boxes a copy of this struct, so the rule set and handler it holds are fixed at
		/// the moment of subscription.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			/// <summary>
			/// Casts the node to TreeNode, which throws InvalidCastException for any other node
			/// type, wraps it with BaseDateTimeTreeKind.New, and builds a fresh EventContextArgs
			/// from args on every firing before calling the handler.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
				function(
								BaseDateTimeTreeKind.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode)
					,			new EventContextArgs(args, typedRuleSet)
				);
			}
		}
		/// <summary>
		/// Same adapter for EventWithParametersDelegate handlers; besides the wrapped node and the
		/// context it also forwards the event's parameters.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			/// <summary>
			/// args.Parameters is passed through as it stands, so the handler gets whatever array
			/// the node set placed there, and null if that is null.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
				function(
								BaseDateTimeTreeKind.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode)
					,			args.Parameters
					,			new EventContextArgs(args, typedRuleSet)
				);
			}
		}
	}
}
