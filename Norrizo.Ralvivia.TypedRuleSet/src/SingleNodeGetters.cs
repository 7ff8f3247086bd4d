/*
 * Holds a set of SingleNodeGetter objects tied to one TypedRuleSet, with bulk access to their
 * fields. Scalar fields are read into plain Lists and written across every item through a
 * TypedRuleSetBuffer, with Send called once after the loop. String fields can also be sorted with
 * string.Compare. Fields that hold other rule-set objects are gathered into UniqueLinkedList
 * collections and wrapped in their typed list classes with the same typedRuleSet. Incoming events
 * are looked up as child nodes of each item's node.
 */
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class SingleNodeGetters : __TypedRuleSetObjectList<SingleNodeGetter>
	{
		internal SingleNodeGetters(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<SingleNodeGetter> enumerator) : base(typedRuleSet, enumerator) { }
		internal SingleNodeGetters(TypedRuleSet typedRuleSet, List<SingleNodeGetter> enumerator) : base(typedRuleSet, enumerator) { }
		/// <summary>
		/// Adds each item's PropertyGroup in iteration order; no null check is made in this loop,
		/// so whatever the getter returns is handed to UniqueLinkedList.Add.
		/// </summary>
		public PropertyGroups PropertyGroups { get { var result = new Norrizo.Tools.Common.UniqueLinkedList<PropertyGroup>(); foreach (var item in this) result.Add(item.PropertyGroup); return new PropertyGroups(typedRuleSet, result); } }
		public List<string> Codes { get { var result = new List<string>(); foreach (var item in this) result.Add(item.Code); return result; } }
		/// <summary>
		/// Orders by Code using string.Compare: codes "b2", "a1" and null sort as null, "a1", "b2";
		/// the cast throws InvalidCastException unless Sort returns a SingleNodeGetters instance.
		/// </summary>
		public SingleNodeGetters SortByCode() { return (SingleNodeGetters)Sort((SingleNodeGetter singleNodeGetter1, SingleNodeGetter singleNodeGetter2) => { return string.Compare(singleNodeGetter1.Code, singleNodeGetter2.Code); }); }
		public List<string> Plurals { get { var result = new List<string>(); foreach (var item in this) result.Add(item.Plural); return result; } }
		public void SetPluralAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Plural = value; buffer.Send(); } }
		public SingleNodeGetters SortByPlural() { return (SingleNodeGetters)Sort((SingleNodeGetter singleNodeGetter1, SingleNodeGetter singleNodeGetter2) => { return string.Compare(singleNodeGetter1.Plural, singleNodeGetter2.Plural); }); }
		public List<string> Formulas { get { var result = new List<string>(); foreach (var item in this) result.Add(item.Formula); return result; } }
		public void SetFormulaAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Formula = value; buffer.Send(); } }
		public SingleNodeGetters SortByFormula() { return (SingleNodeGetters)Sort((SingleNodeGetter singleNodeGetter1, SingleNodeGetter singleNodeGetter2) => { return string.Compare(singleNodeGetter1.Formula, singleNodeGetter2.Formula); }); }
		/// <summary>
		/// Returns one bool per item in iteration order, so the list's length always equals the
		/// number of items.
		/// </summary>
		public List<bool> ShowInViewses { get { var result = new List<bool>(); foreach (var item in this) result.Add(item.ShowInViews); return result; } }
		public void SetShowInViewsAcrossList(bool value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.ShowInViews = value; buffer.Send(); } }
		public List<string> Names { get { var result = new List<string>(); foreach (var item in this) result.Add(item.Name); return result; } }
		public void SetNameAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Name = value; buffer.Send(); } }
		public SingleNodeGetters SortByName() { return (SingleNodeGetters)Sort((SingleNodeGetter singleNodeGetter1, SingleNodeGetter singleNodeGetter2) => { return string.Compare(singleNodeGetter1.Name, singleNodeGetter2.Name); }); }
		public List<string> Headers { get { var result = new List<string>(); foreach (var item in this) result.Add(item.Header); return result; } }
		public void SetHeaderAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Header = value; buffer.Send(); } }
		public SingleNodeGetters SortByHeader() { return (SingleNodeGetters)Sort((SingleNodeGetter singleNodeGetter1, SingleNodeGetter singleNodeGetter2) => { return string.Compare(singleNodeGetter1.Header, singleNodeGetter2.Header); }); }
		public List<string> Descriptions { get { var result = new List<string>(); foreach (var item in this) result.Add(item.Description); return result; } }
		public void SetDescriptionAcrossList(string value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Description = value; buffer.Send(); } }
		public SingleNodeGetters SortByDescription() { return (SingleNodeGetters)Sort((SingleNodeGetter singleNodeGetter1, SingleNodeGetter singleNodeGetter2) => { return string.Compare(singleNodeGetter1.Description, singleNodeGetter2.Description); }); }
		public List<int> Ranks { get { var result = new List<int>(); foreach (var item in this) result.Add(item.Rank); return result; } }
		/// <summary>
		/// Every item gets the same rank, so after this call all items tie on Rank; for example,
		/// passing 5 to three getters leaves Ranks as 5, 5, 5.
		/// </summary>
		public void SetRankAcrossList(int value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.Rank = value; buffer.Send(); } }
		public List<bool> UseTextStyleForNameAndHeaders { get { var result = new List<bool>(); foreach (var item in this) result.Add(item.UseTextStyleForNameAndHeader); return result; } }
		/// <summary>
		/// As with the other bulk setters, Send runs only after the last item is set, and a
		/// throwing setter skips Send while the buffer is still disposed.
		/// </summary>
		public void SetUseTextStyleForNameAndHeaderAcrossList(bool value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.UseTextStyleForNameAndHeader = value; buffer.Send(); } }
		public List<bool> TriggeredOnInserts { get { var result = new List<bool>(); foreach (var item in this) result.Add(item.TriggeredOnInsert); return result; } }
		public void SetTriggeredOnInsertAcrossList(bool value) { using (var buffer = new TypedRuleSetBuffer(typedRuleSet)) { foreach (var item in this) item.TriggeredOnInsert = value; buffer.Send(); } }
		/// <summary>
		/// Each item's ReturnedKind is read into a local and added without a null check, then the
		/// collection is wrapped as Kinds bound to the same typedRuleSet.
		/// </summary>
		public Kinds ReturnedKinds { get { var result = new Norrizo.Tools.Common.UniqueLinkedList<Kind>(); Kind item_kind; foreach (var item in this) { item_kind = item.ReturnedKind; result.Add(item_kind); } return new Kinds(typedRuleSet, result); } }
		/// <summary>
		/// Follows the same pattern as ReturnedKinds, collecting each item's NodeEditor into an
		/// Editors list.
		/// </summary>
		public Editors NodeEditors { get { var result = new Norrizo.Tools.Common.UniqueLinkedList<Editor>(); Editor item_editor; foreach (var item in this) { item_editor = item.NodeEditor; result.Add(item_editor); } return new Editors(typedRuleSet, result); } }
		public TextStyles NodeTextStyles { get { var result = new Norrizo.Tools.Common.UniqueLinkedList<TextStyle>(); TextStyle item_textStyle; foreach (var item in this) { item_textStyle = item.NodeTextStyle; result.Add(item_textStyle); } return new TextStyles(typedRuleSet, result); } }
		public TextAlignments NodeTextAlignments { get { var result = new Norrizo.Tools.Common.UniqueLinkedList<TextAlignment>(); TextAlignment item_textAlignment; foreach (var item in this) { item_textAlignment = item.NodeTextAlignment; result.Add(item_textAlignment); } return new TextAlignments(typedRuleSet, result); } }
		/// <summary>
		/// For each item, the child of its Node under the rule set's IncomingEvent structure entry
		/// is looked up. Items with no such child are skipped, so the result can be shorter than
		/// this list: three getters where one lacks the child give two IncomingEvents. Casting both
		/// sides to Node makes the null test resolve against the Node type instead of HeapNode.
		/// Each child found is wrapped through IncomingEvent.New before it is added.
		/// </summary>
		public IncomingEvents IncomingEvents { get { var result = new Norrizo.Tools.Common.UniqueLinkedList<IncomingEvent>(); Norrizo.Ralvivia.WritableNodeSet.HeapNode result_node; foreach (var item in this) { result_node = item.Node.Child(typedRuleSet.Structure.IncomingEvent); if ((Norrizo.Ralvivia.WritableNodeSet.Node)result_node != (Norrizo.Ralvivia.WritableNodeSet.Node)null) result.Add(IncomingEvent.New(typedRuleSet, result_node)); } return new IncomingEvents(typedRuleSet, result); } }
	}
}
