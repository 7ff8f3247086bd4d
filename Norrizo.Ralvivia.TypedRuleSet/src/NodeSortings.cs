/*
 * Derives related collections from the NodeSorting items it holds: their configured views, their
 * names in iteration order, a name-ordered sorting, and sorting columns built from each sorting
 * node's children. Every property rebuilds its result on each read, so the returned collections
 * are new objects, and later changes to this list do not reach them.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class NodeSortings : __TypedRuleSetObjectList<NodeSorting>
	{
		internal NodeSortings(TypedRuleSet typedRuleSet, UniqueLinkedList<NodeSorting> enumerator) : base(typedRuleSet, enumerator) { }
		internal NodeSortings(TypedRuleSet typedRuleSet, List<NodeSorting> enumerator) : base(typedRuleSet, enumerator) { }

		public ConfiguredViews ConfiguredViews
		{
			get
			{
				UniqueLinkedList<ConfiguredView> configuredViews = new UniqueLinkedList<ConfiguredView>();
				foreach (NodeSorting nodeSorting in this)
				{
					configuredViews.Add(nodeSorting.ConfiguredView);
				}

				return new ConfiguredViews(this.typedRuleSet, configuredViews);
			}
		}

		public List<string> Names
		{
			get
			{
				List<string> names = new List<string>();

				foreach (NodeSorting nodeSorting in this)
				{
					names.Add(nodeSorting.Name);
				}

				return names;
			}
		}

		/// <summary>
		/// string.Compare with two strings uses a culture-sensitive comparison, and a null name
		/// sorts before any non-null name.
		/// </summary>
		private static Comparison<NodeSorting> nodeSortingNameComparison = (nodeSorting1, nodeSorting2) => { return string.Compare(nodeSorting1.Name, nodeSorting2.Name); };
		public NodeSortings SortByName()
		{
			return (NodeSortings)this.Sort(nodeSortingNameComparison);
		}

		public SortColumns SortColumns
		{
			get
			{
				UniqueLinkedList<SortingColumn> sortColumns = new UniqueLinkedList<SortingColumn>();

				foreach (NodeSorting nodeSorting in this)
				{
					// Only the children of each sorting node that match the structure's
					// SortingColumn definition become columns, kept in sorting order and then
					// child order.
					foreach (TreeNode sortingColumn in (NodeList)nodeSorting.Node.Children(this.typedRuleSet.Structure.SortingColumn))
					{
						sortColumns.Add(SortingColumn.New(this.typedRuleSet, sortingColumn));
					}
				}

				return new SortColumns(this.typedRuleSet, sortColumns);
			}
		}
	}
}
