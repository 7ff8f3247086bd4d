/*
 * Exposes typed event hooks for key-parent-node columns on top of the untyped node events held in
 * typedRuleSet.Structure. Each public event's add or remove accessor wraps the caller's handler in
 * a small convertor struct and binds that struct's Perform method to one underlying event, so this
 * class keeps no handler list of its own. When the node set raises the event, Perform casts the
 * raw Node to LinkNode, builds a KeyParentNodeColumn and an EventContextArgs from the shared
 * TypedRuleSet, and calls the handler. Events come in three phases, Before, After and JustAfter,
 * each offered for the whole column and for nine individual properties.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// The only state is the TypedRuleSet passed at construction; every accessor reads
	/// typedRuleSet.Structure when it runs, so a handler attaches to whatever structure object the
	/// rule set holds at that moment.
	/// </summary>
	public class KeyParentNodeColumnGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Shared by every accessor and copied into each convertor, so handlers always get wrappers
		/// and context tied to this same rule set. If it is null, each accessor throws a
		/// NullReferenceException on first use.
		/// </summary>
		TypedRuleSet typedRuleSet;

		/// <summary>
		/// Stores the reference without checking it; nothing is subscribed to the node set until a
		/// caller attaches to one of the events.
		/// </summary>
		public KeyParentNodeColumnGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		
		/// <summary>
		/// Typed handler shape: the column wrapper for the node that fired, plus an
		/// EventContextArgs built from the raw NodeSetEventArgs and the rule set.
		/// </summary>
		public delegate   void   EventDelegate          (KeyParentNodeColumn      keyParentNodeColumn, EventContextArgs   advancedDetails);
		/// <summary>
		/// Same as EventDelegate, except that the event's Parameters array is passed as its own
		/// argument, taken directly from NodeSetEventArgs.Parameters with no copy or null check.
		/// </summary>
		public delegate   void   EventWithParametersDelegate          (KeyParentNodeColumn      keyParentNodeColumn, string[] parameters, EventContextArgs   advancedDetails);
		/// <summary>
		/// Adapts the node-set signature (Node, NodeSetEventArgs) to EventDelegate. Because this is
		/// a struct, binding Perform to a delegate boxes a copy, so the two fields stay fixed for
		/// as long as that delegate exists.
		/// </summary>
		private struct _EventConvertor
		{ 
			/// <summary>
			/// Carried so that Perform can build wrappers and context without reaching back to the
			/// outer class instance.
			/// </summary>
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			/// <summary>
			/// Both values are stored as given; a null function is accepted here and fails only
			/// when Perform is invoked.
			/// </summary>
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) 
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			/// <summary>
			/// Its signature must match BeforeNodeActionDelegate, AfterNodeActionDelegate and
			/// JustAfterNodeActionDelegate, because the same method is bound to all three kinds. It
			/// returns void, so the handler can pass anything back only through the objects it
			/// receives.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The cast assumes every node raised on these events is a LinkNode; any other Node
				// type throws InvalidCastException before the handler runs. A new EventContextArgs
				// is built on each call, so handlers cannot rely on seeing the same context object
				// across events.
				function(KeyParentNodeColumn.New(typedRuleSet, (LinkNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		/// <summary>
		/// Parallel adapter for EventWithParametersDelegate; it differs from _EventConvertor only
		/// by forwarding args.Parameters as a separate argument.
		/// </summary>
		private struct _EventWithParametersConvertor
		{ 
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			/// <summary>
			/// Like the plain convertor, it stores a null handler without complaint and throws only
			/// when Perform runs.
			/// </summary>
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) 
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The same cast rule applies here: a node that is not a LinkNode throws
				// InvalidCastException. A null args throws NullReferenceException when Parameters
				// is read, before the handler is reached.
				function(KeyParentNodeColumn.New(typedRuleSet, (LinkNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Column-level hook that runs before a column node changes. All Before events wrap Perform
		/// in a BeforeNodeActionDelegate and attach it to a BeforeChange or BeforeDelete event.
		/// </summary>
		public event   EventDelegate   BeforeChange
		{
			// Each add builds a new convertor and a new delegate. Attaching the same handler twice
			// therefore adds two delegates to the underlying multicast event, and the handler runs
			// twice per event.
			add { typedRuleSet.Structure.KeyParentNodeColumn.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Column-level hook that runs before deletion. At column level the Before group covers
		/// change and delete only; it has no insert event.
		/// </summary>
		public event   EventDelegate   BeforeDelete
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}



		/// <summary>
		/// From here through BeforeUpdateSortByDataTypeGetter, each event hooks the BeforeChange of
		/// its own structure member named KeyParentNodeColumn__ followed by the property name, so a
		/// handler fires only for changes to that one property.
		/// </summary>
		public event   EventDelegate   BeforeUpdateAlternativeNodeLabel
		{
			// The handler still receives a column wrapper, built from whichever node the
			// property-level event passes, so that node must also be a LinkNode or the cast in
			// Perform throws.
			add { typedRuleSet.Structure.KeyParentNodeColumn__AlternativeNodeLabel.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__AlternativeNodeLabel.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   BeforeUpdateDefaultValue
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__DefaultValue.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__DefaultValue.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   BeforeUpdateTextFilteringEnabled
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__TextFilteringEnabled.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__TextFilteringEnabled.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   BeforeUpdateFilteringCondition
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__FilteringCondition.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__FilteringCondition.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   BeforeUpdateSelectableNodes
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__SelectableNodes.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__SelectableNodes.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   BeforeUpdateShowIconInDataGrid
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__ShowIconInDataGrid.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__ShowIconInDataGrid.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Each property needs two matching names: the public event name, and the
		/// KeyParentNodeColumn__ member in Structure that it attaches to. A mismatch would make the
		/// hook listen to a different property's changes.
		/// </summary>
		public event   EventDelegate   BeforeUpdateWrappingWayVertex
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__WrappingWayVertex.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__WrappingWayVertex.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   BeforeUpdateComboBoxBehavior
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__ComboBoxBehavior.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__ComboBoxBehavior.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   BeforeUpdateSortByDataTypeGetter
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__SortByDataTypeGetter.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__SortByDataTypeGetter.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}


		/// <summary>
		/// The After group attaches to AfterChange, AfterInsert and AfterDelete at column level,
		/// wrapping Perform in AfterNodeActionDelegate. Unlike the Before group, it includes an
		/// insert event.
		/// </summary>
		public event   EventDelegate   AfterChange
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Runs after a column node is inserted; the wrapper is built from the inserted node.
		/// </summary>
		public event   EventDelegate   AfterInsert
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Runs after deletion. Perform still casts and wraps the deleted node, so the handler
		/// receives a wrapper even though the node has left the set.
		/// </summary>
		public event   EventDelegate   AfterDelete
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}



		/// <summary>
		/// Property-level After events attach to each property member's OnChange, not to an event
		/// named AfterChange. Anyone adding a property must use OnChange here to match the existing
		/// hooks.
		/// </summary>
		public event   EventDelegate   AfterUpdateAlternativeNodeLabel
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__AlternativeNodeLabel.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__AlternativeNodeLabel.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Same pattern as AfterUpdateAlternativeNodeLabel, bound to the DefaultValue member's
		/// OnChange.
		/// </summary>
		public event   EventDelegate   AfterUpdateDefaultValue
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__DefaultValue.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__DefaultValue.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   AfterUpdateTextFilteringEnabled
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__TextFilteringEnabled.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__TextFilteringEnabled.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   AfterUpdateFilteringCondition
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__FilteringCondition.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__FilteringCondition.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   AfterUpdateSelectableNodes
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__SelectableNodes.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__SelectableNodes.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   AfterUpdateShowIconInDataGrid
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__ShowIconInDataGrid.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__ShowIconInDataGrid.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Any handler attached here sees only changes that the WrappingWayVertex member reports
		/// through its OnChange.
		/// </summary>
		public event   EventDelegate   AfterUpdateWrappingWayVertex
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__WrappingWayVertex.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__WrappingWayVertex.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   AfterUpdateComboBoxBehavior
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__ComboBoxBehavior.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__ComboBoxBehavior.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   AfterUpdateSortByDataTypeGetter
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__SortByDataTypeGetter.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__SortByDataTypeGetter.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}


		/// <summary>
		/// The JustAfter group mirrors After, wrapping Perform in JustAfterNodeActionDelegate and
		/// binding it to JustAfterChange, JustAfterInsert and JustAfterDelete. The three phases
		/// differ only in which underlying event they attach to; the convertor and handler shape
		/// are the same.
		/// </summary>
		public event   EventDelegate   JustAfterChange
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Column-level JustAfter hook for inserts, attached to the structure's JustAfterInsert
		/// event.
		/// </summary>
		public event   EventDelegate   JustAfterInsert
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// As with AfterDelete, the handler gets a wrapper around the deleted node, built through
		/// the same LinkNode cast.
		/// </summary>
		public event   EventDelegate   JustAfterDelete
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}



		/// <summary>
		/// Property-level JustAfter events attach to JustAfterChange on the per-property member.
		/// This differs from the property-level After events, which use OnChange.
		/// </summary>
		public event   EventDelegate   JustAfterUpdateAlternativeNodeLabel
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__AlternativeNodeLabel.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__AlternativeNodeLabel.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   JustAfterUpdateDefaultValue
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__DefaultValue.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__DefaultValue.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   JustAfterUpdateTextFilteringEnabled
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__TextFilteringEnabled.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__TextFilteringEnabled.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   JustAfterUpdateFilteringCondition
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__FilteringCondition.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__FilteringCondition.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Same shape for the SelectableNodes member: only changes reported through its
		/// JustAfterChange reach this handler.
		/// </summary>
		public event   EventDelegate   JustAfterUpdateSelectableNodes
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__SelectableNodes.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__SelectableNodes.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   JustAfterUpdateShowIconInDataGrid
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__ShowIconInDataGrid.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__ShowIconInDataGrid.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   JustAfterUpdateWrappingWayVertex
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__WrappingWayVertex.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__WrappingWayVertex.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		public event   EventDelegate   JustAfterUpdateComboBoxBehavior
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__ComboBoxBehavior.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__ComboBoxBehavior.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// This is the last of the nine per-property JustAfter hooks. A new property needs matching
		/// Before, After and JustAfter accessors, all pointing at the same KeyParentNodeColumn__
		/// member in Structure.
		/// </summary>
		public event   EventDelegate   JustAfterUpdateSortByDataTypeGetter
		{
			add { typedRuleSet.Structure.KeyParentNodeColumn__SortByDataTypeGetter.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.KeyParentNodeColumn__SortByDataTypeGetter.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
	}
}
