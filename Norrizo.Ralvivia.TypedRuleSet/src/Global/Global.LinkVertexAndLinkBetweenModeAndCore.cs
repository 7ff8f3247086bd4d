/*
 * Exposes typed events for three link types of a rule set by relaying subscriptions to the untyped
 * kind and property events of the underlying node set. Each add or remove accessor looks up a
 * Core.Kind, or for rank updates a Core.Property, in typedRuleSet.Structure and attaches the
 * Perform method of a small converter struct holding the rule set and the caller's handler. When
 * the core raises the event, Perform casts the raw node, wraps it as the typed link object and
 * wraps the core event args in an EventContextArgs before calling the handler. No subscription
 * list is kept in these classes; the core event holds the delegates.
 */
using Core = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	/// <summary>
	/// Gives callers LinkVertex-typed access to the insert, change and delete events of the
	/// LinkVertex kind; the instance keeps only the rule set and reads the kind from its Structure
	/// on every subscribe and unsubscribe.
	/// </summary>
	public class LinkVertexGlobal: __TypedRuleSetGlobal {
		public LinkVertexGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Supplies both the Structure that yields the core kind and the context handed to each
		/// converter; set once by the constructor and never replaced.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Signature handlers receive: the changed node wrapped as a LinkVertex, plus an
		/// EventContextArgs built around the core event args and this rule set.
		/// </summary>
		public delegate void EventDelegate(LinkVertex linkVertex, EventContextArgs advancedDetails);
		/// <summary>
		/// Same as EventDelegate but with the core args' Parameters passed as a separate array; it
		/// pairs with _EventWithParametersConvertor.
		/// </summary>
		public delegate void EventWithParametersDelegate(LinkVertex linkVertex, string[] parameters, EventContextArgs advancedDetails);

		public event EventDelegate BeforeChange {
			// The handler is bound inside a converter struct, so the core event stores a delegate
			// to Perform rather than the caller's delegate; if the Structure member is not a
			// Core.Kind the cast throws InvalidCastException at subscription time.
			add { ((Core.Kind)typedRuleSet.Structure.LinkVertex).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			// Unsubscribing builds a new converter from the same rule set and handler and passes
			// its Perform delegate to the core event's remove accessor.
			remove { ((Core.Kind)typedRuleSet.Structure.LinkVertex).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeDelete {
			add { ((Core.Kind)typedRuleSet.Structure.LinkVertex).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkVertex).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterChange {
			add { ((Core.Kind)typedRuleSet.Structure.LinkVertex).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkVertex).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterInsert {
			add { ((Core.Kind)typedRuleSet.Structure.LinkVertex).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkVertex).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterDelete {
			add { ((Core.Kind)typedRuleSet.Structure.LinkVertex).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkVertex).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// The Just-prefixed events map one to one onto the core kind's Just-prefixed events, like
		/// the Before and After ones; when each fires relative to the others is decided by the
		/// core.
		/// </summary>
		public event EventDelegate JustAfterChange {
			add { ((Core.Kind)typedRuleSet.Structure.LinkVertex).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkVertex).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterInsert {
			add { ((Core.Kind)typedRuleSet.Structure.LinkVertex).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkVertex).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterDelete {
			add { ((Core.Kind)typedRuleSet.Structure.LinkVertex).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkVertex).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Adapts the core handler signature (node, NodeSetEventArgs) to EventDelegate; because it
		/// is a struct, each delegate to Perform carries its own boxed copy of the two fields.
		/// </summary>
		private struct _EventConvertor {

			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			/// <summary>
			/// Called by the core when the event fires: the node is cast to Core.TreeNode, turned
			/// into a vertex object by _InterfaceManager.VertexNew and cast to LinkVertex, so a
			/// node of another type throws InvalidCastException before the handler runs; a fresh
			/// EventContextArgs is made on each call.
			/// </summary>
			public void Perform(Core.Node updatedNode, Core.NodeSetEventArgs args) {
				function((LinkVertex)_InterfaceManager.VertexNew(typedRuleSet, (Core.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}

			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
		}

		/// <summary>
		/// Variant of _EventConvertor for EventWithParametersDelegate handlers, holding the same
		/// two fields.
		/// </summary>
		private struct _EventWithParametersConvertor {

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Core.Node updatedNode, Core.NodeSetEventArgs args) {
				// Differs from _EventConvertor.Perform only by passing args.Parameters between the
				// link and the context.
				function((LinkVertex)_InterfaceManager.VertexNew(typedRuleSet, (Core.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}

			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
		}
	}

	/// <summary>
	/// Same relay as LinkVertexGlobal for the LinkBetweenModeAndCore_Tree_Tree kind, with handlers
	/// typed to LinkBetweenModeAndCore_Tree_Tree.
	/// </summary>
	public class LinkBetweenModeAndCore_Tree_TreeGlobal: __TypedRuleSetGlobal {
		public LinkBetweenModeAndCore_Tree_TreeGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}

		private TypedRuleSet typedRuleSet;

		public delegate void EventDelegate(LinkBetweenModeAndCore_Tree_Tree linkBetweenModeAndCore_Tree_Tree, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(LinkBetweenModeAndCore_Tree_Tree linkBetweenModeAndCore_Tree_Tree, string[] parameters, EventContextArgs advancedDetails);

		public event EventDelegate BeforeChange {
			// Only the Structure member differs from the LinkVertex accessors; the cast to
			// Core.Kind and the converter wiring are the same.
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeDelete {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterChange {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterInsert {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterDelete {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterChange {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterInsert {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterDelete {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		private struct _EventConvertor {

			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Core.Node updatedNode, Core.NodeSetEventArgs args) {
				// Here the node is cast to Core.LinkNode, not TreeNode, and wrapped directly by
				// LinkBetweenModeAndCore_Tree_Tree.New, with no cast on the result.
				function(LinkBetweenModeAndCore_Tree_Tree.New(typedRuleSet, (Core.LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}

			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
		}

		private struct _EventWithParametersConvertor {

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Core.Node updatedNode, Core.NodeSetEventArgs args) {
				// Same wrapping as _EventConvertor.Perform above, with args.Parameters forwarded
				// as the middle argument.
				function(LinkBetweenModeAndCore_Tree_Tree.New(typedRuleSet, (Core.LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}

			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
		}
	}

	/// <summary>
	/// Relays the kind events of LinkBetweenModeAndCore and adds three rank events that come from
	/// the LinkBetweenModeAndCore__Rank property instead of the kind.
	/// </summary>
	public class LinkBetweenModeAndCoreGlobal: __TypedRuleSetGlobal {
		public LinkBetweenModeAndCoreGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}

		private TypedRuleSet typedRuleSet;

		public delegate void EventDelegate(LinkBetweenModeAndCore linkBetweenModeAndCore, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(LinkBetweenModeAndCore linkBetweenModeAndCore, string[] parameters, EventContextArgs advancedDetails);

		public event EventDelegate BeforeChange {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate BeforeDelete {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		/// <summary>
		/// Rank handlers use the same EventDelegate and converter as the kind events, so they get
		/// the link and the context but no separate old or new rank argument.
		/// </summary>
		public event EventDelegate BeforeUpdateRank {
			// Rank updates come from a Core.Property, so the cast here is to Core.Property;
			// BeforeUpdateRank maps to that property's BeforeChange.
			add { ((Core.Property)typedRuleSet.Structure.LinkBetweenModeAndCore__Rank).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Property)typedRuleSet.Structure.LinkBetweenModeAndCore__Rank).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterChange {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterInsert {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterDelete {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate AfterUpdateRank {
			// AfterUpdateRank maps to the property's OnChange, which is where the kind events use
			// AfterChange.
			add { ((Core.Property)typedRuleSet.Structure.LinkBetweenModeAndCore__Rank).OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Property)typedRuleSet.Structure.LinkBetweenModeAndCore__Rank).OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterChange {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterInsert {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterDelete {
			add { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Kind)typedRuleSet.Structure.LinkBetweenModeAndCore).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
		public event EventDelegate JustAfterUpdateRank {
			// JustAfterUpdateRank maps to the property's JustAfterChange, matching the
			// Just-prefixed kind events.
			add { ((Core.Property)typedRuleSet.Structure.LinkBetweenModeAndCore__Rank).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Core.Property)typedRuleSet.Structure.LinkBetweenModeAndCore__Rank).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		private struct _EventConvertor {

			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Core.Node updatedNode, Core.NodeSetEventArgs args) {
				// Cast to Core.LinkNode, then wrapped by LinkBetweenModeAndCore.New; the rank
				// property events also go through this Perform, so the node they pass must be a
				// LinkNode as well or the cast throws.
				function(LinkBetweenModeAndCore.New(typedRuleSet, (Core.LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}

			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
		}

		private struct _EventWithParametersConvertor {

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Core.Node updatedNode, Core.NodeSetEventArgs args) {
				// Same as _EventConvertor.Perform in this class, with args.Parameters forwarded
				// between the link and the EventContextArgs.
				function(LinkBetweenModeAndCore.New(typedRuleSet, (Core.LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}

			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
		}
	}
}
