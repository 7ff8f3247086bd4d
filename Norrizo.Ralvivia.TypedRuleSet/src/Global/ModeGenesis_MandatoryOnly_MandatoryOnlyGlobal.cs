/*
 * Publishes the node events of the ModeGenesis_MandatoryOnly_MandatoryOnly kind with handlers that
 * receive a typed wrapper instead of a raw node. Each one-line event reads
 * typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly, casts it to WritableNodeSet.Kind
 * and subscribes a node-set delegate aimed at a new _EventConvertor's Perform. Perform casts the
 * node to LinkNode, builds the wrapper with ModeGenesis_MandatoryOnly_MandatoryOnly.New and packs
 * the arguments into an EventContextArgs with the same rule set. Nothing but the constructor's
 * rule set is shared between the events and the convertors.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Typed event hub for ModeGenesis_MandatoryOnly_MandatoryOnly nodes: Kind-level change, insert and delete events.
	/// </summary>
	public class ModeGenesis_MandatoryOnly_MandatoryOnlyGlobal : __TypedRuleSetGlobal
	{
		
		/// <summary>
		/// The first argument is the wrapper built by Perform. The second carries the raw event
		/// arguments and the rule set.
		/// </summary>
		public delegate void EventDelegate(ModeGenesis_MandatoryOnly_MandatoryOnly modeGenesis_MandatoryOnly_MandatoryOnly, EventContextArgs advancedDetails);
		/// <summary>
		/// This handler shape also takes a String array of parameters alongside the wrapper and the
		/// context.
		/// </summary>
		public delegate void EventWithParametersDelegate(ModeGenesis_MandatoryOnly_MandatoryOnly modeGenesis_MandatoryOnly_MandatoryOnly, String[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Set once by the constructor and copied into every convertor at subscription time.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public ModeGenesis_MandatoryOnly_MandatoryOnlyGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// A struct that pairs the rule set with one handler. Making a delegate from its Perform
		/// boxes a copy, and that box is what the kind's event holds.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private ModeGenesis_MandatoryOnly_MandatoryOnlyGlobal.EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, ModeGenesis_MandatoryOnly_MandatoryOnlyGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// A node that is not a LinkNode makes this cast throw InvalidCastException, and
				// the handler is not called.
				function( ModeGenesis_MandatoryOnly_MandatoryOnly.New(typedRuleSet, (LinkNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Each add reads Structure anew. If the ModeGenesis_MandatoryOnly_MandatoryOnly member is
		/// null, the += throws a NullReferenceException.
		/// </summary>
		public event ModeGenesis_MandatoryOnly_MandatoryOnlyGlobal.EventDelegate BeforeChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event ModeGenesis_MandatoryOnly_MandatoryOnlyGlobal.EventDelegate BeforeDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).BeforeDelete += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).BeforeDelete -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// After events take AfterNodeActionDelegate. Perform's (Node, NodeSetEventArgs) signature
		/// fits all three node-set delegate types used here.
		/// </summary>
		public event ModeGenesis_MandatoryOnly_MandatoryOnlyGlobal.EventDelegate AfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).AfterChange += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).AfterChange -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// AfterInsert and JustAfterInsert exist, but this class has no BeforeInsert event.
		/// </summary>
		public event ModeGenesis_MandatoryOnly_MandatoryOnlyGlobal.EventDelegate AfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).AfterInsert += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).AfterInsert -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event ModeGenesis_MandatoryOnly_MandatoryOnlyGlobal.EventDelegate AfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).AfterDelete += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).AfterDelete -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// JustAfter events take JustAfterNodeActionDelegate and reuse the same convertor.
		/// </summary>
		public event ModeGenesis_MandatoryOnly_MandatoryOnlyGlobal.EventDelegate JustAfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event ModeGenesis_MandatoryOnly_MandatoryOnlyGlobal.EventDelegate JustAfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).JustAfterInsert += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).JustAfterInsert -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// Removal builds a new convertor from the same rule set and handler and passes it to the
		/// Kind's -= accessor.
		/// </summary>
		public event ModeGenesis_MandatoryOnly_MandatoryOnlyGlobal.EventDelegate JustAfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).JustAfterDelete += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly).JustAfterDelete -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		
	}
}
