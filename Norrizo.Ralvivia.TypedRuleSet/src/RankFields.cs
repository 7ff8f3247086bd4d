/*
 * Wraps a list of RankField objects tied to one TypedRuleSet and gives bulk access to their
 * settings. Getters copy each field's value into a List in list order, or gather related objects
 * into typed collections tied to the same rule set. Each AcrossList setter gives every field the
 * same value inside one TypedRuleSetBuffer, calling Send after the loop. The SortBy methods order
 * the list with culture-sensitive string.Compare on one string property.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class RankFields : __TypedRuleSetObjectList<RankField>
	{
		//______________________extracted properties_____________________
		public PropertyGroups							 PropertyGroups { get {UniqueLinkedList<PropertyGroup> list = new UniqueLinkedList<PropertyGroup>(); foreach(RankField obj in this) list.Add(obj.PropertyGroup); return new PropertyGroups(typedRuleSet,list);} }
		/// <summary>
		/// The result has one Code per field, with nulls and duplicates kept, at the same index as
		/// the field.
		/// </summary>
		public List<string>								 Codes { get {List<string> list = new List<string>(); foreach(RankField obj in this) list.Add(obj.Code); return list;} }
		/// <summary>
		/// string.Compare puts a null Code first, and two nulls compare equal; the base Sort result
		/// is cast back to RankFields.
		/// </summary>
		public RankFields								 SortByCode() {return (RankFields) Sort(delegate(RankField rankField1, RankField rankField2){return string.Compare(rankField1.Code,rankField2.Code);});} 
		public List<string>								 Formats { get {List<string> list = new List<string>(); foreach(RankField obj in this) list.Add(obj.Format); return list;} }
		/// <summary>
		/// Every assignment happens inside the using block, and Send runs only if the whole loop
		/// finishes; Dispose runs in either case.
		/// </summary>
		public void										 SetFormatAcrossList(string value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(RankField obj in this) obj.Format = value; buffer.Send();}}		
		public RankFields								 SortByFormat() {return (RankFields) Sort(delegate(RankField rankField1, RankField rankField2){return string.Compare(rankField1.Format,rankField2.Format);});} 
		public List<bool>								 UniqueInKinds { get {List<bool> list = new List<bool>(); foreach(RankField obj in this) list.Add(obj.UniqueInKind); return list;} }
		/// <summary>
		/// Gives every field the same UniqueInKind flag, true or false, in one buffered pass.
		/// </summary>
		public void										 SetUniqueInKindAcrossList(bool value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(RankField obj in this) obj.UniqueInKind = value; buffer.Send();}}		
		public List<bool>								 AllowNulls { get {List<bool> list = new List<bool>(); foreach(RankField obj in this) list.Add(obj.AllowNull); return list;} }
		public void										 SetAllowNullAcrossList(bool value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(RankField obj in this) obj.AllowNull = value; buffer.Send();}}		
		public List<string>								 DefaultValues { get {List<string> list = new List<string>(); foreach(RankField obj in this) list.Add(obj.DefaultValue); return list;} }
		public void										 SetDefaultValueAcrossList(string value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(RankField obj in this) obj.DefaultValue = value; buffer.Send();}}		
		/// <summary>
		/// Ordering uses the DefaultValue strings, so "10" sorts before "9" because characters are
		/// compared, not numbers.
		/// </summary>
		public RankFields								 SortByDefaultValue() {return (RankFields) Sort(delegate(RankField rankField1, RankField rankField2){return string.Compare(rankField1.DefaultValue,rankField2.DefaultValue);});} 
		public List<bool>								 UniqueInParents { get {List<bool> list = new List<bool>(); foreach(RankField obj in this) list.Add(obj.UniqueInParent); return list;} }
		public void										 SetUniqueInParentAcrossList(bool value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(RankField obj in this) obj.UniqueInParent = value; buffer.Send();}}		
		public List<string>								 Names { get {List<string> list = new List<string>(); foreach(RankField obj in this) list.Add(obj.Name); return list;} }
		/// <summary>
		/// Gives every field in the list the same Name.
		/// </summary>
		public void										 SetNameAcrossList(string value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(RankField obj in this) obj.Name = value; buffer.Send();}}		
		public RankFields								 SortByName() {return (RankFields) Sort(delegate(RankField rankField1, RankField rankField2){return string.Compare(rankField1.Name,rankField2.Name);});} 
		public List<string>								 Headers { get {List<string> list = new List<string>(); foreach(RankField obj in this) list.Add(obj.Header); return list;} }
		public void										 SetHeaderAcrossList(string value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(RankField obj in this) obj.Header = value; buffer.Send();}}		
		public RankFields								 SortByHeader() {return (RankFields) Sort(delegate(RankField rankField1, RankField rankField2){return string.Compare(rankField1.Header,rankField2.Header);});} 
		public List<string>								 Descriptions { get {List<string> list = new List<string>(); foreach(RankField obj in this) list.Add(obj.Description); return list;} }
		public void										 SetDescriptionAcrossList(string value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(RankField obj in this) obj.Description = value; buffer.Send();}}		
		public RankFields								 SortByDescription() {return (RankFields) Sort(delegate(RankField rankField1, RankField rankField2){return string.Compare(rankField1.Description,rankField2.Description);});} 
		/// <summary>
		/// Ranks is read and set here but not sorted; the list keeps one int per field in
		/// enumeration order.
		/// </summary>
		public List<int>								 Ranks { get {List<int> list = new List<int>(); foreach(RankField obj in this) list.Add(obj.Rank); return list;} }
		/// <summary>
		/// Gives every field the same Rank; for example, passing 3 to a list of four fields leaves
		/// Ranks as 3, 3, 3, 3.
		/// </summary>
		public void										 SetRankAcrossList(int value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(RankField obj in this) obj.Rank = value; buffer.Send();}}		
		public List<bool>								 UseTextStyleForNameAndHeaders { get {List<bool> list = new List<bool>(); foreach(RankField obj in this) list.Add(obj.UseTextStyleForNameAndHeader); return list;} }
		public void										 SetUseTextStyleForNameAndHeaderAcrossList(bool value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(RankField obj in this) obj.UseTextStyleForNameAndHeader = value; buffer.Send();}}		
		public List<bool>								 TriggeredOnInserts { get {List<bool> list = new List<bool>(); foreach(RankField obj in this) list.Add(obj.TriggeredOnInsert); return list;} }
		public void										 SetTriggeredOnInsertAcrossList(bool value) { using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {foreach(RankField obj in this) obj.TriggeredOnInsert = value; buffer.Send();}}		
		/// <summary>
		/// Each field's NodeEditor is added as it is, with no null check, then wrapped in an
		/// Editors bound to the same rule set.
		/// </summary>
		public Editors									 NodeEditors { get {UniqueLinkedList<Editor> list = new UniqueLinkedList<Editor>(); Editor obj1; foreach(RankField obj in this) {obj1 = obj.NodeEditor; list.Add(obj1);} return new Editors(typedRuleSet,list);} }
		/// <summary>
		/// Each field's NodeTextStyle is collected the same way as NodeEditors, with no filtering.
		/// </summary>
		public TextStyles								 NodeTextStyles { get {UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>(); TextStyle obj1; foreach(RankField obj in this) {obj1 = obj.NodeTextStyle; list.Add(obj1);} return new TextStyles(typedRuleSet,list);} }
		public TextAlignments							 NodeTextAlignments { get {UniqueLinkedList<TextAlignment> list = new UniqueLinkedList<TextAlignment>(); TextAlignment obj1; foreach(RankField obj in this) {obj1 = obj.NodeTextAlignment; list.Add(obj1);} return new TextAlignments(typedRuleSet,list);} }
		/// <summary>
		/// Looks up each field's IncomingEvent child node and skips fields without one, so the
		/// result can hold fewer items than this list. A child that is not a HeapNode makes the
		/// direct cast throw.
		/// </summary>
		public IncomingEvents							 IncomingEvents { get {UniqueLinkedList<IncomingEvent> list = new UniqueLinkedList<IncomingEvent>(); HeapNode node; foreach(RankField obj in this) {node = (HeapNode) obj.Node.Child(typedRuleSet.Structure.IncomingEvent); if (node!=null) list.Add(IncomingEvent.New(typedRuleSet,node));} return new IncomingEvents(typedRuleSet,list);} }
		/// <summary>
		/// The two constructors accept either a UniqueLinkedList or a List and pass it unchanged to
		/// the base class together with the rule set.
		/// </summary>
		internal RankFields(TypedRuleSet typedRuleSet,UniqueLinkedList<RankField> enumerator): base(typedRuleSet,enumerator){}
		internal RankFields(TypedRuleSet typedRuleSet,List<RankField> enumerator): base(typedRuleSet,enumerator){}
	}
}
