/*
 * Wraps ForwardStateEdge items of a TypedRuleSet and projects each field across the list. Bool and
 * string fields have a getter returning one value per item and an AcrossList setter that writes
 * one value to every item; only the string fields also have a sort. Edge, State and
 * AlternativeGroupingNodeIcon come back as typed lists built over UniqueLinkedList and sharing
 * typedRuleSet. Every setter opens a TypedRuleSetBuffer, assigns each item in enumeration order
 * and then calls Send before the buffer is disposed, so all assignments happen while a single
 * buffer is open.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using System.Runtime.CompilerServices;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// 
	/// ***** Node representing the forward state edges' list *****
	/// 
	/// To start an iteration:
	///   foreach (ForwardStateEdge forwardStateEdge in <ForwardStateEdges>)
	///       <iteration code>
	/// 
	/// For each field <x> of ForwardStateEdge:
	/// 	Getter on all items:
	/// 		<ForwardStateEdges>.xxxs
	/// 	Setter on all items:
	/// 		<ForwardStateEdges>.SetxxxAcrossList(xxx)
	/// 	Sort on the field:
	/// 		<ForwardStateEdges>.SortByxxx()
	///
	/// </summary>
	public class ForwardStateEdges :
		__TypedRuleSetObjectList<ForwardStateEdge>
	{
		/// <summary>
		/// Both overloads only forward to the base list; the reference getters below use this
		/// UniqueLinkedList one.
		/// </summary>
		internal ForwardStateEdges(TypedRuleSet typedRuleSet, UniqueLinkedList<ForwardStateEdge> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		internal ForwardStateEdges(TypedRuleSet typedRuleSet, List<ForwardStateEdge> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}
		/// <summary>
		/// ForwardStateEdge.Edge
		/// </summary>
		public Edges Edges
		{
			get
			{
				// Built fresh on each read: one Edge per item in enumeration order, then wrapped
				// in Edges with the same typedRuleSet.
				UniqueLinkedList<Edge> edges= new UniqueLinkedList<Edge>();
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					edges.Add(forwardStateEdge.Edge);
				}
				return new Edges(typedRuleSet, edges);
			}
		}
		/// <summary>
		/// ForwardStateEdge.DataGridShowAutoFilterRow
		/// </summary>
		public List<bool> DataGridShowAutoFilterRows
		{
			get
			{
				// Plain List<bool> with one entry per item and duplicates kept; an empty
				// collection yields an empty list.
				List<bool> dataGridShowAutoFilterRows = new List<bool>();
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					dataGridShowAutoFilterRows.Add(forwardStateEdge.DataGridShowAutoFilterRow);
				}
				return dataGridShowAutoFilterRows;
			}
		}
		/// <summary>
		/// ForwardStateEdge.DataGridShowAutoFilterRow
		/// </summary>
		public void SetDataGridShowAutoFilterRowAcrossList(bool value)
		{
			// The buffer exists before any item changes and is disposed by the using block whether
			// or not the loop completes.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					// The same value replaces each item's own setting; with no items nothing is
					// assigned, but Send still runs.
					forwardStateEdge.DataGridShowAutoFilterRow = value;
				}
				// Send comes only after every assignment; if an item's setter throws, control
				// skips Send and leaves through Dispose.
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// ForwardStateEdge.AllowInsert
		/// </summary>
		public List<bool> AllowInserts
		{
			get
			{
				List<bool> allowInserts = new List<bool>();
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					allowInserts.Add(forwardStateEdge.AllowInsert);
				}
				return allowInserts;
			}
		}
		/// <summary>
		/// ForwardStateEdge.AllowInsert
		/// </summary>
		public void SetAllowInsertAcrossList(bool value)
		{
			// Same buffered steps as SetDataGridShowAutoFilterRowAcrossList: open the buffer,
			// assign each item, Send, dispose.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					forwardStateEdge.AllowInsert = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// ForwardStateEdge.AllowDelete
		/// </summary>
		public List<bool> AllowDeletes
		{
			get
			{
				List<bool> allowDeletes = new List<bool>();
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					allowDeletes.Add(forwardStateEdge.AllowDelete);
				}
				return allowDeletes;
			}
		}
		/// <summary>
		/// ForwardStateEdge.AllowDelete
		/// </summary>
		public void SetAllowDeleteAcrossList(bool value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					forwardStateEdge.AllowDelete = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// ForwardStateEdge.AlternativeGroupingNodeLabel
		/// </summary>
		public List<string> AlternativeGroupingNodeLabels
		{
			get
			{
				List<string> alternativeGroupingNodeLabels = new List<string>();
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					alternativeGroupingNodeLabels.Add(forwardStateEdge.AlternativeGroupingNodeLabel);
				}
				return alternativeGroupingNodeLabels;
			}
		}
		/// <summary>
		/// ForwardStateEdge.AlternativeGroupingNodeLabel
		/// </summary>
		public void SetAlternativeGroupingNodeLabelAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					// The value, null included, is handed unchanged to every item's setter.
					forwardStateEdge.AlternativeGroupingNodeLabel = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// ForwardStateEdge.AlternativeGroupingNodeLabel
		/// </summary>
		public ForwardStateEdges SortByAlternativeGroupingNodeLabel()
		{
			// The cast relies on the base Sort returning a ForwardStateEdges.
			return (ForwardStateEdges)Sort(delegate(ForwardStateEdge forwardStateEdge1, ForwardStateEdge forwardStateEdge2)
			{
				// String.Compare without a culture argument uses the current culture and ranks
				// null before any string, so edges with no label sort first; "a" against "b" gives
				// a negative result, so "a" comes first.
				return String.Compare(forwardStateEdge1.AlternativeGroupingNodeLabel, forwardStateEdge2.AlternativeGroupingNodeLabel);
			});
		}
		/// <summary>
		/// ForwardStateEdge.AlternativeGroupingNodeToolTip
		/// </summary>
		public List<string> AlternativeGroupingNodeToolTips
		{
			get
			{
				List<string> alternativeGroupingNodeToolTips = new List<string>();
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					alternativeGroupingNodeToolTips.Add(forwardStateEdge.AlternativeGroupingNodeToolTip);
				}
				return alternativeGroupingNodeToolTips;
			}
		}
		/// <summary>
		/// ForwardStateEdge.AlternativeGroupingNodeToolTip
		/// </summary>
		public void SetAlternativeGroupingNodeToolTipAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					forwardStateEdge.AlternativeGroupingNodeToolTip = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// ForwardStateEdge.AlternativeGroupingNodeToolTip
		/// </summary>
		public ForwardStateEdges SortByAlternativeGroupingNodeToolTip()
		{
			return (ForwardStateEdges)Sort(delegate(ForwardStateEdge forwardStateEdge1, ForwardStateEdge forwardStateEdge2)
			{
				// Tooltips are ordered by the same String.Compare rules as the label sort.
				return String.Compare(forwardStateEdge1.AlternativeGroupingNodeToolTip, forwardStateEdge2.AlternativeGroupingNodeToolTip);
			});
		}
		/// <summary>
		/// ForwardStateEdge.FilteringCondition
		/// </summary>
		public List<string> FilteringConditions
		{
			get
			{
				List<string> filteringConditions = new List<string>();
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					filteringConditions.Add(forwardStateEdge.FilteringCondition);
				}
				return filteringConditions;
			}
		}
		/// <summary>
		/// ForwardStateEdge.FilteringCondition
		/// </summary>
		public void SetFilteringConditionAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					forwardStateEdge.FilteringCondition = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// ForwardStateEdge.FilteringCondition
		/// </summary>
		public ForwardStateEdges SortByFilteringCondition()
		{
			return (ForwardStateEdges)Sort(delegate(ForwardStateEdge forwardStateEdge1, ForwardStateEdge forwardStateEdge2)
			{
				// The comparison is on the condition text, so conditions that mean the same but
				// are written differently sort apart.
				return String.Compare(forwardStateEdge1.FilteringCondition, forwardStateEdge2.FilteringCondition);
			});
		}

		/// <summary>
		/// ForwardStateEdge.State
		/// </summary>
		public States States
		{
			get
			{
				UniqueLinkedList<State> states= new UniqueLinkedList<State>();
				State state;
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					// Each edge's State is taken as it is; the States result can itself be
					// projected further like any typed list.
					state = forwardStateEdge.State;
					states.Add(state);
				}
				return new States(typedRuleSet, states);
			}
		}

		/// <summary>
		/// ForwardStateEdge.AlternativeGroupingNodeIcon
		/// </summary>
		public Icons AlternativeGroupingNodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> alternativeGroupingNodeIcons= new UniqueLinkedList<Icon>();
				Icon alternativeGroupingNodeIcon;
				foreach (ForwardStateEdge forwardStateEdge in this)
				{
					// Icons are gathered the same way as States and wrapped with the shared
					// typedRuleSet.
					alternativeGroupingNodeIcon = forwardStateEdge.AlternativeGroupingNodeIcon;
					alternativeGroupingNodeIcons.Add(alternativeGroupingNodeIcon);
				}
				return new Icons(typedRuleSet, alternativeGroupingNodeIcons);
			}
		}
	}
}
