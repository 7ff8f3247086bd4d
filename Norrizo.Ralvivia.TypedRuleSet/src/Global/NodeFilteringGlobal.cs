namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

	
	/// <summary>
	/// Defines events related to the 'NodeFiltering', for use in a <see cref="TypedRuleSet">typed rule set</see>.
	/// </summary>
	public class NodeFilteringGlobal : __TypedRuleSetGlobal
	{
		
		/// <summary>
		/// Reaches Structure.NodeFiltering and Structure.NodeFiltering__Condition; every event
		/// below subscribes through this reference.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		
		/// <summary>
		/// Initializes an instance of the <see cref="NodeFilteringGlobal"/> class for a given <see cref="TypedRuleSet"/>.
		/// </summary>
		/// <param name="typedRuleSet">The <see cref="TypedRuleSet">typed rule set</see> with access to the events.</param>
		public NodeFilteringGlobal(TypedRuleSet typedRuleSet)
		{
			// Stored unchecked; a null rule set fails only at the first add or remove.
			this.typedRuleSet = typedRuleSet;
		}
		
		
		/// <summary>
		/// The method to call back after any <see cref="NodeFiltering">Node Filtering</see> has been updated, but before the change is applied:
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				// A new convertor is created per add, binding this rule set to the subscriber.
				typedRuleSet.Structure.NodeFiltering.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				// Builds a fresh convertor holding the same rule set and subscriber as the one
				// built when adding.
				typedRuleSet.Structure.NodeFiltering.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="NodeFiltering">Node Filtering</see> is deleted, but before the change is applied:
		/// </summary>
		public event EventDelegate BeforeDelete
		{
			add
			{
				typedRuleSet.Structure.NodeFiltering.BeforeDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeFiltering.BeforeDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="NodeFiltering">Node Filtering</see> has <see cref="NodeFiltering__NodeKind.Name">Name</see> updated, but before the change is applied:
		/// </summary>
		public event EventDelegate BeforeUpdateName
		{
			add
			{
				// Name is served by the key-change notifier of NodeFiltering itself, so a Name
				// update arrives as a key change, not through a separate Name notifier.
				typedRuleSet.Structure.NodeFiltering.BeforeKeyChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeFiltering.BeforeKeyChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="NodeFiltering">Node Filtering</see> has <see cref="NodeFiltering__Condition">Condition</see> updated, but before the change is applied:
		/// </summary>
		public event EventDelegate BeforeUpdateCondition
		{
			add
			{
				// Condition changes come from the separate NodeFiltering__Condition notifier;
				// BeforeChange subscribers on NodeFiltering do not receive them.
				typedRuleSet.Structure.NodeFiltering__Condition.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeFiltering__Condition.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back after any <see cref="NodeFiltering">Node Filtering</see> has been updated:
		/// </summary>
		public event EventDelegate AfterChange
		{
			add
			{
				typedRuleSet.Structure.NodeFiltering.AfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeFiltering.AfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="NodeFiltering">Node Filtering</see> is inserted:
		/// </summary>
		public event EventDelegate AfterInsert
		{
			add
			{
				typedRuleSet.Structure.NodeFiltering.AfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeFiltering.AfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="NodeFiltering">Node Filtering</see> is deleted:
		/// </summary>
		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.NodeFiltering.AfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeFiltering.AfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="NodeFiltering">Node Filtering</see> has <see cref="NodeFiltering__NodeKind.Name">Name</see> updated:
		/// </summary>
		public event EventDelegate AfterUpdateName
		{
			add
			{
				// After-update for Name maps to OnKeyChange; before and just-after use
				// BeforeKeyChange and JustAfterKeyChange.
				typedRuleSet.Structure.NodeFiltering.OnKeyChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeFiltering.OnKeyChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="NodeFiltering">Node Filtering</see> has <see cref="NodeFiltering__Condition">Condition</see> updated:
		/// </summary>
		public event EventDelegate AfterUpdateCondition
		{
			add
			{
				// The Condition notifier names its after-update event OnChange, not AfterChange.
				typedRuleSet.Structure.NodeFiltering__Condition.OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeFiltering__Condition.OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back just after any <see cref="NodeFiltering">Node Filtering</see> has been updated:
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add
			{
				typedRuleSet.Structure.NodeFiltering.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeFiltering.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back just after any <see cref="NodeFiltering">Node Filtering</see> has been inserted:
		/// </summary>
		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.NodeFiltering.JustAfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeFiltering.JustAfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back just after any <see cref="NodeFiltering">Node Filtering</see> has been deleted:
		/// </summary>
		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.NodeFiltering.JustAfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeFiltering.JustAfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back just after any <see cref="NodeFiltering">Node Filtering</see> has <see cref="NodeFiltering__NodeKind.Name">Name</see> updated:
		/// </summary>
		public event EventDelegate JustAfterUpdateName
		{
			add
			{
				// Completes the key-change trio with BeforeKeyChange and OnKeyChange; all three
				// report Name updates.
				typedRuleSet.Structure.NodeFiltering.JustAfterKeyChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeFiltering.JustAfterKeyChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back just after any <see cref="NodeFiltering">Node Filtering</see> has <see cref="NodeFiltering__Condition">Condition</see> updated:
		/// </summary>
		public event EventDelegate JustAfterUpdateCondition
		{
			add
			{
				// Just-after for Condition uses that notifier's JustAfterChange, matching its
				// BeforeChange and OnChange.
				typedRuleSet.Structure.NodeFiltering__Condition.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeFiltering__Condition.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// Defines a type of method that can respond to global events for <see cref="NodeFiltering">Node Filterings</see>.
		/// </summary>
		public delegate void EventDelegate(NodeFiltering nodeFiltering, EventContextArgs advancedDetails);
		

		/// <summary>
		/// One convertor serves the NodeFiltering, key-change and Condition notifiers, so each must
		/// pass the owning NodeFiltering node.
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
			/// Signature must match the raw notifier callback, taking the untyped node and
			/// NodeSetEventArgs.
			/// </summary>
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
			{
				// Cast to TreeNode: a Condition notifier passing any other node type throws
				// InvalidCastException before the subscriber runs.
				this.function(NodeFiltering.New(typedRuleSet, (WritableNodeSet.TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}


		/// <summary>
		/// Defines a type of method that can respond to global events for <see cref="NodeFiltering">Node Filterings</see> with parameters from scripts.
		/// </summary>
		public delegate void EventWithParametersDelegate(NodeFiltering nodeFiltering, string[] parameters, EventContextArgs advancedDetails);
		

		/// <summary>
		/// Variant that also forwards the script parameters carried by the raw arguments.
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

			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
			{
				// Same TreeNode cast as _EventConvertor; args.Parameters is handed on unchanged.
				this.function(NodeFiltering.New(typedRuleSet, (WritableNodeSet.TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
		
	}
	
}
