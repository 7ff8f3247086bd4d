/*
 * Wraps a list of ForwardOnlyEdge objects tied to one TypedRuleSet and offers column-style views
 * over it. Each getter walks the list in enumeration order and returns one value per edge, so
 * index i of every returned list refers to the same edge. The Set...AcrossList methods assign one
 * value to every edge inside a TypedRuleSetBuffer scope and call Send once after the loop. The
 * SortBy methods order the edges by a string property through the base class Sort.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ForwardOnlyEdges : __TypedRuleSetObjectList<ForwardOnlyEdge>
	{
		/// <summary>
		/// Both constructors pass the rule set and the elements straight to the base list; they
		/// differ only in whether the elements come as a UniqueLinkedList or a plain List.
		/// </summary>
		internal ForwardOnlyEdges(
			TypedRuleSet typedRuleSet,
			UniqueLinkedList<ForwardOnlyEdge> enumerator) : base(typedRuleSet, enumerator) { }
		internal ForwardOnlyEdges(
			TypedRuleSet typedRuleSet,
			List<ForwardOnlyEdge> enumerator) : base(typedRuleSet, enumerator) { }
		
		public Edges Edges
		{
			get
			{
				// A new list is built on each read, so the Edges result reflects the edges at the
				// time of the call and is tied to the same rule set; an empty edge list gives an
				// empty Edges, not null.
				UniqueLinkedList<Edge> list = new UniqueLinkedList<Edge>();
				foreach( ForwardOnlyEdge forwardOnlyEdge in this )
				{
					list.Add( forwardOnlyEdge.Edge );
				}
				return new Edges( this.typedRuleSet, list );
			}
		}
		
		// AllowInserts
		public List<bool> AllowInserts
		{
			get
			{
				// The returned List<bool> is a fresh snapshot; changing its entries does not write
				// back to any edge.
				List<bool> list = new List<bool>();
				foreach( ForwardOnlyEdge forwardOnlyEdge in this )
				{
					list.Add( forwardOnlyEdge.AllowInsert );
				}
				return list;
			}
		}
		public void SetAllowInsertAcrossList( bool value )
		{
			// Every assignment runs while the buffer is open, and Send is reached once, after the
			// loop. If a setter throws, Send is skipped but the using block still disposes the
			// buffer. On an empty list the buffer is still created and Send is still called.
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( ForwardOnlyEdge forwardOnlyEdge in this )
				{
					forwardOnlyEdge.AllowInsert = value;
				}
				buffer.Send();
			}
		}
		
		// AllowDeletes
		public List<bool> AllowDeletes
		{
			get
			{
				List<bool> list = new List<bool>();
				foreach( ForwardOnlyEdge forwardOnlyEdge in this )
				{
					list.Add( forwardOnlyEdge.AllowDelete );
				}
				return list;
			}
		}
		public void SetAllowDeleteAcrossList( bool value )
		{
			// Uses the same open-buffer, assign-all, Send-once pattern as
			// SetAllowInsertAcrossList.
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( ForwardOnlyEdge forwardOnlyEdge in this )
				{
					forwardOnlyEdge.AllowDelete = value;
				}
				buffer.Send();
			}
		}
		
		// AlternativeGroupingNodeLabels
		public List<string> AlternativeGroupingNodeLabels
		{
			get
			{
				List<string> list = new List<string>();
				foreach( ForwardOnlyEdge forwardOnlyEdge in this )
				{
					list.Add( forwardOnlyEdge.AlternativeGroupingNodeLabel );
				}
				return list;
			}
		}
		public void SetAlternativeGroupingNodeLabelAcrossList( string value )
		{
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( ForwardOnlyEdge forwardOnlyEdge in this )
				{
					forwardOnlyEdge.AlternativeGroupingNodeLabel = value;
				}
				buffer.Send();
			}
		}
		public ForwardOnlyEdges SortByAlternativeGroupingNodeLabel()
		{
			// string.Compare with two strings is culture-sensitive and ranks null below any
			// string, so edges whose label is null come first. For example, null, "a" and "B" end
			// up in that order under most cultures.
			return (ForwardOnlyEdges) this.Sort(
				delegate( ForwardOnlyEdge forwardOnlyEdge1, ForwardOnlyEdge forwardOnlyEdge2 )
				{
					return string.Compare( forwardOnlyEdge1.AlternativeGroupingNodeLabel, forwardOnlyEdge2.AlternativeGroupingNodeLabel );
				});
		}
		
		// AlternativeGroupingNodeToolTips
		public List<string> AlternativeGroupingNodeToolTips
		{
			get
			{
				List<string> list = new List<string>();
				foreach( ForwardOnlyEdge forwardOnlyEdge in this )
				{
					list.Add( forwardOnlyEdge.AlternativeGroupingNodeToolTip );
				}
				return list;
			}
		}
		public void SetAlternativeGroupingNodeToolTipAcrossList( string value )
		{
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( ForwardOnlyEdge forwardOnlyEdge in this )
				{
					forwardOnlyEdge.AlternativeGroupingNodeToolTip = value;
				}
				buffer.Send();
			}
		}
		public ForwardOnlyEdges SortByAlternativeGroupingNodeToolTip()
		{
			return (ForwardOnlyEdges) this.Sort(
				delegate( ForwardOnlyEdge forwardOnlyEdge1, ForwardOnlyEdge forwardOnlyEdge2 )
				{
					return string.Compare( forwardOnlyEdge1.AlternativeGroupingNodeToolTip, forwardOnlyEdge2.AlternativeGroupingNodeToolTip );
				});
		}
		
		// FilteringConditions
		public List<string> FilteringConditions
		{
			get
			{
				List<string> list = new List<string>();
				foreach( ForwardOnlyEdge forwardOnlyEdge in this )
				{
					list.Add( forwardOnlyEdge.FilteringCondition );
				}
				return list;
			}
		}
		public void SetFilteringConditionAcrossList( string value )
		{
			using( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( this.typedRuleSet ) )
			{
				foreach( ForwardOnlyEdge forwardOnlyEdge in this )
				{
					forwardOnlyEdge.FilteringCondition = value;
				}
				buffer.Send();
			}
		}
		public ForwardOnlyEdges SortByFilteringCondition()
		{
			return (ForwardOnlyEdges) this.Sort(
				delegate( ForwardOnlyEdge forwardOnlyEdge1, ForwardOnlyEdge forwardOnlyEdge2 )
				{
					return string.Compare( forwardOnlyEdge1.FilteringCondition, forwardOnlyEdge2.FilteringCondition );
				});
		}
		
		// AlternativeGroupingNodeIcons
		public Icons AlternativeGroupingNodeIcons
		{
			get
			{
				// One icon is taken per edge in edge order, with no null check before Add, and the
				// list is wrapped in an Icons collection for the same rule set.
				UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();
				Icon icon;
				foreach( ForwardOnlyEdge forwardOnlyEdge in this )
				{
					icon = forwardOnlyEdge.AlternativeGroupingNodeIcon;
					list.Add( icon );
				}
				return new Icons( this.typedRuleSet, list );
			}
		}
	}
}
