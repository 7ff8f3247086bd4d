/*
 * Exposes the node-set events for OptionalOnlyKind nodes as events whose handlers receive typed
 * OptionalOnlyKind objects, built through _InterfaceManager.KindNew. Most events forward to the
 * same-named event on typedRuleSet.Structure.OptionalOnlyKind. The Before, After and JustAfter
 * UpdateNode…Description events hook two separate structure members instead,
 * OptionalOnlyKind__NodeInsertingDescription and OptionalOnlyKind__NodeDeletingDescription. Every
 * subscription wraps the caller's delegate in a struct that holds the shared rule set and converts
 * the raw node and args when the event is raised. The rule set from the constructor is the only
 * shared state.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{

public class OptionalOnlyKindGlobal : __TypedRuleSetGlobal
{

	/// <summary>
	/// Source of the Structure members that subscriptions attach to, and passed to each wrapper for
	/// conversion. It is set once and never checked for null.
	/// </summary>
	private TypedRuleSet typedRuleSet;

	public OptionalOnlyKindGlobal(TypedRuleSet typedRuleSet)
	{
		this.typedRuleSet = typedRuleSet;
	}


	/// <summary>
	/// Subscribers receive the typed kind and EventContextArgs that combine the raw args with this
	/// rule set.
	/// </summary>
	public delegate void EventDelegate(OptionalOnlyKind optionalOnlyKind, EventContextArgs advancedDetails);
	
	public delegate void EventWithParametersDelegate(OptionalOnlyKind optionalOnlyKind, string[] parameters, EventContextArgs advancedDetails);


	public event EventDelegate BeforeChange
	{
		add
		{
			// The wrapper's Perform is what the node set actually calls; it converts the node on
			// each raise.
			typedRuleSet.Structure.OptionalOnlyKind.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OptionalOnlyKind.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	/// <summary>
	/// Adapter that stores a typed handler and exposes Perform with the node-set event signature.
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

		public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
		{
			// The raw node is cast to TreeNode and passed to KindNew, and the result is cast to
			// OptionalOnlyKind. A node of another type, or a KindNew result of another type,
			// throws at raise time inside the node set's event dispatch.
			function.Invoke((OptionalOnlyKind)Norrizo.Ralvivia.TypedRuleSet._InterfaceManager.KindNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
		}
	}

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
			// Differs from the plain wrapper only in passing args.Parameters between the typed
			// node and the context args.
			function.Invoke((OptionalOnlyKind)Norrizo.Ralvivia.TypedRuleSet._InterfaceManager.KindNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
		}
	}

	public event EventDelegate BeforeDelete
	{
		add
		{
			typedRuleSet.Structure.OptionalOnlyKind.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OptionalOnlyKind.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate BeforeUpdateNodeInsertingDescription
	{
		add
		{
			// Hooks the BeforeChange event of the inserting-description member, not of
			// OptionalOnlyKind itself. Whatever node that member reports is converted through
			// KindNew, so it must be a TreeNode that KindNew accepts.
			typedRuleSet.Structure.OptionalOnlyKind__NodeInsertingDescription.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OptionalOnlyKind__NodeInsertingDescription.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate BeforeUpdateNodeDeletingDescription
	{
		add
		{
			// Same as the inserting case, but attached to the deleting-description member's
			// BeforeChange.
			typedRuleSet.Structure.OptionalOnlyKind__NodeDeletingDescription.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OptionalOnlyKind__NodeDeletingDescription.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate AfterChange
	{
		add
		{
			typedRuleSet.Structure.OptionalOnlyKind.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OptionalOnlyKind.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate AfterInsert
	{
		add
		{
			typedRuleSet.Structure.OptionalOnlyKind.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OptionalOnlyKind.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate AfterDelete
	{
		add
		{
			typedRuleSet.Structure.OptionalOnlyKind.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OptionalOnlyKind.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate AfterUpdateNodeInsertingDescription
	{
		add
		{
			// The "After" update events map to the member's OnChange. The plain After events map
			// to AfterChange, so the two families hook different node-set events.
			typedRuleSet.Structure.OptionalOnlyKind__NodeInsertingDescription.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OptionalOnlyKind__NodeInsertingDescription.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate AfterUpdateNodeDeletingDescription
	{
		add
		{
			// Deleting-description counterpart, also wired to OnChange rather than AfterChange.
			typedRuleSet.Structure.OptionalOnlyKind__NodeDeletingDescription.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OptionalOnlyKind__NodeDeletingDescription.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate JustAfterChange
	{
		add
		{
			// Subscribes only on the OptionalOnlyKind member; updates to the description members
			// are delivered through the separate UpdateNode…Description events, which hook other
			// members.
			typedRuleSet.Structure.OptionalOnlyKind.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OptionalOnlyKind.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate JustAfterInsert
	{
		add
		{
			typedRuleSet.Structure.OptionalOnlyKind.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OptionalOnlyKind.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate JustAfterDelete
	{
		add
		{
			typedRuleSet.Structure.OptionalOnlyKind.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OptionalOnlyKind.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate JustAfterUpdateNodeInsertingDescription
	{
		add
		{
			// JustAfter update events map to the description member's JustAfterChange, matching
			// the naming used for the plain events.
			typedRuleSet.Structure.OptionalOnlyKind__NodeInsertingDescription.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OptionalOnlyKind__NodeInsertingDescription.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

	public event EventDelegate JustAfterUpdateNodeDeletingDescription
	{
		add
		{
			// Deleting-description counterpart, attached to that member's JustAfterChange and
			// converted with the same wrapper.
			typedRuleSet.Structure.OptionalOnlyKind__NodeDeletingDescription.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
		}

		remove
		{
			typedRuleSet.Structure.OptionalOnlyKind__NodeDeletingDescription.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
		}
	}

}

}
