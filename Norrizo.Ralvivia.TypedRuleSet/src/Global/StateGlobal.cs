/*
 * Turns the untyped node-set events for the State kind and its properties into events whose
 * handlers receive a typed State and an EventContextArgs. Each event accessor reads
 * typedRuleSet.Structure and picks either the State kind node or one State__ property node. It
 * then adds or removes a delegate on that node's Before, After or JustAfter event. The delegate it
 * passes is the Perform method of a fresh _EventConvertor holding the rule set and the caller's
 * handler. When the node set raises the event, Perform wraps the raw node and arguments and calls
 * the handler, so the only state shared by all accessors is the rule set given to the constructor.
 */
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Keeps no handler list of its own: every event here has custom add and remove accessors, so
	/// the handlers are stored on the node-set objects and this class only translates between
	/// delegate types.
	/// </summary>
	public class StateGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Set once by the constructor and read by every accessor. Structure is read again on each
		/// add and remove, so a subscription attaches to whatever node Structure returns at that
		/// moment.
		/// </summary>
		TypedRuleSet typedRuleSet;
		
		/// <summary>
		/// Stores the rule set without a check. If it is null, the first add or remove on any event
		/// throws NullReferenceException when it reads Structure.
		/// </summary>
		public StateGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Subscribes on the State kind node itself, not on one of its properties. The cast to Kind
		/// throws InvalidCastException if Structure.State is some other node type, and this happens
		/// at subscription time.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate BeforeChange
		{
			// The caller's handler is not subscribed directly. Each add builds a new
			// _EventConvertor around it, and the kind node stores and later invokes the wrapper's
			// Perform, converted to BeforeNodeActionDelegate.
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).BeforeChange += new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			// Mirrors the add accessor step for step, using the same source node, the same
			// delegate type and -= in place of +=, with a newly built wrapper around the handler
			// that was passed in.
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).BeforeChange -= new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Same wiring as BeforeChange but on the kind's BeforeDelete event. The handler receives a
		/// State built from whatever node that event passes to Perform.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate BeforeDelete
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).BeforeDelete += new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).BeforeDelete -= new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// From here the Before events target property nodes. State__Version is cast to Property
		/// and its BeforeChange event is used, so the handler is tied to that one property node
		/// rather than to the kind.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate BeforeUpdateVersion
		{
			// Property nodes take the same BeforeNodeActionDelegate type as the kind, so one
			// Perform method serves both sources without a separate adapter.
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__Version).BeforeChange += new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__Version).BeforeChange -= new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Each BeforeUpdate event maps to exactly one Structure property. The part of the event
		/// name after BeforeUpdate matches the suffix after State__, here ReverseVersion.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate BeforeUpdateReverseVersion
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseVersion).BeforeChange += new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseVersion).BeforeChange -= new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Same pattern with State__DeleteCascade as the source node. Nothing is shared between
		/// different property subscriptions except the rule set.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate BeforeUpdateDeleteCascade
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__DeleteCascade).BeforeChange += new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__DeleteCascade).BeforeChange -= new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Wires the OneToOne property's BeforeChange. The Property cast is repeated in both
		/// accessors, so add and remove resolve the node independently.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate BeforeUpdateOneToOne
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__OneToOne).BeforeChange += new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__OneToOne).BeforeChange -= new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Wires the ConstrainedByInheritance property's BeforeChange through a new wrapper per
		/// subscription.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate BeforeUpdateConstrainedByInheritance
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ConstrainedByInheritance).BeforeChange += new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ConstrainedByInheritance).BeforeChange -= new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Same pattern for State__ReverseName.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate BeforeUpdateReverseName
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseName).BeforeChange += new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseName).BeforeChange -= new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Same pattern for State__ReverseGroupingNodeLabel. The event name keeps the property
		/// suffix exactly, so a search for one finds the other.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate BeforeUpdateReverseGroupingNodeLabel
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseGroupingNodeLabel).BeforeChange += new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseGroupingNodeLabel).BeforeChange -= new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Last of the property Before events. As with the others, a State__StateParentKind that is
		/// not a Property makes add or remove throw immediately, not later when the node event
		/// fires.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate BeforeUpdateStateParentKind
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__StateParentKind).BeforeChange += new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__StateParentKind).BeforeChange -= new global::Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// After events on the kind use AfterNodeActionDelegate. Perform converts to this type as
		/// well because its (Node, NodeSetEventArgs) parameters and void return fit all three
		/// node-action delegate types this class uses.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate AfterChange
		{
			// A new wrapper is built for each add, so attaching the same handler twice gives two
			// separate entries on the kind's AfterChange, each calling the handler once.
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).AfterChange += new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).AfterChange -= new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Handlers get a State wrapping the node that the kind's AfterInsert event passes. It is
		/// built by State.New with the same rule set this object was created with.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate AfterInsert
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).AfterInsert += new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).AfterInsert -= new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Same After wiring on the kind's AfterDelete event.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate AfterDelete
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).AfterDelete += new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).AfterDelete -= new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// For properties, the After stage binds to OnChange, not to a member named AfterChange.
		/// Adding a new property event needs BeforeChange for Before, OnChange for After and
		/// JustAfterChange for JustAfter.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate AfterUpdateVersion
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__Version).OnChange += new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__Version).OnChange -= new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Binds State__ReverseVersion's OnChange, matching BeforeUpdateReverseVersion on the same
		/// node.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate AfterUpdateReverseVersion
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseVersion).OnChange += new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseVersion).OnChange -= new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Binds State__DeleteCascade's OnChange.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate AfterUpdateDeleteCascade
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__DeleteCascade).OnChange += new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__DeleteCascade).OnChange -= new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Binds State__OneToOne's OnChange.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate AfterUpdateOneToOne
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__OneToOne).OnChange += new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__OneToOne).OnChange -= new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Binds State__ConstrainedByInheritance's OnChange.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate AfterUpdateConstrainedByInheritance
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ConstrainedByInheritance).OnChange += new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ConstrainedByInheritance).OnChange -= new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Binds State__ReverseName's OnChange.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate AfterUpdateReverseName
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseName).OnChange += new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseName).OnChange -= new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Binds State__ReverseGroupingNodeLabel's OnChange.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate AfterUpdateReverseGroupingNodeLabel
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseGroupingNodeLabel).OnChange += new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseGroupingNodeLabel).OnChange -= new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Binds State__StateParentKind's OnChange, the last property in the After group. The order
		/// of properties is the same in all three groups.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate AfterUpdateStateParentKind
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__StateParentKind).OnChange += new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__StateParentKind).OnChange -= new global::Norrizo.Ralvivia.WritableNodeSet.AfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// The JustAfter stage on the kind uses JustAfterNodeActionDelegate. Typed handlers have
		/// the same EventDelegate signature at every stage, so one method can be attached to
		/// Before, After and JustAfter alike.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate JustAfterChange
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).JustAfterChange += new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).JustAfterChange -= new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Kind-level JustAfterInsert, wired like AfterInsert but with the JustAfter delegate type.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate JustAfterInsert
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).JustAfterInsert += new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).JustAfterInsert -= new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Kind-level JustAfterDelete. Like every accessor here, it reads Structure.State again,
		/// not a cached node.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate JustAfterDelete
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).JustAfterDelete += new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.State).JustAfterDelete -= new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Property JustAfter events bind to JustAfterChange, the same member name the kind uses
		/// for this stage.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate JustAfterUpdateVersion
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__Version).JustAfterChange += new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__Version).JustAfterChange -= new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Binds State__ReverseVersion's JustAfterChange.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate JustAfterUpdateReverseVersion
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseVersion).JustAfterChange += new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseVersion).JustAfterChange -= new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Binds State__DeleteCascade's JustAfterChange.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate JustAfterUpdateDeleteCascade
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__DeleteCascade).JustAfterChange += new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__DeleteCascade).JustAfterChange -= new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Binds State__OneToOne's JustAfterChange.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate JustAfterUpdateOneToOne
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__OneToOne).JustAfterChange += new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__OneToOne).JustAfterChange -= new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Binds State__ConstrainedByInheritance's JustAfterChange.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate JustAfterUpdateConstrainedByInheritance
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ConstrainedByInheritance).JustAfterChange += new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ConstrainedByInheritance).JustAfterChange -= new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Binds State__ReverseName's JustAfterChange.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate JustAfterUpdateReverseName
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseName).JustAfterChange += new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseName).JustAfterChange -= new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Binds State__ReverseGroupingNodeLabel's JustAfterChange.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate JustAfterUpdateReverseGroupingNodeLabel
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseGroupingNodeLabel).JustAfterChange += new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__ReverseGroupingNodeLabel).JustAfterChange -= new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// Last accessor pair. A property added to State needs one event here plus matching
		/// BeforeUpdate and AfterUpdate entries to be covered at all three stages.
		/// </summary>
		public event global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate JustAfterUpdateStateParentKind
		{
			add			{((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__StateParentKind).JustAfterChange += new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
			remove { ((global::Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.State__StateParentKind).JustAfterChange -= new global::Norrizo.Ralvivia.WritableNodeSet.JustAfterNodeActionDelegate(new global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal._EventConvertor(typedRuleSet, value).Perform);}
		}
		
		/// <summary>
		/// A value type that pairs the rule set with a typed handler. Because Perform is an
		/// instance method on a struct, creating a delegate from it boxes a copy. The node event's
		/// invocation list then keeps that boxed copy, and with it the handler and rule set,
		/// reachable.
		/// </summary>
		struct _EventConvertor
		{
			/// <summary>
			/// Rule set passed on to State.New and EventContextArgs on every call, so handlers
			/// always see the rule set this StateGlobal was built with.
			/// </summary>
			TypedRuleSet typedRuleSet;
			/// <summary>
			/// The caller's handler. It is invoked as is, with no null check, so a null handler
			/// fails only when the node event fires.
			/// </summary>
			global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate function;
			
			/// <summary>
			/// Only copies both arguments. Neither is checked here.
			/// </summary>
			public _EventConvertor(TypedRuleSet typedRuleSet, global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// Called by the node set with the raw node and event arguments. It returns nothing, so
			/// anything the handler wants to report must go through the EventContextArgs or the
			/// State it receives.
			/// </summary>
			public void Perform(global::Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, global::Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				// The node is cast to TreeNode, so a node of another type throws
				// InvalidCastException before the handler runs, while a null node passes the cast
				// as null into State.New. A new EventContextArgs combining the raw args and the
				// rule set is created for each call.
				function(global::Norrizo.Ralvivia.TypedRuleSet.State.New(typedRuleSet, (global::Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new global::Norrizo.Ralvivia.TypedRuleSet.EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Same adapter shape for handlers that also take the string array carried by the event
		/// arguments. Its Perform has the same parameter list, so it would convert to the same
		/// node-action delegate types.
		/// </summary>
		struct _EventWithParametersConvertor
		{
			/// <summary>
			/// Rule set used, as in _EventConvertor, for both State.New and EventContextArgs.
			/// </summary>
			TypedRuleSet typedRuleSet;
			/// <summary>
			/// The handler that receives the parameter array in addition to the State and context.
			/// </summary>
			global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventWithParametersDelegate function;
			
			/// <summary>
			/// Copies both values without checks, like the constructor of _EventConvertor.
			/// </summary>
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, global::Norrizo.Ralvivia.TypedRuleSet.Global.StateGlobal.EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// Same flow as _EventConvertor.Perform, with one extra argument read from args before
			/// the handler is invoked.
			/// </summary>
			public void Perform(global::Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, global::Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
			{
				// Whatever args.Parameters returns, null or empty included, goes to the handler as
				// is. A null args throws NullReferenceException here before the handler is called.
				function(global::Norrizo.Ralvivia.TypedRuleSet.State.New(typedRuleSet, (global::Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new global::Norrizo.Ralvivia.TypedRuleSet.EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Handler shape for every event in this class: the typed State built from the node, plus
		/// the wrapped node-set arguments and rule set.
		/// </summary>
		public delegate void EventDelegate		(global::Norrizo.Ralvivia.TypedRuleSet.State state, global::Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails);
		/// <summary>
		/// Variant of EventDelegate that also takes the string parameters. Only
		/// _EventWithParametersConvertor builds calls to it.
		/// </summary>
		public delegate void EventWithParametersDelegate(global::Norrizo.Ralvivia.TypedRuleSet.State state, string[] parameters, global::Norrizo.Ralvivia.TypedRuleSet.EventContextArgs advancedDetails);
		
	}
}
