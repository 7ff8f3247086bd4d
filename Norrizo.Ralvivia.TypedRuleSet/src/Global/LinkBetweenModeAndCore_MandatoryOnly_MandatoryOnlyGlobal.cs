/*
 * Exposes the node-set events for LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly links as
 * typed events. Each event's add and remove accessors forward to the event of the same kind on
 * typedRuleSet.Structure. On the way, the caller's handler is wrapped in a small convertor struct
 * whose Perform method has the untyped node-set signature. When the node set raises the event,
 * Perform wraps the raw node as a typed link object and the raw arguments as EventContextArgs,
 * then calls the handler. Every subscription made by this object uses the one rule set given to
 * the constructor.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnlyGlobal:__TypedRuleSetGlobal
	{
	#region Declarations
		/// <summary>
		/// Handler shape seen by subscribers. It receives the typed link built from the changed
		/// node, plus context arguments that also carry the rule set.
		/// </summary>
		public delegate void EventDelegate(Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly linkBetweenModeAndCore_MandatoryOnly_MandatoryOnly, EventContextArgs advancedDetails);
		/// <summary>
		/// Same as EventDelegate, except that the string parameters from the node-set event
		/// arguments are passed before the context.
		/// </summary>
		public delegate void EventWithParametersDelegate(Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly linkBetweenModeAndCore_MandatoryOnly_MandatoryOnly, string[] parameters, EventContextArgs advancedDetails);
	#endregion
		
		/// <summary>
		/// Set once in the constructor. Every accessor reads its Structure when a handler is added
		/// or removed, so it must be non-null by then.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		public LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnlyGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

	#region Events On Node Manipulations
		/// <summary>
		/// Each add builds a fresh convertor around the handler and subscribes its Perform. Before
		/// events bind Perform as BeforeNodeActionDelegate, After events as
		/// AfterNodeActionDelegate, and JustAfter events as JustAfterNodeActionDelegate, since
		/// Perform's (Node, NodeSetEventArgs) signature fits each of them.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// The JustAfter events map one to one onto the node set's JustAfter events of the same
		/// name. When they fire relative to the After events is decided by the node set.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove {typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Holds the rule set and the subscriber's handler, so that a method with the node-set
		/// signature can call the typed handler later.
		/// </summary>
		struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The cast to LinkNode throws InvalidCastException if the raised node is of
				// another type. A new typed link and a new EventContextArgs are created on every
				// raise.
				function(LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.New(typedRuleSet, (LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		/// <summary>
		/// Like _EventConvertor, but for handlers of type EventWithParametersDelegate.
		/// </summary>
		struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// args.Parameters is passed through unchanged, so the handler gets whatever array
				// the node set supplied, including null.
				function(LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.New(typedRuleSet, (LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	#endregion
	}
}
