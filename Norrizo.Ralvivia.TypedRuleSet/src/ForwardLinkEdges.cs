using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ForwardLinkEdges : __TypedRuleSetObjectList<ForwardLinkEdge>
	{
		internal ForwardLinkEdges(TypedRuleSet typedRuleSet, UniqueLinkedList<ForwardLinkEdge> enumerator) : base(typedRuleSet, enumerator){}
		internal ForwardLinkEdges(TypedRuleSet typedRuleSet, List<ForwardLinkEdge> enumerator) : base(typedRuleSet, enumerator){}

		public Edges Edges
		{
			get
			{
				// Edges are gathered into a UniqueLinkedList and wrapped as a typed Edges list. A
				// null Edge is passed to Add as is.
				UniqueLinkedList<Edge> ret = new UniqueLinkedList<Edge>();

				foreach (ForwardLinkEdge item in this)
				ret.Add(item.Edge);

				return new Edges(typedRuleSet, ret);
			}
		}

		/// <summary>
		/// Returns the DataGridShowAutoFilterRows of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<bool> DataGridShowAutoFilterRows
		{
			get
			{
				List<bool> ret = new List<bool>();

				foreach (ForwardLinkEdge item in this)
				ret.Add(item.DataGridShowAutoFilterRow);

				return ret;
			}
		}

		public void SetDataGridShowAutoFilterRowAcrossList(bool value)
		{
			// The buffer is opened before the loop, so every assignment happens while it is open,
			// and they go out together in one Send. If a setter throws, Send is not reached and
			// only Dispose runs. An empty list still calls Send.
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ForwardLinkEdge item in this)
				item.DataGridShowAutoFilterRow = value;

				buffer.Send();
			}
		}

		/// <summary>
		/// Returns the AllowInserts of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<bool> AllowInserts
		{
			get
			{
				List<bool> ret = new List<bool>();

				foreach (ForwardLinkEdge item in this)
				ret.Add(item.AllowInsert);

				return ret;
			}
		}

		public void SetAllowInsertAcrossList(bool value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ForwardLinkEdge item in this)
				item.AllowInsert = value;

				buffer.Send();
			}
		}

		/// <summary>
		/// Returns the AllowDeletes of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<bool> AllowDeletes
		{
			get
			{
				List<bool> ret = new List<bool>();

				foreach (ForwardLinkEdge item in this)
				ret.Add(item.AllowDelete);

				return ret;
			}
		}

		public void SetAllowDeleteAcrossList(bool value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ForwardLinkEdge item in this)
				item.AllowDelete = value;

				buffer.Send();
			}
		}

		/// <summary>
		/// Returns the AlternativeGroupingNodeLabels of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<string> AlternativeGroupingNodeLabels
		{
			get
			{
				List<string> ret = new List<string>();

				foreach (ForwardLinkEdge item in this)
				ret.Add(item.AlternativeGroupingNodeLabel);

				return ret;
			}
		}

		/// <summary>
		/// Passing null clears the label on every edge.
		/// </summary>
		public void SetAlternativeGroupingNodeLabelAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ForwardLinkEdge item in this)
				item.AlternativeGroupingNodeLabel = value;

				buffer.Send();
			}
		}

		public ForwardLinkEdges SortByAlternativeGroupingNodeLabel()
		{
			// A null label orders before every string, the empty one included, and the comparison
			// is culture-sensitive. For example, {"b", null, "a"} sorts to {null, "a", "b"}. The
			// cast throws InvalidCastException if Sort returns another list type.
			return (ForwardLinkEdges)Sort(delegate(ForwardLinkEdge forwardLinkEdge1, ForwardLinkEdge forwardLinkEdge2)
			{ return string.Compare(forwardLinkEdge1.AlternativeGroupingNodeLabel, forwardLinkEdge2.AlternativeGroupingNodeLabel);});
		}

		/// <summary>
		/// Returns the AlternativeGroupingNodeToolTips of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<string> AlternativeGroupingNodeToolTips
		{
			get
			{
				List<string> ret = new List<string>();

				foreach (ForwardLinkEdge item in this)
				ret.Add(item.AlternativeGroupingNodeToolTip);

				return ret;
			}
		}

		public void SetAlternativeGroupingNodeToolTipAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ForwardLinkEdge item in this)
				item.AlternativeGroupingNodeToolTip = value;

				buffer.Send();
			}
		}

		public ForwardLinkEdges SortByAlternativeGroupingNodeToolTip()
		{
			// Uses the same null-first, culture-sensitive order as the label sort.
			return (ForwardLinkEdges)Sort(delegate(ForwardLinkEdge forwardLinkEdge1, ForwardLinkEdge forwardLinkEdge2)
			{ return string.Compare(forwardLinkEdge1.AlternativeGroupingNodeToolTip, forwardLinkEdge2.AlternativeGroupingNodeToolTip);});
		}

		/// <summary>
		/// Returns the FilteringConditions of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<string> FilteringConditions
		{
			get
			{
				List<string> ret = new List<string>();

				foreach (ForwardLinkEdge item in this)
				ret.Add(item.FilteringCondition);

				return ret;
			}
		}

		/// <summary>
		/// Passing null clears FilteringCondition on every edge. The one value is stored on all of
		/// them as given.
		/// </summary>
		public void SetFilteringConditionAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ForwardLinkEdge item in this)
				item.FilteringCondition = value;

				buffer.Send();
			}
		}

		public ForwardLinkEdges SortByFilteringCondition()
		{
			// Edges with no FilteringCondition come first.
			return (ForwardLinkEdges)Sort(delegate(ForwardLinkEdge forwardLinkEdge1, ForwardLinkEdge forwardLinkEdge2)
			{ return string.Compare(forwardLinkEdge1.FilteringCondition, forwardLinkEdge2.FilteringCondition);});
		}

		public KeyKinds KeyKinds
		{
			get
			{
				// A null KeyKind is passed to Add like any other value.
				UniqueLinkedList<KeyKind> ret = new UniqueLinkedList<KeyKind>();

				KeyKind item;

				foreach (ForwardLinkEdge tempItem in this)
				{
					item = tempItem.KeyKind;
					ret.Add(item);
				}

				return new KeyKinds(typedRuleSet, ret);
			}
		}

		/// <summary>
		/// Every edge contributes whatever AlternativeGroupingNodeIcon returns, null included.
		/// Unlike IncomingEvents, no item is skipped.
		/// </summary>
		public Icons AlternativeGroupingNodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> ret = new UniqueLinkedList<Icon>();

				Icon item;

				foreach (ForwardLinkEdge tempItem in this)
				{
					item = tempItem.AlternativeGroupingNodeIcon;
					ret.Add(item);
				}

				return new Icons(typedRuleSet, ret);
			}
		}
	}
}
