namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Manages the global events of the class <see cref="Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritance_Tree"/>
	/// </summary>
	public class ApplyingOfInheritance_TreeGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// The rule set whose Structure supplies the node-set events and which is passed on to
		/// every typed wrapper built for a handler.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		public ApplyingOfInheritance_TreeGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		#region Before events
		/// <summary>
		/// Managed event before the change of a node of the class <see cref="Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritance_Tree"/>
		/// </summary>
		public event EventDelegate BeforeChange
		{
			// Each typed handler is wrapped in a new _EventConvertor, so the node-set event never
			// sees the caller's delegate directly. The handler only runs once the node set raises
			// BeforeChange.
			add
			{
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				// Unsubscribing builds a fresh converter around the same handler. Whether the
				// node-set event finds the matching subscription depends on how it compares the
				// two wrappers.
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Managed event before the deletion of a node of the class <see cref="Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritance_Tree"/>
		/// </summary>
		public event EventDelegate BeforeDelete
		{
			add
			{
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		#endregion

		#region After events
		/// <summary>
		/// Managed event after the change of a node of the class <see cref="Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritance_Tree"/>
		/// </summary>
		public event EventDelegate AfterChange
		{
			add
			{
				// The After, Before and JustAfter groups each need their own delegate type from
				// WritableNodeSet. The same converter's Perform is adapted to each, so its
				// signature must keep fitting all three.
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.AfterChange += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.AfterChange -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Managed event after the insert of a node of the class <see cref="Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritance_Tree"/>
		/// </summary>
		public event EventDelegate AfterInsert
		{
			add
			{
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.AfterInsert += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.AfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Managed event after the deletion of a node of the class <see cref="Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritance_Tree"/>
		/// </summary>
		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.AfterDelete += new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.AfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		#endregion

		#region JustAfter events
		/// <summary>
		/// Managed event just after the change of a node of the class <see cref="Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritance_Tree"/>
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add
			{
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.JustAfterChange += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.JustAfterChange -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Managed event just after the insert of a node of the class <see cref="Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritance_Tree"/>
		/// </summary>
		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.JustAfterInsert += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.JustAfterInsert -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Managed event just after the deletion of a node of the class <see cref="Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritance_Tree"/>
		/// </summary>
		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.JustAfterDelete += new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ApplyingOfInheritance_Tree.JustAfterDelete -= new Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		#endregion

		/// <summary>
		/// Adapts a node-set callback to the typed EventDelegate. It is a struct holding only the
		/// rule set and the handler, and it is copied into each delegate created from it.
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
			/// The cast to LinkNode throws InvalidCastException if the event passes any other kind
			/// of node. New also rejects a LinkNode that is not an ApplyingOfInheritance_Tree.
			/// </summary>
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				// The raw event args are wrapped together with the rule set, so handlers get
				// context tied to this typed layer.
				function(ApplyingOfInheritance_Tree.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Same adaptation as _EventConvertor, but it also forwards args.Parameters as the string
		/// array of EventWithParametersDelegate.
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

			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				function(ApplyingOfInheritance_Tree.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		#region Event Types
		/// <summary>
		/// Represents the methods that will handle an event in the class <see cref="Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritance_Tree"/>
		/// </summary>
		public delegate void EventDelegate(ApplyingOfInheritance_Tree applyingOfInheritance_Tree, EventContextArgs advancedDetails);

		/// <summary>
		/// Represents the methods that will handle an event in the class <see cref="Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritance_Tree"/>
		/// </summary>
		public delegate void EventWithParametersDelegate(ApplyingOfInheritance_Tree applyingOfInheritance_Tree, string[] parameters, EventContextArgs advancedDetails);
		#endregion
	}
}
