/*
 * Wraps a list of double-valued field definitions and exposes each of their settings across the
 * whole list. For every setting, a getter reads the value from each field, in enumeration order,
 * into a List. Most settings also have a setter that writes one value to every field inside a
 * single TypedRuleSetBuffer batch, sent once at the end; text and nullable number settings also
 * get a SortBy method. Linked property groups, editors, text styles and alignments are gathered
 * into typed collections that share this list's typedRuleSet. IncomingEvents instead walks the
 * node tree and keeps only fields that have such a child.
 */
using System;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	#region DoubleFields

	public class DoubleFields : __TypedRuleSetObjectList<DoubleField>
	{
		internal DoubleFields(TypedRuleSet typedRuleSet, UniqueLinkedList<DoubleField> enumerator) : base(typedRuleSet, enumerator) {}
		internal DoubleFields(TypedRuleSet typedRuleSet, System.Collections.Generic.List<DoubleField> enumerator) : base(typedRuleSet, enumerator) {}

		#region AssociatedEntities
		// Associated entities can be reached from the list of objects

		public PropertyGroups PropertyGroups
		{
			get {
				var tmp = new UniqueLinkedList<PropertyGroup>();
				// Each field's PropertyGroup is added as returned, with no null check.
				foreach (var node in this) tmp.Add(node.PropertyGroup);
				return new PropertyGroups(typedRuleSet, tmp);
			}
		}
		#endregion AssociatedEntities

		#region Code

		public System.Collections.Generic.List<string> Codes
		{
			get {
				var list = new System.Collections.Generic.List<string>();
				// One entry per field in enumeration order, so Codes[i] belongs to the i-th field;
				// repeated codes are kept.
				foreach (var node in this) list.Add(node.Code);
				return list;
			}
		}
		/// <summary>
		/// This list offers no bulk setter for Code, only reading and sorting. Null codes sort
		/// before any non-null code.
		/// </summary>
		public DoubleFields SortByCode() { return (DoubleFields)Sort(delegate(DoubleField doubleField1, DoubleField doubleField2) { return string.Compare(doubleField1.Code, doubleField2.Code); }); }
		#endregion

		#region MinValue

		public System.Collections.Generic.List<System.Nullable<double>> MinValues
		{
			get {
				var list = new System.Collections.Generic.List<System.Nullable<double>>();
				// Null values are kept, so the list length equals the number of fields enumerated.
				foreach (var node in this) list.Add(node.MinValue);
				return list;
			}
		}
		public void SetMinValueAcrossList(System.Nullable<double> value)
		{
			// Every setter below follows this shape: the buffer opens before the loop, Send runs
			// once after all fields are set, and the using block disposes the buffer. If a setter
			// throws, Send is skipped. On an empty list a buffer is still created and sent.
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				// Passing null sets every field's MinValue to null.
				foreach (var node in this) node.MinValue = value;
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// Equal values, including two nulls, give 0; a null MinValue sorts before any number;
		/// otherwise the larger value gives 1. For fields holding 3.0, null and 1.5, the order is
		/// null, 1.5, 3.0.
		/// </summary>
		public DoubleFields SortByMinValue() { return (DoubleFields)Sort(delegate(DoubleField doubleField1, DoubleField doubleField2) { return doubleField1.MinValue == doubleField2.MinValue ? 0 : doubleField1.MinValue == null ? -1 : doubleField2.MinValue == null ? 1 : doubleField1.MinValue.Value > doubleField2.MinValue.Value ? 1 : -1; }); }
		#endregion

		#region MaxValue

		public System.Collections.Generic.List<System.Nullable<double>> MaxValues
		{
			get {
				var list = new System.Collections.Generic.List<System.Nullable<double>>();
				foreach (var node in this) list.Add(node.MaxValue);
				return list;
			}
		}
		public void SetMaxValueAcrossList(System.Nullable<double> value)
		{
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var node in this) node.MaxValue = value;
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// Uses the same ordering as SortByMinValue, applied to MaxValue: a field with 10 sorts
		/// after one with 2, and one with null sorts before both.
		/// </summary>
		public DoubleFields SortByMaxValue() { return (DoubleFields)Sort(delegate(DoubleField doubleField1, DoubleField doubleField2) { return doubleField1.MaxValue == doubleField2.MaxValue ? 0 : doubleField1.MaxValue == null ? -1 : doubleField2.MaxValue == null ? 1 : doubleField1.MaxValue.Value > doubleField2.MaxValue.Value ? 1 : -1; }); }
		#endregion

		#region Format

		public System.Collections.Generic.List<string> Formats
		{
			get {
				var list = new System.Collections.Generic.List<string>();
				foreach (var node in this) list.Add(node.Format);
				return list;
			}
		}
		public void SetFormatAcrossList(string value)
		{
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var node in this) node.Format = value;
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// string.Compare is culture-sensitive, so the order of formats can depend on the current
		/// culture; null formats come first.
		/// </summary>
		public DoubleFields SortByFormat() { return (DoubleFields)Sort(delegate(DoubleField doubleField1, DoubleField doubleField2) { return string.Compare(doubleField1.Format, doubleField2.Format); }); }
		#endregion

		#region UniqueInKind

		public System.Collections.Generic.List<bool> UniqueInKinds
		{
			get {
				var list = new System.Collections.Generic.List<bool>();
				foreach (var node in this) list.Add(node.UniqueInKind);
				return list;
			}
		}
		public void SetUniqueInKindAcrossList(bool value)
		{
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var node in this) node.UniqueInKind = value;
				typedRuleSetBuffer.Send();
			}
		}
		#endregion

		#region AllowNull

		public System.Collections.Generic.List<bool> AllowNulls
		{
			get {
				var list = new System.Collections.Generic.List<bool>();
				foreach (var node in this) list.Add(node.AllowNull);
				return list;
			}
		}
		public void SetAllowNullAcrossList(bool value)
		{
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var node in this) node.AllowNull = value;
				typedRuleSetBuffer.Send();
			}
		}
		#endregion

		#region DefaultValue

		public System.Collections.Generic.List<string> DefaultValues
		{
			get {
				var list = new System.Collections.Generic.List<string>();
				foreach (var node in this) list.Add(node.DefaultValue);
				return list;
			}
		}
		public void SetDefaultValueAcrossList(string value)
		{
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var node in this) node.DefaultValue = value;
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// DefaultValue is held as a string, so sorting compares text rather than numbers: "10"
		/// sorts before "9".
		/// </summary>
		public DoubleFields SortByDefaultValue() { return (DoubleFields)Sort(delegate(DoubleField doubleField1, DoubleField doubleField2) { return string.Compare(doubleField1.DefaultValue, doubleField2.DefaultValue); }); }
		#endregion

		#region UniqueInParent

		public System.Collections.Generic.List<bool> UniqueInParents
		{
			get {
				var list = new System.Collections.Generic.List<bool>();
				foreach (var node in this) list.Add(node.UniqueInParent);
				return list;
			}
		}
		public void SetUniqueInParentAcrossList(bool value)
		{
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var node in this) node.UniqueInParent = value;
				typedRuleSetBuffer.Send();
			}
		}
		#endregion

		#region Name

		public System.Collections.Generic.List<string> Names
		{
			get {
				var list = new System.Collections.Generic.List<string>();
				foreach (var node in this) list.Add(node.Name);
				return list;
			}
		}
		public void SetNameAcrossList(string value)
		{
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var node in this) node.Name = value;
				typedRuleSetBuffer.Send();
			}
		}
		/// <summary>
		/// Names are compared as text with string.Compare, and null names come first.
		/// </summary>
		public DoubleFields SortByName() { return (DoubleFields)Sort(delegate(DoubleField doubleField1, DoubleField doubleField2) { return string.Compare(doubleField1.Name, doubleField2.Name); }); }
		#endregion

		#region Header

		public System.Collections.Generic.List<string> Headers
		{
			get {
				var list = new System.Collections.Generic.List<string>();
				foreach (var node in this) list.Add(node.Header);
				return list;
			}
		}
		public void SetHeaderAcrossList(string value)
		{
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var node in this) node.Header = value;
				typedRuleSetBuffer.Send();
			}
		}
		public DoubleFields SortByHeader() { return (DoubleFields)Sort(delegate(DoubleField doubleField1, DoubleField doubleField2) { return string.Compare(doubleField1.Header, doubleField2.Header); }); }
		#endregion

		#region Description

		public System.Collections.Generic.List<string> Descriptions
		{
			get {
				var list = new System.Collections.Generic.List<string>();
				foreach (var node in this) list.Add(node.Description);
				return list;
			}
		}
		public void SetDescriptionAcrossList(string value)
		{
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var node in this) node.Description = value;
				typedRuleSetBuffer.Send();
			}
		}
		public DoubleFields SortByDescription() { return (DoubleFields)Sort(delegate(DoubleField doubleField1, DoubleField doubleField2) { return string.Compare(doubleField1.Description, doubleField2.Description); }); }
		#endregion

		#region Rank

		public System.Collections.Generic.List<int> Ranks
		{
			get {
				var list = new System.Collections.Generic.List<int>();
				foreach (var node in this) list.Add(node.Rank);
				return list;
			}
		}
		public void SetRankAcrossList(int value)
		{
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				// After this call every field holds the same Rank value.
				foreach (var node in this) node.Rank = value;
				typedRuleSetBuffer.Send();
			}
		}
		#endregion

		#region UseTextStyleForNameAndHeader

		public System.Collections.Generic.List<bool> UseTextStyleForNameAndHeaders
		{
			get {
				var list = new System.Collections.Generic.List<bool>();
				foreach (var node in this) list.Add(node.UseTextStyleForNameAndHeader);
				return list;
			}
		}
		public void SetUseTextStyleForNameAndHeaderAcrossList(bool value)
		{
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				// Every field gets the same flag, whatever each held before.
				foreach (var node in this) node.UseTextStyleForNameAndHeader = value;
				typedRuleSetBuffer.Send();
			}
		}
		#endregion

		#region TriggeredOnInsert

		public System.Collections.Generic.List<bool> TriggeredOnInserts
		{
			get {
				var list = new System.Collections.Generic.List<bool>();
				foreach (var node in this) list.Add(node.TriggeredOnInsert);
				return list;
			}
		}
		public void SetTriggeredOnInsertAcrossList(bool value)
		{
			using (var typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (var node in this) node.TriggeredOnInsert = value;
				typedRuleSetBuffer.Send();
			}
		}
		#endregion

		#region PropertyEditor

		public Editors NodeEditors
		{
			get {
				var tmp = new UniqueLinkedList<Editor>();
				Editor node;
				foreach (var item in this)
				{
					// Each field's NodeEditor is added as returned, with no null check.
					node = item.NodeEditor;
					tmp.Add(node);
				}
				return new Editors(typedRuleSet, tmp);
			}
		}
		#endregion

		#region PropertyTextStyle

		public TextStyles NodeTextStyles
		{
			get {
				var tmp = new UniqueLinkedList<TextStyle>();
				TextStyle node;
				foreach (var item in this)
				{
					// Each field's NodeTextStyle is added as returned, with no null check.
					node = item.NodeTextStyle;
					tmp.Add(node);
				}
				return new TextStyles(typedRuleSet, tmp);
			}
		}
		#endregion

		#region PropertyTextAlignment

		public TextAlignments NodeTextAlignments
		{
			get {
				var tmp = new UniqueLinkedList<TextAlignment>();
				TextAlignment node;
				foreach (var item in this)
				{
					// Each field's NodeTextAlignment is added as returned, with no null check.
					node = item.NodeTextAlignment;
					tmp.Add(node);
				}
				return new TextAlignments(typedRuleSet, tmp);
			}
		}
		#endregion
		#region IncomingEvents

		public IncomingEvents IncomingEvents
		{
			get {
				var tmp = new UniqueLinkedList<IncomingEvent>();
				HeapNode node;
				foreach (var entity in this)
				{
					// Looks for the child node keyed by Structure.IncomingEvent under each field's
					// node, and wraps it with IncomingEvent.New. Fields without such a child add
					// nothing, so for four fields where only one has it, the result holds one
					// IncomingEvent.
					node = entity.Node.Child(typedRuleSet.Structure.IncomingEvent);
					if ((Node)node != (Node)null) tmp.Add(IncomingEvent.New(typedRuleSet, node));
				}
				return new IncomingEvents(typedRuleSet, tmp);
			}
		}
		#endregion
	}
	#endregion
}
