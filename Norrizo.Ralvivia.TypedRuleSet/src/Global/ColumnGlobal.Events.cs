/*
 * Exposes typed column events by subscribing through to the untyped node-set events held on
 * typedRuleSet.Structure: the Column kind has its own events, and each Column__ attribute member
 * has separate ones. Each add or remove accessor wraps the caller's handler in a small convertor
 * struct. The struct captures the shared typedRuleSet field and the handler, and its Perform
 * method is what gets attached to the underlying event. When an event is raised, Perform turns the
 * raw node into a Column and the raw arguments into an EventContextArgs before calling the
 * handler. The events fall into three timing groups, Before, After and JustAfter, and each group
 * covers the same ten attributes.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	partial class ColumnGlobal
	{
		/// <summary>
		/// Signature of every public event here: the handler receives the affected node already
		/// wrapped as a Column, plus an EventContextArgs built from the raw node-set arguments and
		/// the owning rule set.
		/// </summary>
		public delegate void EventDelegate(Column column,EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(Column column,string[] parameters,EventContextArgs advancedDetails);

		/// <summary>
		/// Adapter from the node-set handler shape (Node, NodeSetEventArgs) to EventDelegate; a new
		/// instance is made on every add and remove, and it holds nothing beyond its two captured
		/// fields.
		/// </summary>
		private struct _EventConvertor
		{
			/// <summary>
			/// Rule set passed into both Column.New and the EventContextArgs constructor on each
			/// invocation.
			/// </summary>
			private TypedRuleSet typedRuleSet;
			/// <summary>
			/// The subscriber's typed handler, called from Perform.
			/// </summary>
			private ColumnGlobal.EventDelegate function;

			/// <summary>
			/// Stores both captured values without checking them, so a null handler goes unnoticed
			/// until Perform runs and calls it.
			/// </summary>
			public _EventConvertor(TypedRuleSet typedRuleSet,ColumnGlobal.EventDelegate function)
			{
				this.typedRuleSet=typedRuleSet;
				this.function=function;
			}
			/// <summary>
			/// Has the handler shape the Structure events expect, so its method group can be
			/// attached to them directly; the updated node arrives as a plain Node.
			/// </summary>
			public void Perform(Node updatedNode,NodeSetEventArgs args)
			{
				// The cast to HeapNode throws InvalidCastException if a node of another type is
				// passed, and that exception leaves through the raising event. A null node passes
				// the cast unchanged and reaches Column.New as null. Column.New and
				// EventContextArgs are built on each call, so nothing from one invocation is
				// reused by the next.
				function(Column.New(typedRuleSet,(HeapNode)updatedNode),new EventContextArgs(args,typedRuleSet));
			}
		}
		
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private ColumnGlobal.EventWithParametersDelegate function;

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet,ColumnGlobal.EventWithParametersDelegate function)
			{
				this.typedRuleSet=typedRuleSet;
				this.function=function;
			}
			public void Perform(Node updatedNode,NodeSetEventArgs args)
			{
				function(Column.New(typedRuleSet,(HeapNode)updatedNode),args.Parameters,new EventContextArgs(args,typedRuleSet));
			}
		}
		
		/// <summary>
		/// Before-group column events attach to BeforeChange and BeforeDelete on the Column kind;
		/// this group has no insert event. typedRuleSet is read when add or remove runs, not when
		/// the event fires.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			// Add wraps the handler and attaches the wrapper's Perform. Remove builds a fresh
			// wrapper from the same rule set and handler and detaches that one.
			add	{typedRuleSet.Structure.Column.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate BeforeDelete
		{
			add	{typedRuleSet.Structure.Column.BeforeDelete+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column.BeforeDelete-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		/// <summary>
		/// Per-attribute Before events subscribe to the BeforeChange of the matching Column__
		/// member rather than of the Column kind. The handler therefore hears only what that
		/// member's event raises, not the column-wide change event.
		/// </summary>
		public event EventDelegate BeforeUpdateRank
		{
			add	{typedRuleSet.Structure.Column__Rank.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__Rank.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate BeforeUpdateAlternativeName
		{
			add	{typedRuleSet.Structure.Column__AlternativeName.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__AlternativeName.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate BeforeUpdateAlternativeHeader
		{
			add	{typedRuleSet.Structure.Column__AlternativeHeader.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__AlternativeHeader.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate BeforeUpdateDisplayed
		{
			add	{typedRuleSet.Structure.Column__Displayed.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__Displayed.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate BeforeUpdateDisplayingCondition
		{
			add	{typedRuleSet.Structure.Column__DisplayingCondition.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__DisplayingCondition.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate BeforeUpdateView
		{
			add	{typedRuleSet.Structure.Column__View.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__View.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate BeforeUpdateTextAlignment
		{
			add	{typedRuleSet.Structure.Column__TextAlignment.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__TextAlignment.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate BeforeUpdateTextStyle
		{
			add	{typedRuleSet.Structure.Column__TextStyle.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__TextStyle.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate BeforeUpdateUsedForHeaderAndNameTextAlignment
		{
			add	{typedRuleSet.Structure.Column__UsedForHeaderAndNameTextAlignment.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__UsedForHeaderAndNameTextAlignment.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate BeforeUpdateUsedForHeaderAndNameTextStyle
		{
			add	{typedRuleSet.Structure.Column__UsedForHeaderAndNameTextStyle.BeforeChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__UsedForHeaderAndNameTextStyle.BeforeChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}

		/// <summary>
		/// After-group column events map one-to-one onto AfterChange, AfterInsert and AfterDelete
		/// of the Column kind.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add	{typedRuleSet.Structure.Column.AfterChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column.AfterChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		/// <summary>
		/// Insert events exist only in the After and JustAfter groups, so a handler reacting to new
		/// columns can run only after insertion, through this event or JustAfterInsert.
		/// </summary>
		public event EventDelegate AfterInsert
		{
			add	{typedRuleSet.Structure.Column.AfterInsert+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column.AfterInsert-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate AfterDelete
		{
			add	{typedRuleSet.Structure.Column.AfterDelete+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column.AfterDelete-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		/// <summary>
		/// Per-attribute After events attach to the member's OnChange, not to an event named
		/// AfterChange as the column-wide event above does. An accessor copied from the column-wide
		/// block must therefore be pointed at OnChange to join this group.
		/// </summary>
		public event EventDelegate AfterUpdateRank
		{
			add	{typedRuleSet.Structure.Column__Rank.OnChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__Rank.OnChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate AfterUpdateAlternativeName
		{
			add	{typedRuleSet.Structure.Column__AlternativeName.OnChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__AlternativeName.OnChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate AfterUpdateAlternativeHeader
		{
			add	{typedRuleSet.Structure.Column__AlternativeHeader.OnChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__AlternativeHeader.OnChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate AfterUpdateDisplayed
		{
			add	{typedRuleSet.Structure.Column__Displayed.OnChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__Displayed.OnChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate AfterUpdateDisplayingCondition
		{
			add	{typedRuleSet.Structure.Column__DisplayingCondition.OnChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__DisplayingCondition.OnChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate AfterUpdateView
		{
			add	{typedRuleSet.Structure.Column__View.OnChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__View.OnChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate AfterUpdateTextAlignment
		{
			add	{typedRuleSet.Structure.Column__TextAlignment.OnChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__TextAlignment.OnChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate AfterUpdateTextStyle
		{
			add	{typedRuleSet.Structure.Column__TextStyle.OnChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__TextStyle.OnChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate AfterUpdateUsedForHeaderAndNameTextAlignment
		{
			add	{typedRuleSet.Structure.Column__UsedForHeaderAndNameTextAlignment.OnChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__UsedForHeaderAndNameTextAlignment.OnChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate AfterUpdateUsedForHeaderAndNameTextStyle
		{
			add	{typedRuleSet.Structure.Column__UsedForHeaderAndNameTextStyle.OnChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__UsedForHeaderAndNameTextStyle.OnChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}

		/// <summary>
		/// The JustAfter group attaches to JustAfterChange, JustAfterInsert and JustAfterDelete of
		/// the Column kind. These are separate events from the After group, so a handler added to
		/// both groups is called once for each.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add	{typedRuleSet.Structure.Column.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate JustAfterInsert
		{
			add	{typedRuleSet.Structure.Column.JustAfterInsert+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column.JustAfterInsert-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate JustAfterDelete
		{
			add	{typedRuleSet.Structure.Column.JustAfterDelete+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column.JustAfterDelete-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		/// <summary>
		/// Per-attribute JustAfter events use each member's own JustAfterChange, named like the
		/// column-wide event, unlike the After group's OnChange.
		/// </summary>
		public event EventDelegate JustAfterUpdateRank
		{
			add	{typedRuleSet.Structure.Column__Rank.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__Rank.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate JustAfterUpdateAlternativeName
		{
			add	{typedRuleSet.Structure.Column__AlternativeName.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__AlternativeName.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate JustAfterUpdateAlternativeHeader
		{
			add	{typedRuleSet.Structure.Column__AlternativeHeader.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__AlternativeHeader.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate JustAfterUpdateDisplayed
		{
			add	{typedRuleSet.Structure.Column__Displayed.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__Displayed.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate JustAfterUpdateDisplayingCondition
		{
			add	{typedRuleSet.Structure.Column__DisplayingCondition.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__DisplayingCondition.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate JustAfterUpdateView
		{
			add	{typedRuleSet.Structure.Column__View.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__View.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate JustAfterUpdateTextAlignment
		{
			add	{typedRuleSet.Structure.Column__TextAlignment.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__TextAlignment.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate JustAfterUpdateTextStyle
		{
			add	{typedRuleSet.Structure.Column__TextStyle.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__TextStyle.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		public event EventDelegate JustAfterUpdateUsedForHeaderAndNameTextAlignment
		{
			add	{typedRuleSet.Structure.Column__UsedForHeaderAndNameTextAlignment.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__UsedForHeaderAndNameTextAlignment.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
		
		/// <summary>
		/// Last of the ten attribute events. Each attribute appears once in each of the three
		/// groups, so a new Column__ member would take three accessors, one per group, to keep that
		/// symmetry.
		/// </summary>
		public event EventDelegate JustAfterUpdateUsedForHeaderAndNameTextStyle
		{
			add	{typedRuleSet.Structure.Column__UsedForHeaderAndNameTextStyle.JustAfterChange+=new _EventConvertor(typedRuleSet,value).Perform;}
			remove	{typedRuleSet.Structure.Column__UsedForHeaderAndNameTextStyle.JustAfterChange-=new _EventConvertor(typedRuleSet,value).Perform;}
		}
	}
}
