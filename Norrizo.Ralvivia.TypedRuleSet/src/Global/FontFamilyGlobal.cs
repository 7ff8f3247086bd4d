/*
 * Exposes the node-set change, insert and delete events of the FontFamily kind as events whose
 * handlers receive a typed FontFamily. Adding a handler looks up
 * typedRuleSet.Structure.FontFamily, casts it to WritableNodeSet.Kind and attaches the Perform
 * method of a new _EventConvertor; removing does the same with a freshly built convertor. When the
 * node set fires, Perform casts the node to TreeNode, builds the wrapper with FontFamily.New and
 * passes an EventContextArgs made for that call. The constructor's rule set is the only state, and
 * all accessors share it.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Typed event hub for FontFamily nodes: Kind-level change, insert and delete events.
	/// </summary>
	public class FontFamilyGlobal : __TypedRuleSetGlobal
	{
		
		public delegate void EventDelegate(FontFamily fontFamily, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(FontFamily fontFamily, String[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// A null rule set is accepted here. It fails only when the first handler is added or
		/// removed.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public FontFamilyGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// This is a struct, so turning Perform into a delegate boxes a copy that holds the rule
		/// set and the handler.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private FontFamilyGlobal.EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, FontFamilyGlobal.EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// TreeNode matches the BaseStringTreeKind factory that KindGlobal uses for
				// FontFamily. Any other node type throws InvalidCastException before the handler
				// is reached.
				function( FontFamily.New(typedRuleSet, (TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Before events use BeforeNodeActionDelegate. The cast to the node-set Kind runs on every
		/// add and remove, so a Structure member of another type throws at subscription.
		/// </summary>
		public event FontFamilyGlobal.EventDelegate BeforeChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).BeforeChange += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).BeforeChange -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event FontFamilyGlobal.EventDelegate BeforeDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).BeforeDelete += new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).BeforeDelete -= new BeforeNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event FontFamilyGlobal.EventDelegate AfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).AfterChange += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).AfterChange -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event FontFamilyGlobal.EventDelegate AfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).AfterInsert += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).AfterInsert -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event FontFamilyGlobal.EventDelegate AfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).AfterDelete += new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).AfterDelete -= new AfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		/// <summary>
		/// JustAfter accessors wrap the same Perform in JustAfterNodeActionDelegate and attach it
		/// to the JustAfter* members of the node-set kind.
		/// </summary>
		public event FontFamilyGlobal.EventDelegate JustAfterChange { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).JustAfterChange += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).JustAfterChange -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event FontFamilyGlobal.EventDelegate JustAfterInsert { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).JustAfterInsert += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).JustAfterInsert -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		public event FontFamilyGlobal.EventDelegate JustAfterDelete { add { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).JustAfterDelete += new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } remove { ((WritableNodeSet.Kind) typedRuleSet.Structure.FontFamily).JustAfterDelete -= new JustAfterNodeActionDelegate( new _EventConvertor( typedRuleSet, value).Perform ); } }
		
	}
}
