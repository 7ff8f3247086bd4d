/*
 * Exposes typed subscription points for changes to two kinds in a rule set's structure, so that
 * handlers receive typed wrappers instead of raw nodes. Each event accessor reads the untyped kind
 * or property from the rule set's Structure and casts it to the writable node set type. It then
 * adds or removes a handler built by a private convertor struct that holds the rule set and the
 * caller's delegate. When the node set raises its event, the convertor's Perform wraps the changed
 * node and the raw event arguments with that same rule set and calls the caller's delegate. The
 * rule set given to the constructor is the only shared state, and it is read again on every add
 * and remove.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global{
	/// <summary>
	/// Typed event surface for the BaseOptionalOnlyKind kind and its Modal property. Only the rule
	/// set is stored here, so subscriptions live on the structure's node set objects, not on this
	/// instance.
	/// </summary>
	public class BaseOptionalOnlyKindGlobal : __TypedRuleSetGlobal {
		/// <summary>
		/// Read by every accessor, so a null rule set makes any add or remove throw
		/// NullReferenceException when Structure is read.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public BaseOptionalOnlyKindGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		/// <summary>
		/// Each add creates a fresh convertor from the rule set and the handler. The Structure
		/// lookup and the cast to WritableNodeSet.Kind happen at subscription time, so a structure
		/// member of another type throws InvalidCastException here rather than when the event
		/// fires.
		/// </summary>
		public event EventDelegate BeforeChange {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			// Removal builds a new convertor from the same rule set and handler instead of reusing
			// the one created by add.
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeDelete {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Modal events attach to the BaseOptionalOnlyKind__Modal member, cast to
		/// WritableNodeSet.Property, so they are raised by that property object rather than by the
		/// kind.
		/// </summary>
		public event EventDelegate BeforeUpdateModal {
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseOptionalOnlyKind__Modal).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseOptionalOnlyKind__Modal).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterChange {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterInsert {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterDelete {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// AfterUpdateModal maps to the property's OnChange event, while each kind-level After
		/// event maps to the event of the same name.
		/// </summary>
		public event EventDelegate AfterUpdateModal {
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseOptionalOnlyKind__Modal).OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseOptionalOnlyKind__Modal).OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterChange {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterInsert {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterDelete {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOptionalOnlyKind).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// JustAfterUpdateModal maps to the property's JustAfterChange. The three modal events
		/// therefore pair Before, After and JustAfter with BeforeChange, OnChange and
		/// JustAfterChange.
		/// </summary>
		public event EventDelegate JustAfterUpdateModal {
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseOptionalOnlyKind__Modal).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.BaseOptionalOnlyKind__Modal).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Handler shape for every event in this class: the changed node as a typed
		/// BaseOptionalOnlyKind, plus an EventContextArgs built from the raw arguments and the rule
		/// set.
		/// </summary>
		public delegate void EventDelegate(BaseOptionalOnlyKind baseOptionalOnlyKind, EventContextArgs advancedDetails);
		/// <summary>
		/// Variant that also receives the string parameters carried by NodeSetEventArgs;
		/// _EventWithParametersConvertor adapts to it.
		/// </summary>
		public delegate void EventWithParametersDelegate(BaseOptionalOnlyKind baseOptionalOnlyKind, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Adapter from the node set's (Node, NodeSetEventArgs) callback to EventDelegate. Its
		/// Perform method is what is actually registered on the structure events.
		/// </summary>
		private struct _EventConvertor {
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Runs once per raised event. The node is cast to TreeNode, so a Node of another type
			/// throws InvalidCastException before the handler runs. A new typed wrapper and a new
			/// EventContextArgs are created on every call, so handlers should not expect the same
			/// wrapper instance across events.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				function.Invoke(BaseOptionalOnlyKind.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
		}

		/// <summary>
		/// Same adaptation as _EventConvertor, but it also forwards args.Parameters as the second
		/// argument.
		/// </summary>
		private struct _EventWithParametersConvertor {
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				function.Invoke(BaseOptionalOnlyKind.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
		}
	}
}

namespace Norrizo.Ralvivia.TypedRuleSet.Global{
	/// <summary>
	/// Typed event surface for the BaseOnlyKind kind. It follows the same pattern as
	/// BaseOptionalOnlyKindGlobal, with kind-level events only.
	/// </summary>
	public class BaseOnlyKindGlobal : __TypedRuleSetGlobal {
		private TypedRuleSet typedRuleSet;
		public BaseOnlyKindGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		/// <summary>
		/// As in the class above, the kind is fetched from Structure and cast to
		/// WritableNodeSet.Kind on each add and each remove, using a fresh convertor each time.
		/// </summary>
		public event EventDelegate BeforeChange {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeDelete {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterChange {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterInsert {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterDelete {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterChange {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterInsert {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterDelete {
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.BaseOnlyKind).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Handler shape for every event in this class: the changed node as a typed BaseOnlyKind,
		/// plus the context arguments.
		/// </summary>
		public delegate void EventDelegate(BaseOnlyKind baseOnlyKind, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(BaseOnlyKind baseOnlyKind, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Registered through its Perform method on the BaseOnlyKind events, and it carries the
		/// rule set that each typed wrapper is built against.
		/// </summary>
		private struct _EventConvertor {
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// Here the typed wrapper comes from _InterfaceManager.KindNew and is then cast to
				// BaseOnlyKind. If KindNew returns an object of another type for this node, the
				// cast throws InvalidCastException before the handler runs.
				function.Invoke((BaseOnlyKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
		}

		private struct _EventWithParametersConvertor {
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// Forwards args.Parameters together with the same KindNew-based wrapper and a new
				// context.
				function.Invoke((BaseOnlyKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
		}
	}
}
