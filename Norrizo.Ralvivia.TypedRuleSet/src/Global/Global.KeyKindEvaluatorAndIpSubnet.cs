/*
 * Exposes typed, rule-set-wide events for KeyKindEvaluator and IpSubnet records by forwarding each
 * subscription to the untyped node events found on typedRuleSet.Structure. Each add or remove
 * accessor wraps the caller's handler in a private converter struct whose Perform method matches
 * the node-set signature of a Node plus NodeSetEventArgs. When the node set fires, Perform casts
 * the node, builds the typed record through New, and wraps the raw arguments in an
 * EventContextArgs bound to the same rule set before calling the handler. Kind-level events hook
 * the Structure entry for the whole kind, while per-property events hook entries such as
 * KeyKindEvaluator__KeyParentNode.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	public class KeyKindEvaluatorGlobal: __TypedRuleSetGlobal {
		/// <summary>
		/// Set once by the constructor; every accessor reads Structure from it at the moment of
		/// subscription, and every converter built here carries this same instance into the records
		/// and context it creates.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public KeyKindEvaluatorGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Handlers receive the typed record built from the node that fired, plus an
		/// EventContextArgs wrapping the node-set arguments and this rule set.
		/// </summary>
		public delegate void EventDelegate(KeyKindEvaluator keyKindEvaluator, EventContextArgs advancedDetails);
		
		// Kind
		
		public event EventDelegate BeforeChange {
			// Subscribing stores nothing in this class: a new converter struct is built, and its
			// Perform method group becomes a delegate whose target is a boxed copy of that struct,
			// which is then added to the node-set event.
			add { typedRuleSet.Structure.KeyKindEvaluator.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.KeyKindEvaluator.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		public event EventDelegate BeforeDelete {
			add { typedRuleSet.Structure.KeyKindEvaluator.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.KeyKindEvaluator.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Property
		
		public event EventDelegate BeforeUpdateKeyParentNode {
			// Property-level Before events hook BeforeChange on the property's own Structure entry
			// rather than on the KeyKindEvaluator kind entry.
			add { typedRuleSet.Structure.KeyKindEvaluator__KeyParentNode.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.KeyKindEvaluator__KeyParentNode.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Property
		
		public event EventDelegate BeforeUpdateNodeSettingOrder {
			add { typedRuleSet.Structure.KeyKindEvaluator__NodeSettingOrder.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.KeyKindEvaluator__NodeSettingOrder.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Kind
		
		public event EventDelegate AfterChange {
			add { typedRuleSet.Structure.KeyKindEvaluator.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.KeyKindEvaluator.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		public event EventDelegate AfterInsert {
			add { typedRuleSet.Structure.KeyKindEvaluator.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.KeyKindEvaluator.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		public event EventDelegate AfterDelete {
			add { typedRuleSet.Structure.KeyKindEvaluator.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.KeyKindEvaluator.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Property
		
		public event EventDelegate AfterUpdateKeyParentNode {
			// Property-level After events hook OnChange on the property entry, whereas the
			// kind-level After events hook AfterChange, AfterInsert and AfterDelete; a new
			// property needs the same pairing.
			add { typedRuleSet.Structure.KeyKindEvaluator__KeyParentNode.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.KeyKindEvaluator__KeyParentNode.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Property
		
		public event EventDelegate AfterUpdateNodeSettingOrder {
			add { typedRuleSet.Structure.KeyKindEvaluator__NodeSettingOrder.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.KeyKindEvaluator__NodeSettingOrder.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Kind
		
		public event EventDelegate JustAfterChange {
			// Kind-level JustAfter events map one-to-one onto the node-set events with the same
			// names.
			add { typedRuleSet.Structure.KeyKindEvaluator.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.KeyKindEvaluator.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		public event EventDelegate JustAfterInsert {
			add { typedRuleSet.Structure.KeyKindEvaluator.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.KeyKindEvaluator.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		public event EventDelegate JustAfterDelete {
			add { typedRuleSet.Structure.KeyKindEvaluator.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.KeyKindEvaluator.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Property
		
		public event EventDelegate JustAfterUpdateKeyParentNode {
			// Property-level JustAfter events hook JustAfterChange on the property entry, matching
			// the kind-level JustAfterChange.
			add { typedRuleSet.Structure.KeyKindEvaluator__KeyParentNode.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.KeyKindEvaluator__KeyParentNode.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Property
		
		public event EventDelegate JustAfterUpdateNodeSettingOrder {
			add { typedRuleSet.Structure.KeyKindEvaluator__NodeSettingOrder.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.KeyKindEvaluator__NodeSettingOrder.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		/// <summary>
		/// Adapts an EventDelegate to the node-set handler shape by holding the rule set and the
		/// caller's delegate until the event fires.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
		
			/// <summary>
			/// Each firing calls KeyKindEvaluator.New with the node cast to LinkNode; a node that
			/// is not a LinkNode makes the cast throw InvalidCastException before the handler runs.
			/// A new EventContextArgs is built on every call.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
			function(KeyKindEvaluator.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Same adaptation for handlers that also take the string parameters carried by the
		/// node-set event arguments.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
		
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
			// args.Parameters is passed through unchanged as the handler's string array, alongside
			// the same LinkNode cast and context wrapping used by the plain converter.
			function(KeyKindEvaluator.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Handler shape for events that carry extra string parameters in addition to the typed
		/// record and its context.
		/// </summary>
		public delegate void EventWithParametersDelegate(KeyKindEvaluator keyKindEvaluator, string[] parameters, EventContextArgs advancedDetails);
	}
}
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	/// <summary>
	/// Same forwarding scheme as KeyKindEvaluatorGlobal, but for IpSubnet records, whose nodes are
	/// cast to TreeNode instead of LinkNode.
	/// </summary>
	public class IpSubnetGlobal: __TypedRuleSetGlobal {
		private TypedRuleSet typedRuleSet;
		
		public IpSubnetGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Handlers receive an IpSubnet built from the node that fired, plus an EventContextArgs
		/// wrapping the node-set arguments and this rule set.
		/// </summary>
		public delegate void EventDelegate(IpSubnet ipSubnet, EventContextArgs advancedDetails);
		
		// Kind
		
		public event EventDelegate BeforeChange {
			// As with the other class, each add builds a fresh converter whose boxed Perform
			// delegate is attached to the Structure entry for the IpSubnet kind.
			add { typedRuleSet.Structure.IpSubnet.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.IpSubnet.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		public event EventDelegate BeforeDelete {
			add { typedRuleSet.Structure.IpSubnet.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.IpSubnet.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Property
		
		public event EventDelegate BeforeUpdateNetwork {
			// Hooks BeforeChange on the IpSubnet__Network property entry, not on the kind entry.
			add { typedRuleSet.Structure.IpSubnet__Network.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.IpSubnet__Network.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Property
		
		public event EventDelegate BeforeUpdateMask {
			// Hooks BeforeChange on the IpSubnet__Mask property entry in the same way.
			add { typedRuleSet.Structure.IpSubnet__Mask.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.IpSubnet__Mask.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Kind
		
		public event EventDelegate AfterChange {
			add { typedRuleSet.Structure.IpSubnet.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.IpSubnet.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		public event EventDelegate AfterInsert {
			add { typedRuleSet.Structure.IpSubnet.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.IpSubnet.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		public event EventDelegate AfterDelete {
			add { typedRuleSet.Structure.IpSubnet.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.IpSubnet.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Property
		
		public event EventDelegate AfterUpdateNetwork {
			// After-update events for properties use OnChange on the property entry, not
			// AfterChange.
			add { typedRuleSet.Structure.IpSubnet__Network.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.IpSubnet__Network.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Property
		
		public event EventDelegate AfterUpdateMask {
			add { typedRuleSet.Structure.IpSubnet__Mask.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.IpSubnet__Mask.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Kind
		
		public event EventDelegate JustAfterChange {
			// Kind-level JustAfter events map directly onto the same-named events of the IpSubnet
			// kind entry.
			add { typedRuleSet.Structure.IpSubnet.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.IpSubnet.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		public event EventDelegate JustAfterInsert {
			add { typedRuleSet.Structure.IpSubnet.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.IpSubnet.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		public event EventDelegate JustAfterDelete {
			add { typedRuleSet.Structure.IpSubnet.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.IpSubnet.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Property
		
		public event EventDelegate JustAfterUpdateNetwork {
			// Property JustAfter events hook JustAfterChange on the IpSubnet__Network entry.
			add { typedRuleSet.Structure.IpSubnet__Network.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.IpSubnet__Network.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		// Property
		
		public event EventDelegate JustAfterUpdateMask {
			add { typedRuleSet.Structure.IpSubnet__Mask.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.IpSubnet__Mask.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		
		/// <summary>
		/// Holds the rule set and the caller's EventDelegate so that Perform can rebuild a typed
		/// IpSubnet each time the node set fires.
		/// </summary>
		private struct _EventConvertor {
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
		
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
			// IpSubnet.New receives the node cast to TreeNode; any other node type throws
			// InvalidCastException at the cast, and the handler is not called.
			function(IpSubnet.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Variant of the converter for handlers that also take the event's string parameters.
		/// </summary>
		private struct _EventWithParametersConvertor {
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
		
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
			// Forwards args.Parameters unchanged, along with the TreeNode cast and a freshly built
			// EventContextArgs.
			function(IpSubnet.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Handler shape for IpSubnet events that carry extra string parameters with the record and
		/// its context.
		/// </summary>
		public delegate void EventWithParametersDelegate(IpSubnet ipSubnet, string[] parameters, EventContextArgs advancedDetails);
	}
}
