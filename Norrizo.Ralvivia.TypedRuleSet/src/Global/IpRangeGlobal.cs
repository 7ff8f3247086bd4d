/*
 * Turns the untyped node-set change notifications for IP range nodes into typed events that a rule
 * set can subscribe to. Each event's add and remove accessors wrap the caller's handler in a small
 * convertor struct. They attach its Perform method to an event on the IP range kind, or on the
 * property node for its First or Last value, read from typedRuleSet.Structure at that moment. When
 * the node set raises the event, Perform casts the updated node to TreeNode, wraps it with
 * IpRange.New and passes it on with an EventContextArgs built from the same rule set.
 */
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class IpRangeGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Rule set whose Structure supplies the kind and property nodes that events are attached
		/// to, and which every convertor passes into IpRange.New and EventContextArgs.
		/// </summary>
		TypedRuleSet typedRuleSet;

		/// <summary>
		/// Only stores the rule set; nothing is subscribed until a handler is added to one of the
		/// events.
		/// </summary>
		public IpRangeGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Handler shape for every event here: the typed range that changed plus the context
		/// wrapped around the raw node-set arguments.
		/// </summary>
		public delegate void EventDelegate(IpRange ipRange, EventContextArgs advancedDetails);
		/// <summary>
		/// Same as EventDelegate but also receives the string parameters carried by
		/// NodeSetEventArgs.
		/// </summary>
		public delegate void EventWithParametersDelegate(IpRange ipRange, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Pairs a typed handler with its rule set so that Perform matches the node set's (Node,
		/// NodeSetEventArgs) handler shape; turning Perform into a delegate boxes a copy of the
		/// struct, so each subscription carries its own pair.
		/// </summary>
		struct _EventConvertor {
			TypedRuleSet typedRuleSet; 
			EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Throws InvalidCastException if the node set reports a node that is not a TreeNode;
			/// otherwise the handler gets a new IpRange wrapper and a new EventContextArgs on each
			/// call.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(IpRange.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		/// <summary>
		/// Same conversion as _EventConvertor, for handlers that also take parameters.
		/// </summary>
		struct _EventWithParametersConvertor {
			TypedRuleSet typedRuleSet; 
			EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Forwards args.Parameters unchanged between the typed range and the context.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(IpRange.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Fires before any change to an IP range node, through the kind's BeforeChange event.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			// The kind is looked up from Structure on each add, so the handler is attached to
			// whatever node Structure.IpRange returns at that time; the cast requires that node to
			// be a WritableNodeSet.Kind.
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			// Detaches a delegate built from a new convertor that holds the same rule set and
			// handler as the one made on add.
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeDelete
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// Value-level events attach to the property node IpRange__First rather than to the kind,
		/// so they react only to changes of that value; BeforeUpdateLast does the same for
		/// IpRange__Last.
		/// </summary>
		public event EventDelegate BeforeUpdateFirst
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.IpRange__First).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.IpRange__First).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate BeforeUpdateLast
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.IpRange__Last).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.IpRange__Last).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterChange
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterInsert
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterDelete
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// The After stage for a single value maps to the property's OnChange event, whereas the
		/// kind-level After events use AfterChange, AfterInsert and AfterDelete.
		/// </summary>
		public event EventDelegate AfterUpdateFirst
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.IpRange__First).OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.IpRange__First).OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate AfterUpdateLast
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.IpRange__Last).OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.IpRange__Last).OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// JustAfter events map one-to-one onto the kind's node-set events of the same name.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterInsert
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterDelete
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.IpRange).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		/// <summary>
		/// For the First value the JustAfter stage comes from the property's JustAfterChange event.
		/// </summary>
		public event EventDelegate JustAfterUpdateFirst
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.IpRange__First).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.IpRange__First).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}

		public event EventDelegate JustAfterUpdateLast
		{
			add { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.IpRange__Last).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
			remove { ((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.IpRange__Last).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
		}
	}
}
