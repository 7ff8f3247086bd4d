/*
 * Exposes typed events for inserting-tree-node actions by subscribing to the untyped node-set
 * events of the rule set's structure. Change, insert and delete events hang off the action's Kind,
 * while parent-node and key-value updates hang off the two Property objects. Each handler is
 * wrapped in a small converter that rebuilds the typed InsertingTreeNodeAction and an
 * EventContextArgs from the raw node and args before calling it. Every converter holds the rule
 * set given to the constructor, so the wrapped handler always sees the same rule set.
 */
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Re-Implement default behavior for Functions InsertingTreeNodeAction.
	/// </summary>
	public class InsertingTreeNodeActionGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Used as parameter in EventDelegate.
		/// </summary>
		public delegate void EventDelegate(InsertingTreeNodeAction insertingTreeNodeAction, EventContextArgs advancedDetails);

		/// <summary>
		/// Used as parameter in EventWithParametersDelegate.
		/// </summary>
		public delegate void EventWithParametersDelegate(InsertingTreeNodeAction insertingTreeNodeAction, string[] parameters, EventContextArgs advancedDetails);
	
		/// <summary>
		/// Fires just before Change.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			// Each add builds a new converter that captures the rule set and the caller's handler,
			// and subscribes its Perform to the Kind's BeforeChange event.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			// Removal builds a fresh converter around the same handler and unsubscribes that
			// delegate from the same Kind event.
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires just before Delete.
		/// </summary>
		public event EventDelegate BeforeDelete
		{
			// Delete uses the same Kind object and before-delegate type as Change; only the Kind
			// event differs.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires just before UpdateParentNode.
		/// </summary>
		public event EventDelegate BeforeUpdateParentNode
		{
			// Parent-node updates come from the ParentNode Property, not the Kind, so the
			// structure member is cast to Property and its BeforeChange event is used.
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingTreeNodeAction__ParentNode).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingTreeNodeAction__ParentNode).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires just before UpdateKeyValue.
		/// </summary>
		public event EventDelegate BeforeUpdateKeyValue
		{
			// Same pattern as the parent-node event, but on the KeyValue Property.
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingTreeNodeAction__KeyValue).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingTreeNodeAction__KeyValue).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires after Change.
		/// </summary>
		public event EventDelegate AfterChange
		{
			// After events on the Kind need AfterNodeActionDelegate; the same Perform method fits
			// it.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires after Insert.
		/// </summary>
		public event EventDelegate AfterInsert
		{
			// Kind-level AfterInsert.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires after Delete.
		/// </summary>
		public event EventDelegate AfterDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires after UpdateParentNode.
		/// </summary>
		public event EventDelegate AfterUpdateParentNode
		{
			// The after-update event for a property is the Property's OnChange event, not one
			// named AfterChange.
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingTreeNodeAction__ParentNode).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingTreeNodeAction__ParentNode).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires after UpdateKeyValue.
		/// </summary>
		public event EventDelegate AfterUpdateKeyValue
		{
			// As with the parent node, the after-update for KeyValue is bound to the Property's
			// OnChange.
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingTreeNodeAction__KeyValue).OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingTreeNodeAction__KeyValue).OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
	
		/// <summary>
		/// Fires just after Change.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			// Just-after events need JustAfterNodeActionDelegate; Perform is reused unchanged.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires just after Insert.
		/// </summary>
		public event EventDelegate JustAfterInsert
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires just after Delete.
		/// </summary>
		public event EventDelegate JustAfterDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.InsertingTreeNodeAction).JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires just after UpdateParentNode.
		/// </summary>
		public event EventDelegate JustAfterUpdateParentNode
		{
			// The property's JustAfterChange event backs the just-after parent-node update.
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingTreeNodeAction__ParentNode).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingTreeNodeAction__ParentNode).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires just after UpdateKeyValue.
		/// </summary>
		public event EventDelegate JustAfterUpdateKeyValue
		{
			// The KeyValue counterpart of the just-after parent-node update.
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingTreeNodeAction__KeyValue).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.InsertingTreeNodeAction__KeyValue).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public InsertingTreeNodeActionGlobal(TypedRuleSet typedRuleSet) // Do not delete unless package does not change definition of Global for this package.
		{
			// Every accessor above reads Structure from this rule set, so it must be set before
			// any handler is added or removed.
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Shared by all accessors and passed into every converter they build.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Pairs a typed handler with the rule set so that Perform can be handed to the node-set
		/// events in place of the handler.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;

			/// <summary>
			/// Only stores both values; nothing is checked for null here.
			/// </summary>
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Shared by the before, after and just-after subscriptions, so its parameter list has
			/// to fit all three node-set delegate types.
			/// </summary>
			public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				// The node is cast to OnlyNode, so a node of any other type throws an invalid cast
				// before the handler runs. The typed action and the context args are created fresh
				// on each call.
				function(InsertingTreeNodeAction.New(typedRuleSet, (OnlyNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Built like _EventConvertor, but for handlers that also take the string parameters
		/// carried by the event args.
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
			public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				// Passes args.Parameters through to the handler unchanged, between the typed
				// action and the context args.
				function(InsertingTreeNodeAction.New(typedRuleSet, (OnlyNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

	}
}
