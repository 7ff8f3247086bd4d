/*
 * Typed list wrappers over rule-set objects, each built on __TypedRuleSetObjectList and sharing
 * its typedRuleSet. The read-only properties walk the list in order and do one of two things. Some
 * put one value per item into a plain List. Others gather related objects into a UniqueLinkedList
 * wrapped in the matching typed list, taking them either from an item property or from child nodes
 * chosen by a Structure entry. The Set...AcrossList methods assign one value to every item inside
 * a TypedRuleSetBuffer and call Send once after the loop.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet {
	#region public class HeapWayVertices : __TypedRuleSetObjectList<HeapWayVertex>

	public class HeapWayVertices: __TypedRuleSetObjectList<HeapWayVertex> {
		internal HeapWayVertices(TypedRuleSet typedRuleSet, UniqueLinkedList<HeapWayVertex> enumerator) : base(typedRuleSet, enumerator) {
		}
		internal HeapWayVertices(TypedRuleSet typedRuleSet, List<HeapWayVertex> enumerator) : base(typedRuleSet, enumerator) {
		}

		/// <summary>
		/// Collects each item's Kind into a UniqueLinkedList. In contrast, the List built by Paths
		/// below keeps one entry per item, so its index i matches item i.
		/// </summary>
		public Kinds Kinds {get {
			UniqueLinkedList<Kind> listKind = new UniqueLinkedList<Kind>();
			foreach(HeapWayVertex heapWayVertex in this) {
				listKind.Add(heapWayVertex.Kind);
			}
			return new Kinds(typedRuleSet, listKind);
		}}
		/// <summary>
		/// Every Path is added, duplicates and nulls included, in the list's own order.
		/// </summary>
		public List<string> Paths {get {
			List<string> strings = new List<string>();
			foreach(HeapWayVertex heapWayVertex in this) {
				strings.Add(heapWayVertex.Path);
			}

			return strings;
		}}
	
		public HeapWayVertices SortByPath() {
			// string.Compare here is culture-sensitive and ranks null below any string, so items
			// with a null Path come first. For example, "a/c" against "a/b" compares positive,
			// which puts "a/b" ahead.
			return (HeapWayVertices) Sort((HeapWayVertex heapWayVertex1, HeapWayVertex heapWayVertex2) => string.Compare(heapWayVertex1.Path, heapWayVertex2.Path));
		}
	
		/// <summary>
		/// Holds one entry per item in list order. A null from an item stays null in the result
		/// rather than being read as false.
		/// </summary>
		public List<bool?> ViewsAreReadonlies {get {
			List<bool?> boolOrNullValues = new List<bool?>();
			foreach(HeapWayVertex heapWayVertex in this) {
				boolOrNullValues.Add(heapWayVertex.ViewsAreReadonly);
			}
			return boolOrNullValues;
		}}
	
		public void SetViewsAreReadonlyAcrossList(bool? value) {
			// Every assignment in the loop happens while the buffer is open, and Send runs once
			// after all items are set. If a setter throws, Send is skipped, but the using block
			// still disposes the buffer.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach(HeapWayVertex heapWayVertex in this) {
					heapWayVertex.ViewsAreReadonly = value;
				}
				// On an empty list no item is touched, but the buffer is still created and Send is
				// still called.
				buffer.Send();
			}
		}
	
		/// <summary>
		/// Holds one bool per item, aligned with the list's order.
		/// </summary>
		public List<bool> FavoriteWrappingWayVertexes {get {
			List<bool> areWrappingWayVertexes = new List<bool>();
			foreach(HeapWayVertex heapWayVertex in this) {
				areWrappingWayVertexes.Add(heapWayVertex.FavoriteWrappingWayVertex);
			}
			return areWrappingWayVertexes;
		}}
	
		/// <summary>
		/// Uses the same buffered pattern as SetViewsAreReadonlyAcrossList, but the value cannot be
		/// null.
		/// </summary>
		public void SetFavoriteWrappingWayVertexAcrossList(bool value) {
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach(HeapWayVertex heapWayVertex in this) {
					heapWayVertex.FavoriteWrappingWayVertex = value;
				}
				buffer.Send();
			}
		}
	
		public List<bool?> VertexIsReadonlies {get {
			List<bool?> boolOrNullValues = new List<bool?>();
			foreach(HeapWayVertex heapWayVertex in this) {
				boolOrNullValues.Add(heapWayVertex.VertexIsReadonly);
			}
			return boolOrNullValues;
		}}
	
		/// <summary>
		/// The value is nullable, as with ViewsAreReadonly, so one buffered pass can write null to
		/// every item.
		/// </summary>
		public void SetVertexIsReadonlyAcrossList(bool? value) {
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach(HeapWayVertex heapWayVertex in this) {
					heapWayVertex.VertexIsReadonly = value;
				}
				buffer.Send();
			}
		}
	
		public List<bool> UseLabelInTreeViews {get {
			List<bool> areLabelInTreeViews = new List<bool>();
			foreach(HeapWayVertex heapWayVertex in this) {
				areLabelInTreeViews.Add(heapWayVertex.UseLabelInTreeView);
			}
			return areLabelInTreeViews;
		}}
	
		/// <summary>
		/// Follows the same buffered pattern: all items are assigned first, then Send is called
		/// once.
		/// </summary>
		public void SetUseLabelInTreeViewAcrossList(bool value) {
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach(HeapWayVertex heapWayVertex in this) {
					heapWayVertex.UseLabelInTreeView = value;
				}
				buffer.Send();
			}
		}
	
		public List<bool> UseIconInTreeViews {get {
			List<bool> areIconInTreeViews = new List<bool>();
			foreach(HeapWayVertex heapWayVertex in this) {
				areIconInTreeViews.Add(heapWayVertex.UseIconInTreeView);
			}
			return areIconInTreeViews;
		}}
	
		/// <summary>
		/// Follows the same buffered pattern: all items are assigned first, then Send is called
		/// once.
		/// </summary>
		public void SetUseIconInTreeViewAcrossList(bool value) {
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach(HeapWayVertex heapWayVertex in this) {
					heapWayVertex.UseIconInTreeView = value;
				}
				buffer.Send();
			}
		}
		
		/// <summary>
		/// Each item's TargetWayVertex, when it has one, is gathered into a UniqueLinkedList, so
		/// positions do not map back to the source items.
		/// </summary>
		public WayVertices TargetWayVertices {get {
			UniqueLinkedList<WayVertex> listWayVertex = new UniqueLinkedList<WayVertex>();
			WayVertex value;
			foreach(HeapWayVertex heapWayVertex in this) {
				// The property is read once per item into value, so the null check and the add
				// both see the same result.
				value = heapWayVertex.TargetWayVertex;
				if (value != null) {
					listWayVertex.Add(value);
				}
			}
			return new WayVertices(typedRuleSet, listWayVertex);
		}}
		
		
		public WayBuilders WayBuilders {get {
			UniqueLinkedList<WayBuilder> listWayBuilder = new UniqueLinkedList<WayBuilder>();
			OnlyNode node;
			foreach(HeapWayVertex heapWayVertex in this) {
				// Looks for a child node of the Structure.WayBuilder type under each item's node.
				// Items without one add nothing, so the result can hold fewer entries than this
				// list.
				node = heapWayVertex.Node.Child(typedRuleSet.Structure.WayBuilder);
				if (node != null) {
					listWayBuilder.Add(WayBuilder.New(typedRuleSet, node));
				}
			}
			return new WayBuilders(typedRuleSet, listWayBuilder);
		}}
		
		public GuiWayBuilders GuiWayBuilders {get {
			UniqueLinkedList<GuiWayBuilder> listGuiWayBuilder = new UniqueLinkedList<GuiWayBuilder>();
			OnlyNode node;
			foreach(HeapWayVertex heapWayVertex in this) {
				// Works the same way with the GuiWayBuilder child. Each child found becomes one
				// GuiWayBuilder via GuiWayBuilder.New.
				node = heapWayVertex.Node.Child(typedRuleSet.Structure.GuiWayBuilder);
				if (node != null) {
					listGuiWayBuilder.Add(GuiWayBuilder.New(typedRuleSet, node));
				}
			}
			return new GuiWayBuilders(typedRuleSet, listGuiWayBuilder);
		}}
	}
	#endregion
	#region public class HeapVertices : __TypedRuleSetObjectList<HeapVertex>

	/// <summary>
	/// Uses the same projection, sorting and buffered-set pattern as HeapWayVertices, over
	/// HeapVertex items.
	/// </summary>
	public class HeapVertices: __TypedRuleSetObjectList<HeapVertex> {
		internal HeapVertices(TypedRuleSet typedRuleSet, UniqueLinkedList<HeapVertex> enumerator) : base(typedRuleSet, enumerator) {
		}
		internal HeapVertices(TypedRuleSet typedRuleSet, List<HeapVertex> enumerator) : base(typedRuleSet, enumerator) {
		}

		public Kinds Kinds {get {
			UniqueLinkedList<Kind> listKind = new UniqueLinkedList<Kind>();
			foreach(HeapVertex heapVertex in this) {
				listKind.Add(heapVertex.Kind);
			}
			return new Kinds(typedRuleSet, listKind);
		}}
		public List<string> Paths {get {
			List<string> strings = new List<string>();
			foreach(HeapVertex heapVertex in this) {
				strings.Add(heapVertex.Path);
			}

			return strings;
		}}
	
		public HeapVertices SortByPath() {
			// Uses the same ordering rule as HeapWayVertices.SortByPath: culture-sensitive, with
			// null paths first.
			return (HeapVertices) Sort((HeapVertex heapVertex1, HeapVertex heapVertex2) => string.Compare(heapVertex1.Path, heapVertex2.Path));
		}
	
		public List<bool?> VertexIsReadonlies {get {
			List<bool?> boolOrNullValues = new List<bool?>();
			foreach(HeapVertex heapVertex in this) {
				boolOrNullValues.Add(heapVertex.VertexIsReadonly);
			}
			return boolOrNullValues;
		}}
	
		public void SetVertexIsReadonlyAcrossList(bool? value) {
			// Assigns every item first, then calls Send once. A throwing setter skips Send, but
			// the buffer is still disposed.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach(HeapVertex heapVertex in this) {
					heapVertex.VertexIsReadonly = value;
				}
				buffer.Send();
			}
		}
	
		public List<bool> UseLabelInTreeViews {get {
			List<bool> areLabelInTreeViews = new List<bool>();
			foreach(HeapVertex heapVertex in this) {
				areLabelInTreeViews.Add(heapVertex.UseLabelInTreeView);
			}
			return areLabelInTreeViews;
		}}
	
		public void SetUseLabelInTreeViewAcrossList(bool value) {
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach(HeapVertex heapVertex in this) {
					heapVertex.UseLabelInTreeView = value;
				}
				buffer.Send();
			}
		}
	
		public List<bool> UseIconInTreeViews {get {
			List<bool> areIconInTreeViews = new List<bool>();
			foreach(HeapVertex heapVertex in this) {
				areIconInTreeViews.Add(heapVertex.UseIconInTreeView);
			}
			return areIconInTreeViews;
		}}
	
		public void SetUseIconInTreeViewAcrossList(bool value) {
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach(HeapVertex heapVertex in this) {
					heapVertex.UseIconInTreeView = value;
				}
				buffer.Send();
			}
		}
		
		public GuiWayBuilders GuiWayBuilders {get {
			UniqueLinkedList<GuiWayBuilder> listGuiWayBuilder = new UniqueLinkedList<GuiWayBuilder>();
			OnlyNode node;
			foreach(HeapVertex heapVertex in this) {
				// Only items whose node has a GuiWayBuilder child contribute to the result.
				node = heapVertex.Node.Child(typedRuleSet.Structure.GuiWayBuilder);
				if (node != null) {
					listGuiWayBuilder.Add(GuiWayBuilder.New(typedRuleSet, node));
				}
			}
			return new GuiWayBuilders(typedRuleSet, listGuiWayBuilder);
		}}
	}
	#endregion
	#region public class DeletingIncomingEvents : __TypedRuleSetObjectList<DeletingIncomingEvent>

	public class DeletingIncomingEvents: __TypedRuleSetObjectList<DeletingIncomingEvent> {
		internal DeletingIncomingEvents(TypedRuleSet typedRuleSet, UniqueLinkedList<DeletingIncomingEvent> enumerator) : base(typedRuleSet, enumerator) {
		}
		internal DeletingIncomingEvents(TypedRuleSet typedRuleSet, List<DeletingIncomingEvent> enumerator) : base(typedRuleSet, enumerator) {
		}

		/// <summary>
		/// Gathers each event's Kind, in list order, into a UniqueLinkedList.
		/// </summary>
		public Kinds Kinds {get {
			UniqueLinkedList<Kind> listKind = new UniqueLinkedList<Kind>();
			foreach(DeletingIncomingEvent deletingIncomingEvent in this) {
				listKind.Add(deletingIncomingEvent.Kind);
			}
			return new Kinds(typedRuleSet, listKind);
		}}
		
		public IncomingEvents IncomingEvents {get {
			UniqueLinkedList<IncomingEvent> listIncomingEvent = new UniqueLinkedList<IncomingEvent>();
			HeapNode node;
			foreach(DeletingIncomingEvent deletingIncomingEvent in this) {
				// Here the child lookup yields a HeapNode, not the OnlyNode used above. Events
				// without an IncomingEvent child are skipped.
				node = deletingIncomingEvent.Node.Child(typedRuleSet.Structure.IncomingEvent);
				if (node != null) {
					listIncomingEvent.Add(IncomingEvent.New(typedRuleSet, node));
				}
			}
			return new IncomingEvents(typedRuleSet, listIncomingEvent);
		}}
	}
	#endregion
	#region public class ConfiguredViews : __TypedRuleSetObjectList<ConfiguredView>

	public class ConfiguredViews: __TypedRuleSetObjectList<ConfiguredView> {
		internal ConfiguredViews(TypedRuleSet typedRuleSet, UniqueLinkedList<ConfiguredView> enumerator) : base(typedRuleSet, enumerator) {
		}
		internal ConfiguredViews(TypedRuleSet typedRuleSet, List<ConfiguredView> enumerator) : base(typedRuleSet, enumerator) {
		}

		/// <summary>
		/// Takes each configured view's View, in list order, and wraps the collected values as
		/// Views.
		/// </summary>
		public Views Views {get {
			UniqueLinkedList<View> listView = new UniqueLinkedList<View>();
			foreach(ConfiguredView configuredView in this) {
				listView.Add(configuredView.View);
			}
			return new Views(typedRuleSet, listView);
		}}
		
		/// <summary>
		/// Takes each configured view's Config the same way, one lookup per item.
		/// </summary>
		public Configs Configs {get {
			UniqueLinkedList<Config> listConfig = new UniqueLinkedList<Config>();
			foreach(ConfiguredView configuredView in this) {
				listConfig.Add(configuredView.Config);
			}
			return new Configs(typedRuleSet, listConfig);
		}}

		public ConfiguredColumns ConfiguredColumns {get {
			UniqueLinkedList<ConfiguredColumn> listConfiguredColumn = new UniqueLinkedList<ConfiguredColumn>();
			foreach(ConfiguredView configuredView in this) {
				// Walks every ConfiguredColumn child of each item, so the result is flattened view
				// by view. For example, two views with 3 and 2 such children give up to 5 entries,
				// with the first view's children first.
				foreach(TreeNode node in configuredView.Node.Children(typedRuleSet.Structure.ConfiguredColumn)) {
					listConfiguredColumn.Add(ConfiguredColumn.New(typedRuleSet, node));
				}
			}
			return new ConfiguredColumns(typedRuleSet, listConfiguredColumn);
		}}
		
		public DisplayedColumns DisplayedColumns {get {
			UniqueLinkedList<DisplayedColumn> listDisplayedColumn = new UniqueLinkedList<DisplayedColumn>();
			foreach(ConfiguredView configuredView in this) {
				// Flattens the same way as ConfiguredColumns, over DisplayedColumn children.
				foreach(TreeNode node in configuredView.Node.Children(typedRuleSet.Structure.DisplayedColumn)) {
					listDisplayedColumn.Add(DisplayedColumn.New(typedRuleSet, node));
				}
			}
			return new DisplayedColumns(typedRuleSet, listDisplayedColumn);
		}}
		
		public BasicColumns BasicColumns {get {
			UniqueLinkedList<BasicColumn> listBasicColumn = new UniqueLinkedList<BasicColumn>();
			foreach(ConfiguredView configuredView in this) {
				// Flattens the same way as ConfiguredColumns, over BasicColumn children.
				foreach(TreeNode node in configuredView.Node.Children(typedRuleSet.Structure.BasicColumn)) {
					listBasicColumn.Add(BasicColumn.New(typedRuleSet, node));
				}
			}
			return new BasicColumns(typedRuleSet, listBasicColumn);
		}}
		
		public ModifyingColumns ModifyingColumns {get {
			UniqueLinkedList<ModifyingColumn> listModifyingColumn = new UniqueLinkedList<ModifyingColumn>();
			foreach(ConfiguredView configuredView in this) {
				// Flattens the same way as ConfiguredColumns, over ModifyingColumn children.
				foreach(TreeNode node in configuredView.Node.Children(typedRuleSet.Structure.ModifyingColumn)) {
					listModifyingColumn.Add(ModifyingColumn.New(typedRuleSet, node));
				}
			}
			return new ModifyingColumns(typedRuleSet, listModifyingColumn);
		}}
		
		public HidingColumns HidingColumns {get {
			UniqueLinkedList<HidingColumn> listHidingColumn = new UniqueLinkedList<HidingColumn>();
			foreach(ConfiguredView configuredView in this) {
				// Flattens the same way as ConfiguredColumns, over HidingColumn children.
				foreach(TreeNode node in configuredView.Node.Children(typedRuleSet.Structure.HidingColumn)) {
					listHidingColumn.Add(HidingColumn.New(typedRuleSet, node));
				}
			}
			return new HidingColumns(typedRuleSet, listHidingColumn);
		}}
		
		public NodeFilterings NodeFilterings {get {
			UniqueLinkedList<NodeFiltering> listNodeFiltering = new UniqueLinkedList<NodeFiltering>();
			foreach(ConfiguredView configuredView in this) {
				// Flattens the same way as ConfiguredColumns, over NodeFiltering children. A view
				// with no such child adds nothing.
				foreach(TreeNode node in configuredView.Node.Children(typedRuleSet.Structure.NodeFiltering)) {
					listNodeFiltering.Add(NodeFiltering.New(typedRuleSet, node));
				}
			}
			return new NodeFilterings(typedRuleSet, listNodeFiltering);
		}}
		
		public NodeSortings NodeSortings {get {
			UniqueLinkedList<NodeSorting> listNodeSorting = new UniqueLinkedList<NodeSorting>();
			foreach(ConfiguredView configuredView in this) {
				// Flattens the same way as ConfiguredColumns, over NodeSorting children. An empty
				// list returns an empty NodeSortings.
				foreach(TreeNode node in configuredView.Node.Children(typedRuleSet.Structure.NodeSorting)) {
					listNodeSorting.Add(NodeSorting.New(typedRuleSet, node));
				}
			}
			return new NodeSortings(typedRuleSet, listNodeSorting);
		}}
	}
	#endregion
}
