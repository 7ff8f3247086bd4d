/*
 * Exposes node-set change notifications for two rule kinds as typed events that hand subscribers
 * wrapper objects instead of raw nodes. Each class keeps the TypedRuleSet it was built with. Each
 * event accessor finds the matching kind or property in that rule set's Structure and adds or
 * removes a handler there. Each handler is wrapped in a small converter struct that turns the raw
 * node into a typed wrapper and the raw event args into EventContextArgs before calling the
 * subscriber. Nothing is queued or cached here; every callback runs at the moment the underlying
 * node set raises it.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
#pragma warning disable 109
#pragma warning disable 618, 659

	/// <summary>
	/// Typed event surface for the ContentColumnTextStyle kind. It covers whole-node change, insert
	/// and delete, key changes exposed as evaluation order, and the Condition and TextStyle
	/// properties, each in Before, After and JustAfter phases.
	/// </summary>
	public class ContentColumnTextStyleGlobal : __TypedRuleSetGlobal
    {
		/// <summary>
		/// Read on every add and remove to reach Structure, so subscriptions attach to whatever
		/// structure this rule set holds at that moment. It is also copied into each converter,
		/// which uses it to build wrappers and context args.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Only stores the reference; no event hookup happens until a subscriber uses one of the
		/// event accessors.
		/// </summary>
		public ContentColumnTextStyleGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Subscriber signature shared by every event in this class: the changed node as a
		/// ContentColumnTextStyle, plus context args wrapping the raw NodeSetEventArgs together
		/// with the rule set.
		/// </summary>
		public delegate void EventDelegate(ContentColumnTextStyle contentColumnTextStyle, EventContextArgs advancedDetails);

		/// <summary>
		/// The Kind cast gives access to the whole-node events. The subscriber is wrapped in a
		/// boxed converter whose Perform matches the BeforeNodeActionDelegate signature.
		/// </summary>
		public event EventDelegate BeforeChange {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).BeforeChange    += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).BeforeChange    -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// There is no matching Before-insert event in this class; insertion can be observed only
		/// in the After and JustAfter phases.
		/// </summary>
		public event EventDelegate BeforeDelete {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).BeforeDelete    += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).BeforeDelete    -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Evaluation order maps onto the kind's key-change events. These are reached on the kind
		/// without the Kind cast used for the whole-node events.
		/// </summary>
		public event EventDelegate BeforeUpdateEvaluationOrder {
			add    { typedRuleSet.Structure.ContentColumnTextStyle.BeforeKeyChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.ContentColumnTextStyle.BeforeKeyChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Property-level hook: it fires for changes to the Condition property rather than to the
		/// node as a whole. It uses the Property cast of the structure's Condition member.
		/// </summary>
		public event EventDelegate BeforeUpdateCondition {
			add    { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContentColumnTextStyle__Condition).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContentColumnTextStyle__Condition).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Same pattern as the Condition hook, but it targets the TextStyle property member of the
		/// structure.
		/// </summary>
		public event EventDelegate BeforeUpdateTextStyle {
			add    { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContentColumnTextStyle__TextStyle).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContentColumnTextStyle__TextStyle).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// After-phase events bind to AfterNodeActionDelegate. The same Perform method fits because
		/// Before, After and JustAfter delegates all take a Node and NodeSetEventArgs here.
		/// </summary>
		public event EventDelegate AfterChange {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).AfterChange    += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).AfterChange    -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event EventDelegate AfterInsert {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).AfterInsert    += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).AfterInsert    -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event EventDelegate AfterDelete {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).AfterDelete    += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).AfterDelete    -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		/// <summary>
		/// The After phase of a key change is raised by OnKeyChange, not by a member named
		/// AfterKeyChange.
		/// </summary>
		public event EventDelegate AfterUpdateEvaluationOrder {
			add    { typedRuleSet.Structure.ContentColumnTextStyle.OnKeyChange    += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove { typedRuleSet.Structure.ContentColumnTextStyle.OnKeyChange    -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// For property members the After phase is OnChange, while the kind-level After events use
		/// AfterChange and AfterInsert.
		/// </summary>
		public event EventDelegate AfterUpdateCondition {
			add    { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContentColumnTextStyle__Condition).OnChange    += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContentColumnTextStyle__Condition).OnChange    -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateTextStyle {
			add    { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContentColumnTextStyle__TextStyle).OnChange    += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContentColumnTextStyle__TextStyle).OnChange    -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		/// <summary>
		/// JustAfter events use JustAfterNodeActionDelegate and are wrapped the same way as the
		/// Before and After events.
		/// </summary>
		public event EventDelegate JustAfterChange {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).JustAfterChange    += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).JustAfterChange    -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event EventDelegate JustAfterInsert {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).JustAfterInsert    += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).JustAfterInsert    -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event EventDelegate JustAfterDelete {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).JustAfterDelete    += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.ContentColumnTextStyle).JustAfterDelete    -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		/// <summary>
		/// Key-change counterpart in the JustAfter phase, again accessed on the kind directly.
		/// </summary>
		public event EventDelegate JustAfterUpdateEvaluationOrder {
			add    { typedRuleSet.Structure.ContentColumnTextStyle.JustAfterKeyChange    += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove { typedRuleSet.Structure.ContentColumnTextStyle.JustAfterKeyChange    -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// JustAfter phase of the Condition property. For properties this is named JustAfterChange,
		/// the same name as the kind-level event.
		/// </summary>
		public event EventDelegate JustAfterUpdateCondition {
			add    { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContentColumnTextStyle__Condition).JustAfterChange    += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContentColumnTextStyle__Condition).JustAfterChange    -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateTextStyle {
			add    { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContentColumnTextStyle__TextStyle).JustAfterChange    += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContentColumnTextStyle__TextStyle).JustAfterChange    -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		/// <summary>
		/// Adapter from raw node-set callbacks to EventDelegate. It is a struct, so binding Perform
		/// into a delegate boxes a copy that holds the rule set and the subscriber.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// Builds a fresh wrapper through ContentColumnTextStyle.New on every callback. The
			/// explicit TreeNode cast throws InvalidCastException if the raised node is any other
			/// Node type.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				function(ContentColumnTextStyle.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Variant signature that also passes the string parameters carried by NodeSetEventArgs.
		/// </summary>
		public delegate void EventWithParametersDelegate(ContentColumnTextStyle contentColumnTextStyle, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Same adapter shape as _EventConvertor, but its target takes the extra parameters array.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// args.Parameters is passed as is, so it is null or empty exactly when the raw args
			/// carry it that way.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				function(ContentColumnTextStyle.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
    }

	/// <summary>
	/// Typed event surface for the BoolFieldEditor kind. It offers only whole-node change, insert
	/// and delete events, with no property or key-change hooks.
	/// </summary>
	public class BoolFieldEditorGlobal : __TypedRuleSetGlobal
    {
		/// <summary>
		/// Serves the same role as in ContentColumnTextStyleGlobal: it locates the BoolFieldEditor
		/// kind at add and remove time and is copied into each converter.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		public BoolFieldEditorGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Subscribers receive the node as a BoolFieldEditor wrapper plus context args built from
		/// the raw event args and this rule set.
		/// </summary>
		public delegate void EventDelegate(BoolFieldEditor boolFieldEditor, EventContextArgs advancedDetails);

		/// <summary>
		/// The Kind cast exposes the Before events. The handler is wrapped so the subscriber never
		/// sees the raw Node.
		/// </summary>
		public event EventDelegate BeforeChange {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).BeforeChange    += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).BeforeChange    -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event EventDelegate BeforeDelete {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).BeforeDelete    += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).BeforeDelete    -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// The After phase uses AfterNodeActionDelegate and binds the same Perform method as the
		/// Before events.
		/// </summary>
		public event EventDelegate AfterChange {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).AfterChange    += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).AfterChange    -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event EventDelegate AfterInsert {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).AfterInsert    += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).AfterInsert    -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event EventDelegate AfterDelete {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).AfterDelete    += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).AfterDelete    -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		/// <summary>
		/// JustAfter events are wrapped identically but bound through JustAfterNodeActionDelegate.
		/// </summary>
		public event EventDelegate JustAfterChange {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).JustAfterChange    += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).JustAfterChange    -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event EventDelegate JustAfterInsert {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).JustAfterInsert    += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).JustAfterInsert    -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event EventDelegate JustAfterDelete {
			add    { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).JustAfterDelete    += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BoolFieldEditor).JustAfterDelete    -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		/// <summary>
		/// Converter for this class. It differs from the one above only in building BoolFieldEditor
		/// wrappers.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// A new wrapper and a new EventContextArgs are built on every callback. The TreeNode
			/// cast throws if the raised node is not a TreeNode.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				function(BoolFieldEditor.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Parameterised subscriber form for BoolFieldEditor, which adds the raw string parameters
		/// between the node and the context.
		/// </summary>
		public delegate void EventWithParametersDelegate(BoolFieldEditor boolFieldEditor, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Mirrors _EventWithParametersConvertor above, but targets EventWithParametersDelegate for
		/// this class.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// Passes args.Parameters through unchanged, between the BoolFieldEditor wrapper and
			/// the context args.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				function(BoolFieldEditor.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
    }
}
