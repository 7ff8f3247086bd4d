namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

	
	/// <summary>
	/// Defines events related to the 'PlugInRoleKind', for use in a <see cref="TypedRuleSet">typed rule set</see>.
	/// </summary>
	public class PlugInRoleKindGlobal : __TypedRuleSetGlobal
	{
		
		/// <summary>
		/// Kept so every add and remove reaches the same Structure.PlugInRoleKind notifier; all
		/// events below depend on it.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		
		/// <summary>
		/// Initializes an instance of the <see cref="PlugInRoleKindGlobal"/> class for a given <see cref="TypedRuleSet"/>.
		/// </summary>
		/// <param name="typedRuleSet">The <see cref="TypedRuleSet">typed rule set</see> with access to the events.</param>
		public PlugInRoleKindGlobal(TypedRuleSet typedRuleSet)
		{
			// Stored unchecked; a null rule set shows up only at the first add or remove, as a
			// NullReferenceException.
			this.typedRuleSet = typedRuleSet;
		}
		
		
		/// <summary>
		/// The method to call back after any <see cref="PlugInRoleKind">Plug-In Role Kind</see> has been updated, but before the change is applied:
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				// Each add wraps the subscriber in a new convertor, so the notifier holds Perform
				// of that copy rather than the subscriber itself.
				typedRuleSet.Structure.PlugInRoleKind.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				// Builds a fresh convertor holding the same rule set and subscriber as the one
				// built when adding.
				typedRuleSet.Structure.PlugInRoleKind.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="PlugInRoleKind">Plug-In Role Kind</see> is deleted, but before the change is applied:
		/// </summary>
		public event EventDelegate BeforeDelete
		{
			add
			{
				typedRuleSet.Structure.PlugInRoleKind.BeforeDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.PlugInRoleKind.BeforeDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back after any <see cref="PlugInRoleKind">Plug-In Role Kind</see> has been updated:
		/// </summary>
		public event EventDelegate AfterChange
		{
			add
			{
				typedRuleSet.Structure.PlugInRoleKind.AfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.PlugInRoleKind.AfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="PlugInRoleKind">Plug-In Role Kind</see> is inserted:
		/// </summary>
		public event EventDelegate AfterInsert
		{
			add
			{
				// Insert is only offered after the fact; there is no before-insert event for this
				// kind.
				typedRuleSet.Structure.PlugInRoleKind.AfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.PlugInRoleKind.AfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="PlugInRoleKind">Plug-In Role Kind</see> is deleted:
		/// </summary>
		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.PlugInRoleKind.AfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.PlugInRoleKind.AfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back just after any <see cref="PlugInRoleKind">Plug-In Role Kind</see> has been updated:
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add
			{
				typedRuleSet.Structure.PlugInRoleKind.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.PlugInRoleKind.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back just after any <see cref="PlugInRoleKind">Plug-In Role Kind</see> has been inserted:
		/// </summary>
		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.PlugInRoleKind.JustAfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.PlugInRoleKind.JustAfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back just after any <see cref="PlugInRoleKind">Plug-In Role Kind</see> has been deleted:
		/// </summary>
		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.PlugInRoleKind.JustAfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.PlugInRoleKind.JustAfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// Defines a type of method that can respond to global events for <see cref="PlugInRoleKind">Plug-In Role Kinds</see>.
		/// </summary>
		public delegate void EventDelegate(PlugInRoleKind plugInRoleKind, EventContextArgs advancedDetails);
		

		/// <summary>
		/// Adapts a raw notifier callback to EventDelegate by turning the node into a typed
		/// PlugInRoleKind and the raw arguments into EventContextArgs.
		/// </summary>
		private struct _EventConvertor
		{
			/// <summary>
			/// Passed to both PlugInRoleKind.New and EventContextArgs, so the typed object and the
			/// context come from one rule set.
			/// </summary>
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
				// The node is cast to LinkNode, not TreeNode as for the other kinds; any other
				// node type throws InvalidCastException before the subscriber runs.
				this.function(PlugInRoleKind.New(typedRuleSet, (WritableNodeSet.LinkNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}


		/// <summary>
		/// Defines a type of method that can respond to global events for <see cref="PlugInRoleKind">Plug-In Role Kinds</see> with parameters from scripts.
		/// </summary>
		public delegate void EventWithParametersDelegate(PlugInRoleKind plugInRoleKind, string[] parameters, EventContextArgs advancedDetails);
		

		/// <summary>
		/// Same adaptation as _EventConvertor, but also passes the script parameters carried by the
		/// raw arguments.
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
				// args.Parameters is handed on as it stands, so the subscriber sees exactly what
				// the raw arguments hold.
				this.function(PlugInRoleKind.New(typedRuleSet, (WritableNodeSet.LinkNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
		
	}
	
}
