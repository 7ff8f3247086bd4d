	/*
	 * Lets callers subscribe typed handlers to the change events of the TreeParentNodeColumn kind
	 * and eight of its properties in a TypedRuleSet's Structure, without handling raw nodes. Each
	 * event accessor wraps the caller's EventDelegate in an _EventConvertor and attaches that
	 * wrapper's Perform method to the matching node-set event, cast to WritableNodeSet.Kind or
	 * WritableNodeSet.Property. When the node set fires, Perform casts the raw Node to OnlyNode,
	 * passes it to TreeParentNodeColumn.New and calls the handler with the result and an
	 * EventContextArgs built from the raw args and the rule set. The events fall into three
	 * phases, Before, After (named ON) and JustAfter, each covering kind-level and property-level
	 * events.
	 */
	using Norrizo.Ralvivia.WritableNodeSet; 

	namespace Norrizo.Ralvivia.TypedRuleSet.Global {
		/// <summary>
		/// Holds only the rule set; it keeps no list of subscribers, so every handler lives in the
		/// delegate lists of the Structure objects it was added to.
		/// </summary>
		public class TreeParentNodeColumnGlobal : __TypedRuleSetGlobal{
			/// <summary>
			/// Read on every add and remove, not in the constructor, so typedRuleSet.Structure must
			/// already hold its TreeParentNodeColumn members when the first handler is attached.
			/// </summary>
			TypedRuleSet typedRuleSet;

			/// <summary>
			/// Stores the rule set without checking it; a null here surfaces only later, as an
			/// exception inside the first event accessor that is used.
			/// </summary>
			public TreeParentNodeColumnGlobal(TypedRuleSet typedRuleSet) {
				this.typedRuleSet = typedRuleSet;
			}

			/// <summary>
			/// Adapts a typed EventDelegate to the raw (Node, NodeSetEventArgs) signature used by
			/// the Before, After and JustAfter node delegates, by carrying the rule set and the
			/// handler into Perform.
			/// </summary>
			struct _EventConvertor{
				/// <summary>
				/// Captured so each firing can build a TreeParentNodeColumn and an EventContextArgs
				/// tied to the same rule set the subscription was made on.
				/// </summary>
				TypedRuleSet typedRuleSet;
				/// <summary>
				/// The caller's handler as passed to add or remove; the struct forwards to it and
				/// does nothing else.
				/// </summary>
				EventDelegate function;

				public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
					this.typedRuleSet = typedRuleSet;
					this.function = function;
				}
				/// <summary>
				/// Its signature fits BeforeNodeActionDelegate, AfterNodeActionDelegate and
				/// JustAfterNodeActionDelegate alike, which lets one convertor serve all three
				/// event phases.
				/// </summary>
				public void Perform(Node updatedNode, NodeSetEventArgs args) {
					// The cast to OnlyNode throws InvalidCastException if the fired node is of any
					// other type, before the handler runs; the raw args are passed on inside
					// EventContextArgs rather than dropped.
					function(TreeParentNodeColumn.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
				}
			}
			/// <summary>
			/// Same adaptation as _EventConvertor, but for handlers that also take the string
			/// parameters carried by the firing event.
			/// </summary>
			struct _EventWithParametersConvertor{
				TypedRuleSet typedRuleSet;
				EventWithParametersDelegate function;

				public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
					this.typedRuleSet = typedRuleSet;
					this.function = function;
				}
				public void Perform(Node updatedNode, NodeSetEventArgs args) {
					// Passes args.Parameters through unchanged, so the handler gets whatever array
					// the node set supplied, null included.
					function(TreeParentNodeColumn.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
				}
			}

			/// <summary>
			/// Typed handler signature: the affected node as a TreeParentNodeColumn, plus
			/// EventContextArgs holding the raw event args and the rule set.
			/// </summary>
			public delegate void EventDelegate(TreeParentNodeColumn treeParentNodeColumn, EventContextArgs advancedDetails);
			/// <summary>
			/// Same as EventDelegate with the event's string parameters inserted between the node
			/// and the context.
			/// </summary>
			public delegate void EventWithParametersDelegate(TreeParentNodeColumn treeParentNodeColumn, string[] parameters, EventContextArgs advancedDetails);


			/* ----------- BEFORE ----------- */
			public event EventDelegate BeforeChange {
				// Adding casts Structure.TreeParentNodeColumn to Kind; if that member holds
				// another type the cast throws and nothing is subscribed.
				add{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				// Removing builds a new convertor around the same rule set and handler and
				// detaches its Perform from the same Kind event that add used.
				remove{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// Before-phase events exist only for change and delete of the kind; this phase has no
			/// insert event.
			/// </summary>
			public event EventDelegate BeforeDelete {
				add{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}


			/// <summary>
			/// From here to the end of the Before block, each event targets one property node,
			/// TreeParentNodeColumn__&lt;name&gt;, cast to Property, and hooks that property's
			/// BeforeChange.
			/// </summary>
			public event EventDelegate BeforeUpdateDefaultValue {
				// The node handed to the handler is the one the Property event reports, converted
				// through the same OnlyNode cast, so a non-OnlyNode value fails there.
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__DefaultValue).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__DefaultValue).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// Same pattern as BeforeUpdateDefaultValue, applied to the FilteringCondition property
			/// node.
			/// </summary>
			public event EventDelegate BeforeUpdateFilteringCondition {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__FilteringCondition).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__FilteringCondition).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// Same pattern, applied to the SelectableNodes property node.
			/// </summary>
			public event EventDelegate BeforeUpdateSelectableNodes {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__SelectableNodes).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__SelectableNodes).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// Same pattern, applied to the ShowIconInDataGrid property node.
			/// </summary>
			public event EventDelegate BeforeUpdateShowIconInDataGrid {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__ShowIconInDataGrid).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__ShowIconInDataGrid).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// Same pattern, applied to the AlternativeNodeLabel property node.
			/// </summary>
			public event EventDelegate BeforeUpdateAlternativeNodeLabel {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__AlternativeNodeLabel).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__AlternativeNodeLabel).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// Same pattern, applied to the WrappingWayVertex property node.
			/// </summary>
			public event EventDelegate BeforeUpdateWrappingWayVertex {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__WrappingWayVertex).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__WrappingWayVertex).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// Same pattern, applied to the ComboBoxBehavior property node.
			/// </summary>
			public event EventDelegate BeforeUpdateComboBoxBehavior {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__ComboBoxBehavior).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__ComboBoxBehavior).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// Last of the eight Before property events, applied to the SortByDataTypeGetter
			/// property node.
			/// </summary>
			public event EventDelegate BeforeUpdateSortByDataTypeGetter {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__SortByDataTypeGetter).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__SortByDataTypeGetter).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}


			/* ----------- ON ----------- */
			public event EventDelegate AfterChange {
				// The After phase adds AfterInsert to the kind-level events and uses
				// AfterNodeActionDelegate, which Perform also fits.
				add{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// Inserts are reported in the After and JustAfter phases only, so code that must react
			/// before an insert cannot use this class.
			/// </summary>
			public event EventDelegate AfterInsert {
				add{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// Kind-level delete notification for the After phase; pairs with BeforeDelete and
			/// JustAfterDelete.
			/// </summary>
			public event EventDelegate AfterDelete {
				add{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}


			/// <summary>
			/// The After-phase property events subscribe to the Property's OnChange, not an
			/// AfterChange member, while still using AfterNodeActionDelegate.
			/// </summary>
			public event EventDelegate AfterUpdateDefaultValue {
				// As with the Before events, the Property cast runs on every add and remove, so a
				// wrong member type throws on unsubscribe as well.
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__DefaultValue).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__DefaultValue).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// OnChange of the FilteringCondition property node.
			/// </summary>
			public event EventDelegate AfterUpdateFilteringCondition {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__FilteringCondition).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__FilteringCondition).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// OnChange of the SelectableNodes property node.
			/// </summary>
			public event EventDelegate AfterUpdateSelectableNodes {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__SelectableNodes).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__SelectableNodes).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// OnChange of the ShowIconInDataGrid property node.
			/// </summary>
			public event EventDelegate AfterUpdateShowIconInDataGrid {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__ShowIconInDataGrid).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__ShowIconInDataGrid).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// OnChange of the AlternativeNodeLabel property node.
			/// </summary>
			public event EventDelegate AfterUpdateAlternativeNodeLabel {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__AlternativeNodeLabel).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__AlternativeNodeLabel).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// OnChange of the WrappingWayVertex property node.
			/// </summary>
			public event EventDelegate AfterUpdateWrappingWayVertex {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__WrappingWayVertex).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__WrappingWayVertex).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// OnChange of the ComboBoxBehavior property node.
			/// </summary>
			public event EventDelegate AfterUpdateComboBoxBehavior {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__ComboBoxBehavior).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__ComboBoxBehavior).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// OnChange of the SortByDataTypeGetter property node; ends the After block.
			/// </summary>
			public event EventDelegate AfterUpdateSortByDataTypeGetter {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__SortByDataTypeGetter).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__SortByDataTypeGetter).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}


			/* ----------- JUST AFTER ----------- */
			public event EventDelegate JustAfterChange {
				// JustAfter phase: the kind's JustAfterChange, JustAfterInsert and
				// JustAfterDelete, attached through JustAfterNodeActionDelegate.
				add{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			public event EventDelegate JustAfterInsert {
				// Same wrapping as the After-phase insert event, on the kind's JustAfterInsert.
				add{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			public event EventDelegate JustAfterDelete {
				// Same wrapping as the After-phase delete event, on the kind's JustAfterDelete.
				add{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((WritableNodeSet.Kind)typedRuleSet.Structure.TreeParentNodeColumn).JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}


			/// <summary>
			/// Property-level JustAfter events subscribe to each Property's JustAfterChange,
			/// covering the same eight properties in the same order as the two phases above.
			/// </summary>
			public event EventDelegate JustAfterUpdateDefaultValue {
				// A handler added to both AfterUpdateDefaultValue and this event is wrapped twice,
				// in two separate convertors, and runs once for each event that fires.
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__DefaultValue).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__DefaultValue).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// JustAfterChange of the FilteringCondition property node.
			/// </summary>
			public event EventDelegate JustAfterUpdateFilteringCondition {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__FilteringCondition).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__FilteringCondition).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// JustAfterChange of the SelectableNodes property node.
			/// </summary>
			public event EventDelegate JustAfterUpdateSelectableNodes {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__SelectableNodes).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__SelectableNodes).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// JustAfterChange of the ShowIconInDataGrid property node.
			/// </summary>
			public event EventDelegate JustAfterUpdateShowIconInDataGrid {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__ShowIconInDataGrid).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__ShowIconInDataGrid).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// JustAfterChange of the AlternativeNodeLabel property node.
			/// </summary>
			public event EventDelegate JustAfterUpdateAlternativeNodeLabel {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__AlternativeNodeLabel).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__AlternativeNodeLabel).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// JustAfterChange of the WrappingWayVertex property node.
			/// </summary>
			public event EventDelegate JustAfterUpdateWrappingWayVertex {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__WrappingWayVertex).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__WrappingWayVertex).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// JustAfterChange of the ComboBoxBehavior property node.
			/// </summary>
			public event EventDelegate JustAfterUpdateComboBoxBehavior {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__ComboBoxBehavior).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__ComboBoxBehavior).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}
			/// <summary>
			/// JustAfterChange of the SortByDataTypeGetter property node; a new property needs an
			/// entry in each of the three phases to match the others.
			/// </summary>
			public event EventDelegate JustAfterUpdateSortByDataTypeGetter {
				add{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__SortByDataTypeGetter).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
				remove{((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.TreeParentNodeColumn__SortByDataTypeGetter).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			}

		}
	}
