/*
 * Exposes the change notifications of the ModeMonoParentKind kind, and of its BaseMonoParentKind
 * property, as events whose handlers receive a typed ModeMonoParentKind instead of a raw node.
 * Each accessor wraps the handler in an _EventConvertor and attaches Perform to the matching event
 * on typedRuleSet.Structure. On firing, Perform casts the node to TreeNode, asks
 * _InterfaceManager.KindNew for a typed object, casts it to ModeMonoParentKind and passes it with
 * a new EventContextArgs. Kind-level events go to a WritableNodeSet.Kind. The three Update events
 * go to the WritableNodeSet.Property at ModeMonoParentKind__BaseMonoParentKind.
 */
using System;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class ModeMonoParentKindGlobal : __TypedRuleSetGlobal
	{
		
		/// <summary>
		/// Handler shape shared by the kind-level and property-level events: the typed entity plus
		/// a context built from the raw arguments and the rule set.
		/// </summary>
		public delegate void EventDelegate(ModeMonoParentKind modeMonoParentKind, EventContextArgs advancedDetails);
		/// <summary>
		/// Adds the event's string parameters, which _EventWithParametersConvertor copies from
		/// NodeSetEventArgs.Parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate(ModeMonoParentKind modeMonoParentKind, String[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Set once in the constructor with no null check. A null value surfaces as a
		/// NullReferenceException on the first subscription, when Structure is read.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public ModeMonoParentKindGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Turns a typed handler into a method matching the raw (Node, NodeSetEventArgs) signature.
		/// One instance is built per add or remove call.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private ModeMonoParentKindGlobal.EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, ModeMonoParentKindGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// There are two casts that can throw before the handler runs. The node must be a
				// TreeNode, and the object KindNew returns must be assignable to
				// ModeMonoParentKind.
				function( (ModeMonoParentKind) _InterfaceManager.KindNew(typedRuleSet, (TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Same conversion as _EventConvertor, plus pass-through of the event parameters.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private ModeMonoParentKindGlobal.EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, ModeMonoParentKindGlobal.EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// args.Parameters is handed over as the same array reference, including when it is
				// null or empty.
				function( (ModeMonoParentKind) _InterfaceManager.KindNew(typedRuleSet, (TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Each accessor reads typedRuleSet.Structure at the moment of the add or remove and casts
		/// the entry to WritableNodeSet.Kind. If the entry is of another type, that cast throws at
		/// subscribe time. Remove detaches the Perform of a freshly built convertor holding the
		/// same rule set and handler.
		/// </summary>
		public event ModeMonoParentKindGlobal.EventDelegate BeforeChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event ModeMonoParentKindGlobal.EventDelegate BeforeDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).BeforeDelete += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).BeforeDelete -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// Property-level event. It subscribes to the BeforeChange event of the Property object for
		/// BaseMonoParentKind rather than the kind's event. The node it receives still goes through
		/// the same TreeNode cast and KindNew conversion.
		/// </summary>
		public event ModeMonoParentKindGlobal.EventDelegate BeforeUpdateBaseMonoParentKind { add { ((Norrizo.Ralvivia.WritableNodeSet.Property) typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind).BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property) typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind).BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// The kind's After events use AfterNodeActionDelegate with the same Perform method as the
		/// Before events.
		/// </summary>
		public event ModeMonoParentKindGlobal.EventDelegate AfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).AfterChange += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).AfterChange -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event ModeMonoParentKindGlobal.EventDelegate AfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).AfterInsert += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).AfterInsert -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event ModeMonoParentKindGlobal.EventDelegate AfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).AfterDelete += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).AfterDelete -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// The after-update event maps to the property's OnChange member, not to an AfterChange
		/// member, though it attaches through the same AfterNodeActionDelegate type as the kind's
		/// After events.
		/// </summary>
		public event ModeMonoParentKindGlobal.EventDelegate AfterUpdateBaseMonoParentKind { add { ((Norrizo.Ralvivia.WritableNodeSet.Property) typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind).OnChange += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property) typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind).OnChange -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// The JustAfter events use JustAfterNodeActionDelegate. Their timing relative to the After
		/// events is set by the kind that raises them.
		/// </summary>
		public event ModeMonoParentKindGlobal.EventDelegate JustAfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event ModeMonoParentKindGlobal.EventDelegate JustAfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).JustAfterInsert += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).JustAfterInsert -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event ModeMonoParentKindGlobal.EventDelegate JustAfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).JustAfterDelete += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.ModeMonoParentKind).JustAfterDelete -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// Maps to the property's JustAfterChange. Together with the BeforeChange and OnChange
		/// mappings above, it gives BaseMonoParentKind a before, after and just-after event.
		/// </summary>
		public event ModeMonoParentKindGlobal.EventDelegate JustAfterUpdateBaseMonoParentKind { add { ((Norrizo.Ralvivia.WritableNodeSet.Property) typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind).JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((Norrizo.Ralvivia.WritableNodeSet.Property) typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind).JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		
	}
}
