/*
 * Turns the untyped node-set events of a typed rule set into typed events for three kinds of
 * record, through MonoParentKindGlobal, LinkGuiVertexGlobal and IpGlobal. Each class keeps the
 * rule set it was built with, and every add or remove accessor reaches into that rule set's
 * Structure for the matching node collection or field collection and attaches or detaches a
 * handler there. The handler is the Perform method of a small struct that holds the rule set and
 * the caller's delegate. When the node set raises the event, Perform casts the node to TreeNode,
 * wraps it in the typed record, wraps the raw arguments in EventContextArgs and then calls the
 * delegate. These classes declare no state beyond the rule set reference, so the subscriptions
 * themselves live on the Structure objects.
 */
using Norrizo.Ralvivia.WritableNodeSet;
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Typed events for MonoParentKind nodes: eight whole-node events on Structure.MonoParentKind,
	/// plus three events for the ParentKind field that come from the separate
	/// Structure.MonoParentKind__ParentKind collection.
	/// </summary>
	public class MonoParentKindGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Handler shape: the node already wrapped as MonoParentKind, and the raw event arguments
		/// wrapped together with the owning rule set.
		/// </summary>
		public delegate void EventDelegate(MonoParentKind monoParentKind, EventContextArgs advancedDetails);

		/// <summary>
		/// Same as EventDelegate but also receives the string parameters carried on the raw
		/// NodeSetEventArgs, which _EventWithParametersConvertor passes on.
		/// </summary>
		public delegate void EventWithParametersDelegate(MonoParentKind monoParentKind, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Adapter from the untyped handler shape (Node, NodeSetEventArgs) to EventDelegate. It
		/// holds only the rule set and the target delegate; each accessor builds a new one, and the
		/// delegate made from its Perform method carries a boxed copy of it as its target.
		/// </summary>
		private struct _EventConvertor
		{
			public _EventConvertor(TypedRuleSet typedRuleSet, MonoParentKindGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The cast to TreeNode throws InvalidCastException if the event is raised with a
				// Node that is not a TreeNode. KindNew's result must be cast to MonoParentKind,
				// unlike the other two classes, which call the type's own static New. That cast
				// fails the same way if KindNew yields another kind. A new EventContextArgs is
				// built on every firing from the raw args and this rule set.
				function((MonoParentKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, this.typedRuleSet));
			}

			private TypedRuleSet typedRuleSet;

			private MonoParentKindGlobal.EventDelegate function;
		}

		/// <summary>
		/// Same adapter as _EventConvertor but for EventWithParametersDelegate.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, MonoParentKindGlobal.EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The only difference from _EventConvertor.Perform is that args.Parameters is
				// forwarded between the typed node and the context.
				function((MonoParentKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
			}

			private TypedRuleSet typedRuleSet;

			private MonoParentKindGlobal.EventWithParametersDelegate function;
		}

		/// <summary>
		/// Rule set whose Structure supplies the underlying event sources. It is read on every add
		/// and remove, so a null rule set makes each accessor throw NullReferenceException.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Stores the rule set only and subscribes nothing, so the Structure's events stay
		/// untouched until a handler is added.
		/// </summary>
		public MonoParentKindGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Forwards to the whole-node BeforeChange of Structure.MonoParentKind through a
		/// BeforeNodeActionDelegate built on a fresh _EventConvertor.
		/// </summary>
		public event MonoParentKindGlobal.EventDelegate BeforeChange
		{
			add
			{
				// The struct is boxed when its Perform becomes the delegate target, so the rule
				// set and callback are fixed at subscription time.
				this.typedRuleSet.Structure.MonoParentKind.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.MonoParentKind.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event MonoParentKindGlobal.EventDelegate BeforeDelete
		{
			add
			{
				this.typedRuleSet.Structure.MonoParentKind.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.MonoParentKind.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Fires before the ParentKind field changes. It subscribes to BeforeChange of
		/// Structure.MonoParentKind__ParentKind, not of Structure.MonoParentKind, yet the handler
		/// still gets a MonoParentKind built from the node that event passes.
		/// </summary>
		public event MonoParentKindGlobal.EventDelegate BeforeUpdateParentKind
		{
			add
			{
				this.typedRuleSet.Structure.MonoParentKind__ParentKind.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.MonoParentKind__ParentKind.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// After-stage events use AfterNodeActionDelegate. Perform fits it as well, since it has
		/// the same (Node, NodeSetEventArgs) shape that the before and just-after handler types
		/// accept.
		/// </summary>
		public event MonoParentKindGlobal.EventDelegate AfterChange
		{
			add
			{
				this.typedRuleSet.Structure.MonoParentKind.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.MonoParentKind.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event MonoParentKindGlobal.EventDelegate AfterInsert
		{
			add
			{
				this.typedRuleSet.Structure.MonoParentKind.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.MonoParentKind.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event MonoParentKindGlobal.EventDelegate AfterDelete
		{
			add
			{
				this.typedRuleSet.Structure.MonoParentKind.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.MonoParentKind.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// The after event for the ParentKind field is the field collection's OnChange, not an
		/// event named AfterChange. The three ParentKind events map to BeforeChange, OnChange and
		/// JustAfterChange of Structure.MonoParentKind__ParentKind.
		/// </summary>
		public event MonoParentKindGlobal.EventDelegate AfterUpdateParentKind
		{
			add
			{
				this.typedRuleSet.Structure.MonoParentKind__ParentKind.OnChange += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.MonoParentKind__ParentKind.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// JustAfter events use JustAfterNodeActionDelegate and a third set of events on the same
		/// collection. Which of the After and JustAfter stages fires first is not decided here.
		/// </summary>
		public event MonoParentKindGlobal.EventDelegate JustAfterChange
		{
			add
			{
				this.typedRuleSet.Structure.MonoParentKind.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.MonoParentKind.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event MonoParentKindGlobal.EventDelegate JustAfterInsert
		{
			add
			{
				this.typedRuleSet.Structure.MonoParentKind.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.MonoParentKind.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event MonoParentKindGlobal.EventDelegate JustAfterDelete
		{
			add
			{
				this.typedRuleSet.Structure.MonoParentKind.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.MonoParentKind.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// JustAfter counterpart for the ParentKind field, again routed through
		/// Structure.MonoParentKind__ParentKind rather than the whole-node collection.
		/// </summary>
		public event MonoParentKindGlobal.EventDelegate JustAfterUpdateParentKind
		{
			add
			{
				this.typedRuleSet.Structure.MonoParentKind__ParentKind.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.MonoParentKind__ParentKind.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}
	}
	/// <summary>
	/// Same pattern for LinkGuiVertex nodes on Structure.LinkGuiVertex. It declares only the eight
	/// whole-node events (BeforeChange, BeforeDelete, AfterChange, AfterInsert, AfterDelete and the
	/// three JustAfter ones), with no field-specific events.
	/// </summary>
	public class LinkGuiVertexGlobal : __TypedRuleSetGlobal
	{
		public delegate void EventDelegate(LinkGuiVertex linkGuiVertex, EventContextArgs advancedDetails);

		public delegate void EventWithParametersDelegate(LinkGuiVertex linkGuiVertex, string[] parameters, EventContextArgs advancedDetails);

		private struct _EventConvertor
		{
			public _EventConvertor(TypedRuleSet typedRuleSet, LinkGuiVertexGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// Wraps the node with LinkGuiVertex.New, so the result needs no cast. The TreeNode
				// cast still throws if the node is of another type.
				function(LinkGuiVertex.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, this.typedRuleSet));
			}

			private TypedRuleSet typedRuleSet;

			private LinkGuiVertexGlobal.EventDelegate function;
		}

		private struct _EventWithParametersConvertor
		{
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, LinkGuiVertexGlobal.EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(LinkGuiVertex.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
			}

			private TypedRuleSet typedRuleSet;

			private LinkGuiVertexGlobal.EventWithParametersDelegate function;
		}

		/// <summary>
		/// Same role as in MonoParentKindGlobal: read on each add and remove to reach
		/// Structure.LinkGuiVertex.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		public LinkGuiVertexGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Each accessor below mirrors the MonoParentKindGlobal accessor with the same name, with
		/// Structure.LinkGuiVertex as the source.
		/// </summary>
		public event LinkGuiVertexGlobal.EventDelegate BeforeChange
		{
			add
			{
				this.typedRuleSet.Structure.LinkGuiVertex.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.LinkGuiVertex.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event LinkGuiVertexGlobal.EventDelegate BeforeDelete
		{
			add
			{
				this.typedRuleSet.Structure.LinkGuiVertex.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.LinkGuiVertex.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event LinkGuiVertexGlobal.EventDelegate AfterChange
		{
			add
			{
				this.typedRuleSet.Structure.LinkGuiVertex.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.LinkGuiVertex.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event LinkGuiVertexGlobal.EventDelegate AfterInsert
		{
			add
			{
				this.typedRuleSet.Structure.LinkGuiVertex.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.LinkGuiVertex.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event LinkGuiVertexGlobal.EventDelegate AfterDelete
		{
			add
			{
				this.typedRuleSet.Structure.LinkGuiVertex.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.LinkGuiVertex.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event LinkGuiVertexGlobal.EventDelegate JustAfterChange
		{
			add
			{
				this.typedRuleSet.Structure.LinkGuiVertex.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.LinkGuiVertex.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event LinkGuiVertexGlobal.EventDelegate JustAfterInsert
		{
			add
			{
				this.typedRuleSet.Structure.LinkGuiVertex.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.LinkGuiVertex.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event LinkGuiVertexGlobal.EventDelegate JustAfterDelete
		{
			add
			{
				this.typedRuleSet.Structure.LinkGuiVertex.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.LinkGuiVertex.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}
	}
	/// <summary>
	/// Typed events for Ip nodes. Besides the eight whole-node events on Structure.Ip, it offers
	/// two field groups. Rank is served by the key-change events of Structure.Ip itself, and
	/// Authorized by the separate Structure.Ip__Authorized collection, giving fourteen events in
	/// all.
	/// </summary>
	public class IpGlobal : __TypedRuleSetGlobal
	{
		public delegate void EventDelegate(Ip ip, EventContextArgs advancedDetails);

		public delegate void EventWithParametersDelegate(Ip ip, string[] parameters, EventContextArgs advancedDetails);

		private struct _EventConvertor
		{
			public _EventConvertor(TypedRuleSet typedRuleSet, IpGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// Builds the typed Ip with Ip.New on every firing, then the context. Handlers get
				// the Ip as the first argument and reach the rule set only through
				// EventContextArgs.
				function(Ip.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, this.typedRuleSet));
			}

			private TypedRuleSet typedRuleSet;

			private IpGlobal.EventDelegate function;
		}

		private struct _EventWithParametersConvertor
		{
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, IpGlobal.EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// Forwards args.Parameters as the middle argument, matching
				// EventWithParametersDelegate.
				function(Ip.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, this.typedRuleSet));
			}

			private TypedRuleSet typedRuleSet;

			private IpGlobal.EventWithParametersDelegate function;
		}

		private TypedRuleSet typedRuleSet;

		public IpGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		public event IpGlobal.EventDelegate BeforeChange
		{
			add
			{
				this.typedRuleSet.Structure.Ip.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.Ip.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event IpGlobal.EventDelegate BeforeDelete
		{
			add
			{
				this.typedRuleSet.Structure.Ip.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.Ip.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Rank changes are taken from BeforeKeyChange on Structure.Ip rather than from a field
		/// collection, so this fires on whatever Structure.Ip reports as a key change.
		/// </summary>
		public event IpGlobal.EventDelegate BeforeUpdateRank
		{
			add
			{
				// The BeforeNodeActionDelegate is the same handler type the plain before events
				// use; only the event on Structure.Ip differs.
				this.typedRuleSet.Structure.Ip.BeforeKeyChange += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.Ip.BeforeKeyChange -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Authorized follows the same field-collection pattern as ParentKind above: BeforeChange,
		/// OnChange and JustAfterChange of Structure.Ip__Authorized.
		/// </summary>
		public event IpGlobal.EventDelegate BeforeUpdateAuthorized
		{
			add
			{
				this.typedRuleSet.Structure.Ip__Authorized.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.Ip__Authorized.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event IpGlobal.EventDelegate AfterChange
		{
			add
			{
				this.typedRuleSet.Structure.Ip.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.Ip.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event IpGlobal.EventDelegate AfterInsert
		{
			add
			{
				this.typedRuleSet.Structure.Ip.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.Ip.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event IpGlobal.EventDelegate AfterDelete
		{
			add
			{
				this.typedRuleSet.Structure.Ip.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.Ip.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// The after stage for Rank is OnKeyChange on Structure.Ip, parallel to the OnChange used
		/// for field collections.
		/// </summary>
		public event IpGlobal.EventDelegate AfterUpdateRank
		{
			add
			{
				this.typedRuleSet.Structure.Ip.OnKeyChange += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.Ip.OnKeyChange -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// The after stage for Authorized is OnChange of Structure.Ip__Authorized. The handler
		/// still receives the whole Ip wrapped from the node that collection reports.
		/// </summary>
		public event IpGlobal.EventDelegate AfterUpdateAuthorized
		{
			add
			{
				this.typedRuleSet.Structure.Ip__Authorized.OnChange += new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.Ip__Authorized.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event IpGlobal.EventDelegate JustAfterChange
		{
			add
			{
				this.typedRuleSet.Structure.Ip.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.Ip.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event IpGlobal.EventDelegate JustAfterInsert
		{
			add
			{
				this.typedRuleSet.Structure.Ip.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.Ip.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		public event IpGlobal.EventDelegate JustAfterDelete
		{
			add
			{
				this.typedRuleSet.Structure.Ip.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.Ip.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// The JustAfter stage for Rank uses JustAfterKeyChange on Structure.Ip, completing the
		/// three key-change events.
		/// </summary>
		public event IpGlobal.EventDelegate JustAfterUpdateRank
		{
			add
			{
				this.typedRuleSet.Structure.Ip.JustAfterKeyChange += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.Ip.JustAfterKeyChange -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// The JustAfter stage for Authorized, the last of the three Authorized events, subscribes
		/// on Structure.Ip__Authorized like its before and after partners.
		/// </summary>
		public event IpGlobal.EventDelegate JustAfterUpdateAuthorized
		{
			add
			{
				this.typedRuleSet.Structure.Ip__Authorized.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
			remove
			{
				this.typedRuleSet.Structure.Ip__Authorized.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(this.typedRuleSet, value).Perform);
			}
		}
	}
}
