/*
 * Wraps a link node in the rule-set graph that pairs a view with a config, and exposes its two key
 * ends plus its child column, filtering and sorting nodes as typed objects. Outside subclasses,
 * instances come from New, which checks the node's structural type before wrapping it. Every
 * column kind is stored as a child under the shared ConfiguredColumn role, so each per-kind
 * accessor reads that same child list and keeps only the nodes whose type matches. Collection
 * properties build a new list on each read, so they show the graph at that moment and are not
 * updated by later inserts.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ConfiguredView : __TypedRuleSetObject
	{
		/// <summary>
		/// Node is held by the base class. The cast holds because New only accepts a LinkNode.
		/// </summary>
		public LinkNode LinkNode { get { return (LinkNode)Node; } }
		protected ConfiguredView(TypedRuleSet typedRuleSet, LinkNode configuredViewLinkNode)
			: base(typedRuleSet, configuredViewLinkNode) { }
		/// <summary>
		/// A null node returns null, so lookups that may miss can be chained. A node of any other
		/// structural type raises ArgumentException instead of being wrapped.
		/// </summary>
		internal static new ConfiguredView New(TypedRuleSet typedRuleSet, LinkNode configuredViewLinkNode)
		{
			if (configuredViewLinkNode == null) return null;
			if (configuredViewLinkNode.Is(typedRuleSet.Structure.ConfiguredView))
				return new ConfiguredView(typedRuleSet, configuredViewLinkNode);
			else
				throw new ArgumentException("Unexpected type of LinkNode.");
		}
			
		public View View
		{
			get
			{
				// Follows the key end of the link under the View role. The cast means a view end
				// that is not a link node fails here with an InvalidCastException.
				LinkNode keyNode = (LinkNode)LinkNode.KeyNode(typedRuleSet.Structure.ConfiguredView__View);
				return View.New(typedRuleSet, keyNode);
			}
		}
		public Config Config
		{
			get
			{
				// The config end is passed on as a plain HeapNode, and Config.New decides what to
				// do with it.
				HeapNode keyNode = LinkNode.KeyNode(typedRuleSet.Structure.ConfiguredView__Config);
				return Config.New(typedRuleSet, keyNode);
			}
		}
		
		/// <summary>
		/// Looks up by creation order among all column kinds, so the position counts every column,
		/// not just one subtype.
		/// </summary>
		public ConfiguredColumn ConfiguredColumn(int creationOrder)
		{
			TreeNode node = Node.Child(typedRuleSet.Structure.ConfiguredColumn, creationOrder);
			return global::Norrizo.Ralvivia.TypedRuleSet.ConfiguredColumn.New(typedRuleSet, node);
		}
		public ConfiguredColumns ConfiguredColumns
		{
			get
			{
				// A fresh list is built on each read, so inserting a column afterwards does not
				// change a collection already returned.
				List<ConfiguredColumn> items = new List<ConfiguredColumn>();
				foreach(TreeNode node in Node.Children(typedRuleSet.Structure.ConfiguredColumn))
				{
					items.Add(global::Norrizo.Ralvivia.TypedRuleSet.ConfiguredColumn.New(typedRuleSet, node));
				}
				return new ConfiguredColumns(typedRuleSet, items);
			}
		} 
			
		public DisplayedColumn DisplayedColumn(int creationOrder)
		{
			TreeNode node = Node.Child(typedRuleSet.Structure.ConfiguredColumn, creationOrder);
			// The creation order indexes the shared column list. A missing node, or a position
			// held by another kind of column, returns null instead of throwing.
			if(node != null && node.Is(typedRuleSet.Structure.DisplayedColumn))
			{
				return global::Norrizo.Ralvivia.TypedRuleSet.DisplayedColumn.New(typedRuleSet, node);
			}
			return null;
		}

		public DisplayedColumns DisplayedColumns
		{
			get
			{
				List<DisplayedColumn> items = new List<DisplayedColumn>();
				foreach(TreeNode node in Node.Children(typedRuleSet.Structure.ConfiguredColumn))
				{
					// Skips the sibling columns of other kinds that are stored under the same
					// role.
					if(node.Is(typedRuleSet.Structure.DisplayedColumn))
					{
						items.Add(global::Norrizo.Ralvivia.TypedRuleSet.DisplayedColumn.New(typedRuleSet, node));
					}
					
				}
				return new DisplayedColumns(typedRuleSet, items);
			}
		} 
		public BasicColumn BasicColumn(int creationOrder)
		{
			TreeNode node = Node.Child(typedRuleSet.Structure.ConfiguredColumn, creationOrder);
			if(node != null && node.Is(typedRuleSet.Structure.BasicColumn))
			{
				return global::Norrizo.Ralvivia.TypedRuleSet.BasicColumn.New(typedRuleSet, node);
			}
			return null;
		}

		public BasicColumns BasicColumns
		{
			get
			{
				List<BasicColumn> items = new List<BasicColumn>();
				foreach(TreeNode node in Node.Children(typedRuleSet.Structure.ConfiguredColumn))
				{
					if(node.Is(typedRuleSet.Structure.BasicColumn))
					{
						items.Add(global::Norrizo.Ralvivia.TypedRuleSet.BasicColumn.New(typedRuleSet, node));
					}
					
				}
				return new BasicColumns(typedRuleSet, items);
			}
		} 
		
		public BasicColumn InsertBasicColumn(Column column)
		{
			// Inserts with a null name, so basic columns are reached by creation order. The new
			// node's state points to the given column's node, or holds null when no column is
			// given.
			TreeNode node = Node.InsertChild(typedRuleSet.Structure.BasicColumn, null, 
				new StateNode(TypedRuleSet.Structure.BasicColumn__Column, column == null ? null : column.Node)
			);
			return global::Norrizo.Ralvivia.TypedRuleSet.BasicColumn.New(typedRuleSet, node);
		} 
		
		
		public ModifyingColumn ModifyingColumn(int creationOrder)
		{
			TreeNode node = Node.Child(typedRuleSet.Structure.ConfiguredColumn, creationOrder);
			if(node != null && node.Is(typedRuleSet.Structure.ModifyingColumn))
			{
				return global::Norrizo.Ralvivia.TypedRuleSet.ModifyingColumn.New(typedRuleSet, node);
			}
			return null;
		}

		public ModifyingColumns ModifyingColumns
		{
			get
			{
				List<ModifyingColumn> items = new List<ModifyingColumn>();
				foreach(TreeNode node in Node.Children(typedRuleSet.Structure.ConfiguredColumn))
				{
					if(node.Is(typedRuleSet.Structure.ModifyingColumn))
					{
						items.Add(global::Norrizo.Ralvivia.TypedRuleSet.ModifyingColumn.New(typedRuleSet, node));
					}
					
				}
				return new ModifyingColumns(typedRuleSet, items);
			}
		} 
		

		
		public ModifyingColumn InsertModifyingColumn(ConfiguredColumn modifiedConfiguredColumn)
		{
			// Records a reference to the configured column being modified. Passing null stores a
			// null reference instead of failing.
			TreeNode node = Node.InsertChild(typedRuleSet.Structure.ModifyingColumn, null, 
				new StateNode(TypedRuleSet.Structure.ModifyingColumn__ModifiedConfiguredColumn, modifiedConfiguredColumn == null ? null : modifiedConfiguredColumn.Node)
			);
			return global::Norrizo.Ralvivia.TypedRuleSet.ModifyingColumn.New(typedRuleSet, node);
		} 
		
		
		public HidingColumn HidingColumn(int creationOrder)
		{
			TreeNode node = Node.Child(typedRuleSet.Structure.ConfiguredColumn, creationOrder);
			if(node != null && node.Is(typedRuleSet.Structure.HidingColumn))
			{
				return global::Norrizo.Ralvivia.TypedRuleSet.HidingColumn.New(typedRuleSet, node);
			}
			return null;
		}

		public HidingColumns HidingColumns
		{
			get
			{
				List<HidingColumn> items = new List<HidingColumn>();
				foreach(TreeNode node in Node.Children(typedRuleSet.Structure.ConfiguredColumn))
				{
					if(node.Is(typedRuleSet.Structure.HidingColumn))
					{
						items.Add(global::Norrizo.Ralvivia.TypedRuleSet.HidingColumn.New(typedRuleSet, node));
					}
					
				}
				return new HidingColumns(typedRuleSet, items);
			}
		} 
		

		
		public HidingColumn InsertHidingColumn(DisplayedColumn hiddenDisplayedColumn)
		{
			// Only a displayed column can be hidden, which the parameter type enforces. Null
			// stores an empty reference.
			TreeNode node = Node.InsertChild(typedRuleSet.Structure.HidingColumn, null, 
				new StateNode(TypedRuleSet.Structure.HidingColumn__HiddenDisplayedColumn, hiddenDisplayedColumn == null ? null : hiddenDisplayedColumn.Node)
			);
			return global::Norrizo.Ralvivia.TypedRuleSet.HidingColumn.New(typedRuleSet, node);
		} 
		
		
		public NodeFiltering NodeFiltering(string name)
		{
			// Unlike columns, filterings are looked up by name rather than by creation order.
			TreeNode node = Node.Child(typedRuleSet.Structure.NodeFiltering, name);
			return global::Norrizo.Ralvivia.TypedRuleSet.NodeFiltering.New(typedRuleSet, node);
		}
		public NodeFilterings NodeFilterings
		{
			get
			{
				List<NodeFiltering> items = new List<NodeFiltering>();
				foreach(TreeNode node in Node.Children(typedRuleSet.Structure.NodeFiltering))
				{
					items.Add(global::Norrizo.Ralvivia.TypedRuleSet.NodeFiltering.New(typedRuleSet, node));
				}
				return new NodeFilterings(typedRuleSet, items);
			}
		} 
		 
		public NodeFiltering InsertNodeFiltering(string name, string condition)
		{
			// Creates the named filtering and stores the condition text as a field value in the
			// same insert, so no second write is needed.
			TreeNode node = Node.InsertChild(typedRuleSet.Structure.NodeFiltering, name, 
				new FieldValue(TypedRuleSet.Structure.NodeFiltering__Condition, condition)
			);
			return global::Norrizo.Ralvivia.TypedRuleSet.NodeFiltering.New(typedRuleSet, node);
		} 
		
		
		public NodeSorting NodeSorting(string name)
		{
			TreeNode node = Node.Child(typedRuleSet.Structure.NodeSorting, name);
			return global::Norrizo.Ralvivia.TypedRuleSet.NodeSorting.New(typedRuleSet, node);
		}
		public NodeSortings NodeSortings
		{
			get
			{
				List<NodeSorting> items = new List<NodeSorting>();
				foreach(TreeNode node in Node.Children(typedRuleSet.Structure.NodeSorting))
				{
					items.Add(global::Norrizo.Ralvivia.TypedRuleSet.NodeSorting.New(typedRuleSet, node));
				}
				return new NodeSortings(typedRuleSet, items);
			}
		} 
		 
		public NodeSorting InsertNodeSorting(string name)
		{
			// Creates a named sorting with no field values. It can later be found again through
			// NodeSorting(name).
			TreeNode node = Node.InsertChild(typedRuleSet.Structure.NodeSorting, name);
			return global::Norrizo.Ralvivia.TypedRuleSet.NodeSorting.New(typedRuleSet, node);
		} 
		
		

	}
}
