/*
 * Wraps a list of HeapGuiVertex objects tied to one TypedRuleSet and works on all of them at once.
 * Getters copy one field from every element into a List, in the list's order. Other getters gather
 * related objects into typed collections tied to the same rule set. Setters give every element the
 * same value inside a TypedRuleSetBuffer, and sort methods order the list by a string field.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Each member reads the typedRuleSet field from the base class, so every collection it builds
	/// stays tied to the rule set of this list.
	/// </summary>
	public class HeapGuiVertices : __TypedRuleSetObjectList<HeapGuiVertex>
	{
		//______________________extracted properties_____________________
		public Kinds									 Kinds { get {UniqueLinkedList<Kind> list = new UniqueLinkedList<Kind>(); foreach(HeapGuiVertex obj in this) list.Add(obj.Kind); return new Kinds(typedRuleSet,list);} }
		/// <summary>
		/// The result has one entry per vertex, duplicates and nulls included, so its index matches
		/// the vertex's position in the enumeration.
		/// </summary>
		public List<string>								 Paths { get {List<string> list = new List<string>(); foreach(HeapGuiVertex obj in this) list.Add(obj.Path); return list;} }
		/// <summary>
		/// string.Compare sorts by culture and puts a null Path before any string; for example "b"
		/// against "a" gives a positive result, so the vertex with "a" comes first. The result of
		/// the base Sort is cast back to HeapGuiVertices.
		/// </summary>
		public HeapGuiVertices							 SortByPath() {return (HeapGuiVertices) Sort(delegate(HeapGuiVertex heapGuiVertex1, HeapGuiVertex heapGuiVertex2){return string.Compare(heapGuiVertex1.Path,heapGuiVertex2.Path);});} 
		public List<bool>								 FollowNextReferenceEdgeses { get {List<bool> list = new List<bool>(); foreach(HeapGuiVertex obj in this) list.Add(obj.FollowNextReferenceEdges); return list;} }
		/// <summary>
		/// All assignments run while one buffer is open, and Send is called once after the loop. If
		/// an assignment throws, Send is skipped and only Dispose runs.
		/// </summary>
		public void										 SetFollowNextReferenceEdgesAcrossList(bool value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(HeapGuiVertex obj in this) obj.FollowNextReferenceEdges = value; buffer.Send();}}		
		public List<bool?>								 VertexIsReadonlies { get {List<bool?> list = new List<bool?>(); foreach(HeapGuiVertex obj in this) list.Add(obj.VertexIsReadonly); return list;} }
		/// <summary>
		/// A nullable value is passed on as it is, so null sets VertexIsReadonly to null on every
		/// vertex.
		/// </summary>
		public void										 SetVertexIsReadonlyAcrossList(bool? value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(HeapGuiVertex obj in this) obj.VertexIsReadonly = value; buffer.Send();}}		
		public List<bool>								 UseLabelInTreeViews { get {List<bool> list = new List<bool>(); foreach(HeapGuiVertex obj in this) list.Add(obj.UseLabelInTreeView); return list;} }
		public void										 SetUseLabelInTreeViewAcrossList(bool value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(HeapGuiVertex obj in this) obj.UseLabelInTreeView = value; buffer.Send();}}		
		public List<bool>								 UseIconInTreeViews { get {List<bool> list = new List<bool>(); foreach(HeapGuiVertex obj in this) list.Add(obj.UseIconInTreeView); return list;} }
		public void										 SetUseIconInTreeViewAcrossList(bool value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(HeapGuiVertex obj in this) obj.UseIconInTreeView = value; buffer.Send();}}		
		/// <summary>
		/// Each vertex's ReferencedWayVertex is added as it is, with no null check, before the list
		/// is wrapped in a WayVertices.
		/// </summary>
		public WayVertices								 ReferencedWayVertices { get {UniqueLinkedList<WayVertex> list = new UniqueLinkedList<WayVertex>(); WayVertex obj1; foreach(HeapGuiVertex obj in this) {obj1 = obj.ReferencedWayVertex; list.Add(obj1);} return new WayVertices(typedRuleSet,list);} }
		/// <summary>
		/// Looks up each vertex's GuiWayBuilder child node and skips vertices without one. With
		/// three vertices, two of which have such a child, the result holds two builders made by
		/// GuiWayBuilder.New. The cast is direct, so a child that is not an OnlyNode throws.
		/// </summary>
		public GuiWayBuilders							 GuiWayBuilders { get {UniqueLinkedList<GuiWayBuilder> list = new UniqueLinkedList<GuiWayBuilder>(); OnlyNode node; foreach(HeapGuiVertex obj in this) {node = (OnlyNode) obj.Node.Child(typedRuleSet.Structure.GuiWayBuilder); if (node!=null) list.Add(GuiWayBuilder.New(typedRuleSet,node));} return new GuiWayBuilders(typedRuleSet,list);} }
		/// <summary>
		/// The two constructors accept either list type and pass it unchanged to the base class.
		/// </summary>
		internal HeapGuiVertices(TypedRuleSet typedRuleSet,UniqueLinkedList<HeapGuiVertex> enumerator): base(typedRuleSet,enumerator){}
		internal HeapGuiVertices(TypedRuleSet typedRuleSet,List<HeapGuiVertex> enumerator): base(typedRuleSet,enumerator){}
	}
}
