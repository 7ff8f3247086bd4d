/*
 * Maps the node-set events of the FieldColumn kind onto events typed on FieldColumn. Each accessor
 * fetches typedRuleSet.Structure.FieldColumn, casts it to WritableNodeSet.Kind, and subscribes or
 * unsubscribes the Perform method of a new _EventConvertor. Later, Perform casts the fired node to
 * LinkNode, builds the typed FieldColumn with FieldColumn.New, and calls the handler with it and a
 * new EventContextArgs. All accessors and convertors share the one rule set passed to the
 * constructor.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Typed event hub for FieldColumn nodes: Kind-level change, insert and delete events.
	/// </summary>
	public class FieldColumnGlobal : __TypedRuleSetGlobal
	{
		
		public delegate void EventDelegate(FieldColumn fieldColumn, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(FieldColumn fieldColumn, String[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Set once in the constructor. Each event accessor dereferences it on every add and
		/// remove, so the Structure member is fetched anew each time.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public FieldColumnGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Keeps the rule set and the handler together for the node-set callback. As a value type,
		/// it is boxed into the delegate that Perform becomes.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private FieldColumnGlobal.EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, FieldColumnGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// FieldColumn nodes are cast as LinkNode, in step with the ModeLinkKind factory
				// that KindGlobal uses for the FieldColumn kind. A node of another type throws
				// InvalidCastException before the handler runs.
				function( FieldColumn.New(typedRuleSet, (LinkNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// The Structure member is cast on each add and remove, so a member of another type throws
		/// at subscription rather than at firing. Remove wraps the handler in a new convertor
		/// instead of reusing the one from add.
		/// </summary>
		public event FieldColumnGlobal.EventDelegate BeforeChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event FieldColumnGlobal.EventDelegate BeforeDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).BeforeDelete += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).BeforeDelete -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event FieldColumnGlobal.EventDelegate AfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).AfterChange += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).AfterChange -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// After events use AfterNodeActionDelegate around the same Perform. Only the delegate type
		/// and the node-set event differ from the Before group.
		/// </summary>
		public event FieldColumnGlobal.EventDelegate AfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).AfterInsert += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).AfterInsert -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event FieldColumnGlobal.EventDelegate AfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).AfterDelete += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).AfterDelete -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event FieldColumnGlobal.EventDelegate JustAfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event FieldColumnGlobal.EventDelegate JustAfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).JustAfterInsert += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).JustAfterInsert -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event FieldColumnGlobal.EventDelegate JustAfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).JustAfterDelete += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FieldColumn).JustAfterDelete -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		
	}
}
