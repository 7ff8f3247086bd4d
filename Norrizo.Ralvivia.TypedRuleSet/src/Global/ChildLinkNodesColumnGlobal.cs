/*
 * Exposes the change notifications of the rule set's child-link-nodes column as events whose
 * handlers receive a typed ChildLinkNodesColumn and an EventContextArgs, rather than a raw Node
 * and NodeSetEventArgs. Each accessor reads typedRuleSet.Structure at the moment it runs, picks
 * either the column-wide event source or one of nine per-field sources, and attaches or detaches
 * the Perform method of an _EventConvertor built around the handler. When the source fires,
 * Perform casts the node to LinkNode, wraps it with ChildLinkNodesColumn.New and calls the
 * handler. The events come in Before, After and JustAfter families; Before has no insert event.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
	/// <summary>
	/// Holds no event state of its own: every subscription is stored on the event sources under
	/// typedRuleSet.Structure, so two instances built on the same rule set feed the same sources.
	/// </summary>
	public class ChildLinkNodesColumnGlobal: __TypedRuleSetGlobal {

		/// <summary>
		/// Assigned only by the constructor and used by every accessor and every convertor; if it
		/// is null, the first add or remove throws a NullReferenceException.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Does not touch Structure, so the structure only has to exist by the time a handler is
		/// added or removed.
		/// </summary>
		public ChildLinkNodesColumnGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Column-wide events forward to the event of the same name on
		/// Structure.ChildLinkNodesColumn; per-field events forward to the matching
		/// ChildLinkNodesColumn__ source instead.
		/// </summary>
		public event EventDelegate BeforeChange {
			// A method bound to a struct boxes it, so each subscription keeps its own copy of the
			// rule set and the handler.
			add { typedRuleSet.Structure.ChildLinkNodesColumn.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			// Removal hands the source a delegate bound to a newly built convertor holding the
			// same rule set and handler; it does not reuse the delegate that add passed.
			remove { typedRuleSet.Structure.ChildLinkNodesColumn.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeDelete {
			add { typedRuleSet.Structure.ChildLinkNodesColumn.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Before-update events map to the field source's BeforeChange, so a handler here runs only
		/// when that one field changes, not on other column edits.
		/// </summary>
		public event EventDelegate BeforeUpdateAlternativeNodeLabel {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__AlternativeNodeLabel.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__AlternativeNodeLabel.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Same wiring as BeforeUpdateAlternativeNodeLabel, aimed at the DefaultValue source.
		/// </summary>
		public event EventDelegate BeforeUpdateDefaultValue {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__DefaultValue.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__DefaultValue.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdateTextFilteringEnabled {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__TextFilteringEnabled.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__TextFilteringEnabled.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdateFilteringCondition {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__FilteringCondition.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__FilteringCondition.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdateSelectableNodes {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__SelectableNodes.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__SelectableNodes.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdateShowIconInDataGrid {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__ShowIconInDataGrid.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__ShowIconInDataGrid.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// The same BeforeChange wiring continues through SecondKeyKind, WrappingWayVertex and
		/// SortByDataTypeGetter, one source per field.
		/// </summary>
		public event EventDelegate BeforeUpdateSecondKeyKind {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__SecondKeyKind.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__SecondKeyKind.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdateWrappingWayVertex {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__WrappingWayVertex.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__WrappingWayVertex.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Last of the before-update group; this is the only Before family member after which no
		/// Before insert event follows, since the column exposes BeforeChange and BeforeDelete
		/// only.
		/// </summary>
		public event EventDelegate BeforeUpdateSortByDataTypeGetter {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__SortByDataTypeGetter.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__SortByDataTypeGetter.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// After-family column events forward by name: AfterChange, AfterInsert and AfterDelete on
		/// Structure.ChildLinkNodesColumn.
		/// </summary>
		public event EventDelegate AfterChange {
			add { typedRuleSet.Structure.ChildLinkNodesColumn.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterInsert {
			add { typedRuleSet.Structure.ChildLinkNodesColumn.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterDelete {
			add { typedRuleSet.Structure.ChildLinkNodesColumn.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// After-update events attach to the field source's OnChange, not to an event named
		/// AfterChange, so the name here and the source name differ.
		/// </summary>
		public event EventDelegate AfterUpdateAlternativeNodeLabel {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__AlternativeNodeLabel.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__AlternativeNodeLabel.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateDefaultValue {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__DefaultValue.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__DefaultValue.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateTextFilteringEnabled {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__TextFilteringEnabled.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__TextFilteringEnabled.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateFilteringCondition {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__FilteringCondition.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__FilteringCondition.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Like the other after-update events, this reacts to the SelectableNodes source alone,
		/// through its OnChange event.
		/// </summary>
		public event EventDelegate AfterUpdateSelectableNodes {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__SelectableNodes.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__SelectableNodes.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateShowIconInDataGrid {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__ShowIconInDataGrid.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__ShowIconInDataGrid.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateSecondKeyKind {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__SecondKeyKind.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__SecondKeyKind.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateWrappingWayVertex {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__WrappingWayVertex.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__WrappingWayVertex.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Closes the after-update group with the SortByDataTypeGetter source's OnChange.
		/// </summary>
		public event EventDelegate AfterUpdateSortByDataTypeGetter {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__SortByDataTypeGetter.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__SortByDataTypeGetter.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// JustAfter-family column events forward by name to JustAfterChange, JustAfterInsert and
		/// JustAfterDelete on the column source.
		/// </summary>
		public event EventDelegate JustAfterChange {
			add { typedRuleSet.Structure.ChildLinkNodesColumn.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterInsert {
			add { typedRuleSet.Structure.ChildLinkNodesColumn.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterDelete {
			add { typedRuleSet.Structure.ChildLinkNodesColumn.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Per-field JustAfter events attach to each field source's JustAfterChange, unlike the
		/// After group, which uses OnChange.
		/// </summary>
		public event EventDelegate JustAfterUpdateAlternativeNodeLabel {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__AlternativeNodeLabel.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__AlternativeNodeLabel.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateDefaultValue {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__DefaultValue.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__DefaultValue.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateTextFilteringEnabled {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__TextFilteringEnabled.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__TextFilteringEnabled.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateFilteringCondition {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__FilteringCondition.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__FilteringCondition.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Same JustAfterChange wiring, aimed at the SelectableNodes source.
		/// </summary>
		public event EventDelegate JustAfterUpdateSelectableNodes {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__SelectableNodes.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__SelectableNodes.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateShowIconInDataGrid {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__ShowIconInDataGrid.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__ShowIconInDataGrid.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateSecondKeyKind {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__SecondKeyKind.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__SecondKeyKind.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateWrappingWayVertex {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__WrappingWayVertex.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__WrappingWayVertex.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Last per-field event; all nine fields now have a Before, an After and a JustAfter event.
		/// </summary>
		public event EventDelegate JustAfterUpdateSortByDataTypeGetter {
			add { typedRuleSet.Structure.ChildLinkNodesColumn__SortByDataTypeGetter.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { typedRuleSet.Structure.ChildLinkNodesColumn__SortByDataTypeGetter.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Signature every event in this class uses: the typed column wrapper for the node that
		/// raised the event, plus the context built from the raw arguments and the rule set.
		/// </summary>
		public delegate void EventDelegate(ChildLinkNodesColumn childLinkNodesColumn, EventContextArgs advancedDetails);
		/// <summary>
		/// Same as EventDelegate, with the raw arguments' Parameters array passed between the
		/// column and the context.
		/// </summary>
		public delegate void EventWithParametersDelegate(ChildLinkNodesColumn childLinkNodesColumn, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Adapts a typed EventDelegate to the raw (Node, NodeSetEventArgs) signature the sources
		/// raise; both fields are fixed at construction.
		/// </summary>
		struct _EventConvertor {
			TypedRuleSet typedRuleSet;
			EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			/// <summary>
			/// Builds its arguments fresh on each call: the node is wrapped through
			/// ChildLinkNodesColumn.New and the arguments through a new EventContextArgs, both with
			/// the stored rule set.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// The explicit cast means a source that raises this with a node that is not a
				// LinkNode throws InvalidCastException before the handler runs; a null function
				// throws NullReferenceException here.
				function.Invoke(ChildLinkNodesColumn.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Same adapter as _EventConvertor for EventWithParametersDelegate handlers; no accessor in
		/// this class creates one.
		/// </summary>
		struct _EventWithParametersConvertor {
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			/// <summary>
			/// Passes args.Parameters through as it stands, so the handler sees whatever array, or
			/// null, the source put there.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) {
				// The LinkNode cast carries the same precondition as in _EventConvertor.Perform.
				function.Invoke(ChildLinkNodesColumn.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}

}
