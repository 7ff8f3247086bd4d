/*
 * Publishes the node events of the rule set's IpFiltering kind, key-change events included, with
 * handlers that receive a typed IpFiltering. Change, insert and delete events go through a cast of
 * typedRuleSet.Structure.IpFiltering to WritableNodeSet.Kind. The three key events are hooked on
 * that Structure member directly. Every accessor wraps the caller's handler in a new
 * _EventConvertor, whose Perform turns the raw node into an IpFiltering and the arguments into an
 * EventContextArgs. The rule set from the constructor is the only state the accessors and
 * convertors share.
 */
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Re-Implement default behavior for Functions IpFiltering.
	/// </summary>
	public class IpFilteringGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Used as parameter in EventDelegate.
		/// </summary>
		public delegate void EventDelegate(IpFiltering ipFiltering, EventContextArgs advancedDetails);

		/// <summary>
		/// Used as parameter in EventWithParametersDelegate.
		/// </summary>
		public delegate void EventWithParametersDelegate(IpFiltering ipFiltering, string[] parameters, EventContextArgs advancedDetails);
	
		/// <summary>
		/// Fires just before Change.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			// The Structure lookup runs on each add. If the rule set or its IpFiltering member is
			// null, the += throws a NullReferenceException.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires just before Delete.
		/// </summary>
		public event EventDelegate BeforeDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires just before UpdateKey.
		/// </summary>
		public event EventDelegate BeforeUpdateCode
		{
			// BeforeUpdateCode is wired to BeforeKeyChange on the Structure member itself, without
			// the WritableNodeSet.Kind cast. It therefore binds to the BeforeKeyChange that the
			// member's own type declares.
			add { typedRuleSet.Structure.IpFiltering.BeforeKeyChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.IpFiltering.BeforeKeyChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires after Change.
		/// </summary>
		public event EventDelegate AfterChange
		{
			// After events take AfterNodeActionDelegate. Perform matches its signature as well as
			// the Before and JustAfter delegate types.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires after Insert.
		/// </summary>
		public event EventDelegate AfterInsert
		{
			// Insert has only After and JustAfter stages here, while Change, Delete and the key
			// events also have a Before stage.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires after Delete.
		/// </summary>
		public event EventDelegate AfterDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires after UpdateKey.
		/// </summary>
		public event EventDelegate AfterUpdateCode
		{
			// AfterUpdateCode maps to OnKeyChange, so the public name and the hooked event name
			// differ. Both must be kept in step when either is renamed.
			add { typedRuleSet.Structure.IpFiltering.OnKeyChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.IpFiltering.OnKeyChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
	
		/// <summary>
		/// Fires just after Change.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			// JustAfter events use JustAfterNodeActionDelegate with the same convertor Perform.
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires just after Insert.
		/// </summary>
		public event EventDelegate JustAfterInsert
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires just after Delete.
		/// </summary>
		public event EventDelegate JustAfterDelete
		{
			add { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { ((WritableNodeSet.Kind)typedRuleSet.Structure.IpFiltering).JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Fires just after UpdateKey.
		/// </summary>
		public event EventDelegate JustAfterUpdateCode
		{
			// JustAfterUpdateCode hooks JustAfterKeyChange. It completes the BeforeKeyChange,
			// OnKeyChange and JustAfterKeyChange set, and none of the three uses the Kind cast.
			add { typedRuleSet.Structure.IpFiltering.JustAfterKeyChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.IpFiltering.JustAfterKeyChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public IpFilteringGlobal(TypedRuleSet typedRuleSet) // Do not delete unless package does not change definition of Global for this package.
		{
			// Kept for the life of the object. Accessors read Structure through it on every add
			// and remove rather than holding Structure itself.
			this.typedRuleSet = typedRuleSet;
		}

		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Pairs the rule set with one handler. Turning its Perform into a delegate boxes a copy of
		/// the struct, which becomes the delegate target.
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
			public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				// IpFiltering.New gets the node cast to TreeNode. A node of any other type makes
				// the cast throw InvalidCastException before the handler runs.
				function(IpFiltering.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Does the same bridging for handlers that also take the event's string parameters.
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
				// args.Parameters is forwarded untouched, so an empty or null array reaches the
				// handler as it is.
				function(IpFiltering.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

	}
}
