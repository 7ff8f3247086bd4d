/*
 * Turns the node-set change, insert and delete events of the CyclicalIncomingEvent kind into
 * events whose handlers receive a typed CyclicalIncomingEvent. Each accessor looks up
 * typedRuleSet.Structure.CyclicalIncomingEvent, casts it to the node-set Kind type, and adds or
 * removes the Perform method of a new _EventConvertor that wraps the caller's handler. When the
 * node set fires, Perform casts the node to TreeNode, builds the wrapper with
 * CyclicalIncomingEvent.New and passes a new EventContextArgs built around the raw arguments. The
 * only state is the rule set given to the constructor, which every accessor and convertor shares.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Typed event hub for CyclicalIncomingEvent nodes: Kind-level change, insert and delete events.
	/// </summary>
	public class CyclicalIncomingEventGlobal : __TypedRuleSetGlobal
	{
		
		public delegate void EventDelegate(CyclicalIncomingEvent cyclicalIncomingEvent, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(CyclicalIncomingEvent cyclicalIncomingEvent, String[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Every add and remove reads Structure.CyclicalIncomingEvent through this field again, and
		/// each convertor gets a copy of it. A null value passes the constructor and fails only at
		/// the first subscription.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public CyclicalIncomingEventGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// This is a value type, so making a delegate from Perform boxes a copy. Each subscription
		/// therefore holds its own boxed convertor, with the rule set and handler fixed at that
		/// moment.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private CyclicalIncomingEventGlobal.EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, CyclicalIncomingEventGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The cast to TreeNode fits the ModeTreeKind factory that KindGlobal uses for
				// CyclicalIncomingEvent. A node of another type throws InvalidCastException before
				// the handler runs, and EventContextArgs is made anew on every call.
				function( CyclicalIncomingEvent.New(typedRuleSet, (TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// The cast to WritableNodeSet.Kind runs on every add and remove. A Structure member of
		/// another type throws at subscription time, not when the event fires. Remove does not
		/// reuse the convertor that add made; it builds a new one from the same rule set and
		/// handler.
		/// </summary>
		public event CyclicalIncomingEventGlobal.EventDelegate BeforeChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event CyclicalIncomingEventGlobal.EventDelegate BeforeDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).BeforeDelete += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).BeforeDelete -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event CyclicalIncomingEventGlobal.EventDelegate AfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).AfterChange += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).AfterChange -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event CyclicalIncomingEventGlobal.EventDelegate AfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).AfterInsert += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).AfterInsert -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event CyclicalIncomingEventGlobal.EventDelegate AfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).AfterDelete += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).AfterDelete -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// JustAfter events take JustAfterNodeActionDelegate. One Perform method serves all three
		/// delegate types, because each one wraps a method that takes a Node and a
		/// NodeSetEventArgs.
		/// </summary>
		public event CyclicalIncomingEventGlobal.EventDelegate JustAfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event CyclicalIncomingEventGlobal.EventDelegate JustAfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).JustAfterInsert += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).JustAfterInsert -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event CyclicalIncomingEventGlobal.EventDelegate JustAfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).JustAfterDelete += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.CyclicalIncomingEvent).JustAfterDelete -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		
	}
}
