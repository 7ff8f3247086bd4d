/*
 * Delivers the node-set change, insert and delete events of the DsetaClassFiltering kind to
 * handlers typed on DsetaClassFiltering. An add or remove accessor looks up
 * typedRuleSet.Structure.DsetaClassFiltering, casts it to the node-set Kind, and hooks or unhooks
 * the Perform method of a new _EventConvertor that holds the rule set and the handler. On firing,
 * Perform treats the node as a LinkNode, wraps it with DsetaClassFiltering.New and adds an
 * EventContextArgs built from the raw arguments and the rule set. The rule set from the
 * constructor is the only shared state.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Typed event hub for DsetaClassFiltering nodes: Kind-level change, insert and delete events.
	/// </summary>
	public class DsetaClassFilteringGlobal : __TypedRuleSetGlobal
	{
		
		public delegate void EventDelegate(DsetaClassFiltering dsetaClassFiltering, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(DsetaClassFiltering dsetaClassFiltering, String[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Copied into every convertor and dereferenced on every add and remove. A null value is
		/// accepted here and fails only at the first subscription.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public DsetaClassFilteringGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Being a struct, the convertor is boxed when Perform becomes a delegate. The node-set
		/// event holds that delegate, and through it the box and the handler, until the handler is
		/// removed.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private DsetaClassFilteringGlobal.EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, DsetaClassFilteringGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The node is cast to LinkNode here, not to TreeNode as in the tree-kind hubs,
				// because KindGlobal resolves DsetaClassFiltering with its BaseLinkKind factory. A
				// node of another type makes the cast throw before the handler is called.
				function( DsetaClassFiltering.New(typedRuleSet, (LinkNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Before events use BeforeNodeActionDelegate. Removal builds a second convertor from the
		/// same rule set and handler instead of reusing the first.
		/// </summary>
		public event DsetaClassFilteringGlobal.EventDelegate BeforeChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event DsetaClassFilteringGlobal.EventDelegate BeforeDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).BeforeDelete += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).BeforeDelete -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event DsetaClassFilteringGlobal.EventDelegate AfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).AfterChange += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).AfterChange -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event DsetaClassFilteringGlobal.EventDelegate AfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).AfterInsert += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).AfterInsert -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event DsetaClassFilteringGlobal.EventDelegate AfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).AfterDelete += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).AfterDelete -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// JustAfter events form a third phase and use JustAfterNodeActionDelegate. They wrap the
		/// same Perform as the Before and After accessors.
		/// </summary>
		public event DsetaClassFilteringGlobal.EventDelegate JustAfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event DsetaClassFilteringGlobal.EventDelegate JustAfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).JustAfterInsert += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).JustAfterInsert -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event DsetaClassFilteringGlobal.EventDelegate JustAfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).JustAfterDelete += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.DsetaClassFiltering).JustAfterDelete -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		
	}
}
