/*
 * Wraps a list of MonoParentGuiVertex elements bound to one TypedRuleSet and exposes whole-list
 * views of it. Getters walk the elements in iteration order and collect one field each, either
 * into a plain List or into a UniqueLinkedList that is then wrapped as another typed list. Setters
 * assign one value to every element and then send a TypedRuleSetBuffer. Sorting, referenced way
 * vertices and referring GuiWayBuilder children are derived the same way.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class MonoParentGuiVertices : __TypedRuleSetObjectList<MonoParentGuiVertex>
	{
		internal MonoParentGuiVertices(TypedRuleSet typedRuleSet, UniqueLinkedList<MonoParentGuiVertex> enumerator) : base(typedRuleSet, enumerator) { }
		internal MonoParentGuiVertices(TypedRuleSet typedRuleSet, List<MonoParentGuiVertex> enumerator) : base(typedRuleSet, enumerator) { }

		#region calculated properties

		/// <summary>
		/// Each element's Kind is added to a UniqueLinkedList, and the result is wrapped with the
		/// same TypedRuleSet. An empty list yields an empty Kinds.
		/// </summary>
		public Kinds Kinds { get { UniqueLinkedList<Kind> uniqueList = new UniqueLinkedList<Kind>(); foreach (var element in this) uniqueList.Add(element.Kind); return new Kinds(this.typedRuleSet, uniqueList); } }

		#endregion

		#region auto generated properties

		/// <summary>
		/// Gives one entry per element in iteration order, keeping duplicates and nulls.
		/// </summary>
		public List<string> Paths { get { List<string> ret = new List<string>(); foreach (var element in this) ret.Add(element.Path); return ret; } }
		/// <summary>
		/// Static, so every instance shares one comparer. string.Compare is culture-sensitive and
		/// places a null Path before any non-null one.
		/// </summary>
		static System.Comparison<MonoParentGuiVertex> comparePath = delegate (MonoParentGuiVertex monoParentGuiVertex1, MonoParentGuiVertex monoParentGuiVertex2) { return string.Compare(monoParentGuiVertex1.Path, monoParentGuiVertex2.Path); };
		/// <summary>
		/// The cast succeeds only if base.Sort returns a MonoParentGuiVertices; any other runtime
		/// type throws InvalidCastException.
		/// </summary>
		public MonoParentGuiVertices SortByPath() { return (MonoParentGuiVertices) base.Sort(comparePath); }

		public List<bool> FollowNextReferenceEdgeses { get { List<bool> ret = new List<bool>(); foreach (var element in this) ret.Add(element.FollowNextReferenceEdges); return ret; } }
		/// <summary>
		/// Send runs once, after the loop has set every element, and still inside the using block.
		/// It is reached even for an empty list. If an assignment throws, Send is skipped but the
		/// buffer is still disposed.
		/// </summary>
		public void SetFollowNextReferenceEdgesAcrossList(bool value) { using (var buffer = new TypedRuleSetBuffer(this.typedRuleSet)) { foreach (var element in this) element.FollowNextReferenceEdges = value; buffer.Send(); } }
		public List<bool?> VertexIsReadonlies { get { List<bool?> ret = new List<bool?>(); foreach (var element in this) ret.Add(element.VertexIsReadonly); return ret; } }
		public void SetVertexIsReadonlyAcrossList(bool? value) { using (var buffer = new TypedRuleSetBuffer(this.typedRuleSet)) { foreach (var element in this) element.VertexIsReadonly = value; buffer.Send(); } }
		public List<bool> UseLabelInTreeViews { get { List<bool> ret = new List<bool>(); foreach (var element in this) ret.Add(element.UseLabelInTreeView); return ret; } }
		public void SetUseLabelInTreeViewAcrossList(bool value) { using (var buffer = new TypedRuleSetBuffer(this.typedRuleSet)) { foreach (var element in this) element.UseLabelInTreeView = value; buffer.Send(); } }
		public List<bool> UseIconInTreeViews { get { List<bool> ret = new List<bool>(); foreach (var element in this) ret.Add(element.UseIconInTreeView); return ret; } }
		public void SetUseIconInTreeViewAcrossList(bool value) { using (var buffer = new TypedRuleSetBuffer(this.typedRuleSet)) { foreach (var element in this) element.UseIconInTreeView = value; buffer.Send(); } }

		#endregion

		#region auto generated GetReferenced methods

		/// <summary>
		/// The referenced vertex is added without a null check.
		/// </summary>
		public WayVertices ReferencedWayVertices { get { UniqueLinkedList<WayVertex> uniqueList = new UniqueLinkedList<WayVertex>(); foreach (var element in this) { var referenced = element.ReferencedWayVertex; uniqueList.Add(referenced); } return new WayVertices(this.typedRuleSet, uniqueList); } }

		#endregion

		#region auto generated GetReferring methods

		/// <summary>
		/// Looks up each element node's child of the GuiWayBuilder structure type. Elements without
		/// that child are skipped, so the result can hold fewer entries than this list.
		/// </summary>
		public GuiWayBuilders GuiWayBuilders { get { UniqueLinkedList<GuiWayBuilder> uniqueList = new UniqueLinkedList<GuiWayBuilder>(); foreach (var element in this) { var referring = element.Node.Child(this.typedRuleSet.Structure.GuiWayBuilder); if ((Norrizo.Ralvivia.WritableNodeSet.Node)referring != null) uniqueList.Add(GuiWayBuilder.New(this.typedRuleSet, referring)); } return new GuiWayBuilders(this.typedRuleSet, uniqueList); } }

		#endregion
	}
}
