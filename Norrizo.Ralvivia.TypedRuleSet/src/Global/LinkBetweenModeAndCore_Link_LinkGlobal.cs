/*
 * Publishes the node events of the LinkBetweenModeAndCore_Link_Link kind with handlers that
 * receive a typed link wrapper. Each event is written on one line with its add and remove
 * accessors. It casts typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link to
 * WritableNodeSet.Kind and attaches a node-set delegate aimed at a new _EventConvertor's Perform.
 * When the kind fires, Perform casts the node to LinkNode, wraps it with
 * LinkBetweenModeAndCore_Link_Link.New and passes it to the handler together with an
 * EventContextArgs. The constructor's rule set is the only state shared by the events and
 * convertors.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Typed event hub for LinkBetweenModeAndCore_Link_Link nodes: Kind-level change, insert and delete events.
	/// </summary>
	public class LinkBetweenModeAndCore_Link_LinkGlobal : __TypedRuleSetGlobal
	{
		
		/// <summary>
		/// The handler's first argument is the wrapper that Perform builds. The second carries the
		/// raw event arguments together with the rule set.
		/// </summary>
		public delegate void EventDelegate(LinkBetweenModeAndCore_Link_Link linkBetweenModeAndCore_Link_Link, EventContextArgs advancedDetails);
		/// <summary>
		/// This handler shape also takes a String array of parameters besides the wrapper and
		/// context.
		/// </summary>
		public delegate void EventWithParametersDelegate(LinkBetweenModeAndCore_Link_Link linkBetweenModeAndCore_Link_Link, String[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Set only by the constructor. It is read on every subscription and copied into each
		/// convertor.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public LinkBetweenModeAndCore_Link_LinkGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Bridges the untyped (Node, NodeSetEventArgs) callback to EventDelegate. Each add creates
		/// a new one, and it is boxed when its Perform becomes a delegate target.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private LinkBetweenModeAndCore_Link_LinkGlobal.EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, LinkBetweenModeAndCore_Link_LinkGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The node is cast to LinkNode here rather than to a tree node type. Any other
				// node type throws InvalidCastException, and the handler is skipped.
				function( LinkBetweenModeAndCore_Link_Link.New(typedRuleSet, (LinkNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Before events use BeforeNodeActionDelegate. A null Structure member makes the += or -=
		/// throw a NullReferenceException.
		/// </summary>
		public event LinkBetweenModeAndCore_Link_LinkGlobal.EventDelegate BeforeChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event LinkBetweenModeAndCore_Link_LinkGlobal.EventDelegate BeforeDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).BeforeDelete += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).BeforeDelete -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// After events use AfterNodeActionDelegate and the same convertor Perform.
		/// </summary>
		public event LinkBetweenModeAndCore_Link_LinkGlobal.EventDelegate AfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).AfterChange += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).AfterChange -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// Insert has After and JustAfter stages but no Before event in this class.
		/// </summary>
		public event LinkBetweenModeAndCore_Link_LinkGlobal.EventDelegate AfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).AfterInsert += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).AfterInsert -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event LinkBetweenModeAndCore_Link_LinkGlobal.EventDelegate AfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).AfterDelete += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).AfterDelete -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// JustAfter events use JustAfterNodeActionDelegate. All three delegate types accept
		/// Perform's (Node, NodeSetEventArgs) signature.
		/// </summary>
		public event LinkBetweenModeAndCore_Link_LinkGlobal.EventDelegate JustAfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event LinkBetweenModeAndCore_Link_LinkGlobal.EventDelegate JustAfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).JustAfterInsert += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).JustAfterInsert -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event LinkBetweenModeAndCore_Link_LinkGlobal.EventDelegate JustAfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).JustAfterDelete += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.LinkBetweenModeAndCore_Link_Link).JustAfterDelete -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		
	}
}
