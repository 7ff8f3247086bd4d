namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

	
	/// <summary>
	/// Defines events related to the 'NodeGetter', for use in a <see cref="TypedRuleSet">typed rule set</see>.
	/// </summary>
	public class NodeGetterGlobal : __TypedRuleSetGlobal
	{
		
		/// <summary>
		/// Reaches both Structure.NodeGetter and Structure.NodeGetter__ReturnedKind; both sets of
		/// events go through this one reference.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		
		/// <summary>
		/// Initializes an instance of the <see cref="NodeGetterGlobal"/> class for a given <see cref="TypedRuleSet"/>.
		/// </summary>
		/// <param name="typedRuleSet">The <see cref="TypedRuleSet">typed rule set</see> with access to the events.</param>
		public NodeGetterGlobal(TypedRuleSet typedRuleSet)
		{
			// Stored unchecked; a null rule set fails only at the first add or remove.
			this.typedRuleSet = typedRuleSet;
		}
		
		
		/// <summary>
		/// The method to call back after any <see cref="NodeGetter">Node Getter</see> has been updated, but before the change is applied:
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				// A new convertor is created per add, binding this rule set to the subscriber
				// before it enters the notifier.
				typedRuleSet.Structure.NodeGetter.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				// Builds a fresh convertor holding the same rule set and subscriber as the one
				// built when adding.
				typedRuleSet.Structure.NodeGetter.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="NodeGetter">Node Getter</see> is deleted, but before the change is applied:
		/// </summary>
		public event EventDelegate BeforeDelete
		{
			add
			{
				typedRuleSet.Structure.NodeGetter.BeforeDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeGetter.BeforeDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back after any <see cref="NodeGetter">Node Getter</see> has been updated:
		/// </summary>
		public event EventDelegate AfterChange
		{
			add
			{
				typedRuleSet.Structure.NodeGetter.AfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeGetter.AfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="NodeGetter">Node Getter</see> is inserted:
		/// </summary>
		public event EventDelegate AfterInsert
		{
			add
			{
				typedRuleSet.Structure.NodeGetter.AfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeGetter.AfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="NodeGetter">Node Getter</see> is deleted:
		/// </summary>
		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.NodeGetter.AfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeGetter.AfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="NodeGetter">Node Getter</see> has <see cref="NodeGetter__ReturnedKind">Returned Kind</see> updated, but before the change is applied:
		/// </summary>
		public event EventDelegate BeforeUpdateReturnedKind
		{
			add
			{
				// Returned Kind changes come from their own notifier, NodeGetter__ReturnedKind,
				// not from NodeGetter; subscribers to BeforeChange do not receive these.
				typedRuleSet.Structure.NodeGetter__ReturnedKind.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeGetter__ReturnedKind.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back when any <see cref="NodeGetter">Node Getter</see> has <see cref="NodeGetter__ReturnedKind">Returned Kind</see> updated:
		/// </summary>
		public event EventDelegate AfterUpdateReturnedKind
		{
			add
			{
				// The after-update event of the Returned Kind notifier is named OnChange, not
				// AfterChange; keep this pairing when adding similar members.
				typedRuleSet.Structure.NodeGetter__ReturnedKind.OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeGetter__ReturnedKind.OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back just after any <see cref="NodeGetter">Node Getter</see> has been updated:
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add
			{
				typedRuleSet.Structure.NodeGetter.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeGetter.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back just after any <see cref="NodeGetter">Node Getter</see> has been inserted:
		/// </summary>
		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.NodeGetter.JustAfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeGetter.JustAfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back just after any <see cref="NodeGetter">Node Getter</see> has been deleted:
		/// </summary>
		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.NodeGetter.JustAfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeGetter.JustAfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// The method to call back just after any <see cref="NodeGetter">Node Getter</see> has <see cref="NodeGetter__ReturnedKind">Returned Kind</see> updated:
		/// </summary>
		public event EventDelegate JustAfterUpdateReturnedKind
		{
			add
			{
				// Just-after for Returned Kind uses that notifier's JustAfterChange, matching the
				// before and after events above.
				typedRuleSet.Structure.NodeGetter__ReturnedKind.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				typedRuleSet.Structure.NodeGetter__ReturnedKind.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}

		
		/// <summary>
		/// Defines a type of method that can respond to global events for <see cref="NodeGetter">Node Getters</see>.
		/// </summary>
		public delegate void EventDelegate(NodeGetter nodeGetter, EventContextArgs advancedDetails);
		

		/// <summary>
		/// Adapts a raw callback into a typed NodeGetter plus EventContextArgs; the same convertor
		/// serves both NodeGetter and Returned Kind notifiers.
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
				// The node is cast to TreeNode, so the Returned Kind notifier must also pass the
				// owning tree node; any other node type throws InvalidCastException.
				this.function(NodeGetter.New(typedRuleSet, (WritableNodeSet.TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}


		/// <summary>
		/// Defines a type of method that can respond to global events for <see cref="NodeGetter">Node Getters</see> with parameters from scripts.
		/// </summary>
		public delegate void EventWithParametersDelegate(NodeGetter nodeGetter, string[] parameters, EventContextArgs advancedDetails);
		

		/// <summary>
		/// Variant that also forwards the script parameters from the raw arguments.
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
				// Same TreeNode cast as _EventConvertor; args.Parameters is passed on as it
				// stands.
				this.function(NodeGetter.New(typedRuleSet, (WritableNodeSet.TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
		
	}
	
}
