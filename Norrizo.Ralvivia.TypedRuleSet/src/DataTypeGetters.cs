namespace Norrizo.Ralvivia.TypedRuleSet
{
	#region Using Directives

	using System.Collections.Generic;

	using Norrizo.Tools.Common;
	using WNS = Norrizo.Ralvivia.WritableNodeSet;

	#endregion

	/// <summary> 
	/// This class represents a typed list of <see cref="DataTypeGetter"/> objects.
	/// </summary> 
	/// <seealso cref="DataTypeGetter"/> 
	public class DataTypeGetters : __TypedRuleSetObjectList<DataTypeGetter>
	{
		#region Constructors

		/// <summary>
		/// Either source list is passed to the base unchanged; this class adds no checks of its
		/// own.
		/// </summary>
		internal DataTypeGetters(TypedRuleSet typedRuleSet, UniqueLinkedList<DataTypeGetter> enumerator) : base(typedRuleSet, enumerator) {}
		internal DataTypeGetters(TypedRuleSet typedRuleSet, List<DataTypeGetter>  enumerator) : base(typedRuleSet, enumerator) {}

		#endregion // Constructors


		/// <summary> 
		/// Gets the set of <see cref="PropertyGroup"/> objects that are in relationship with this <see cref="DataTypeGetters"/> list.
		/// </summary> 
		/// <value> 
		/// The set of <see cref="PropertyGroup"/> objects that are in relationship with this <see cref="DataTypeGetters"/> list.
		/// </value> 
		public PropertyGroups PropertyGroups { get {
			UniqueLinkedList<PropertyGroup> results =  new UniqueLinkedList<PropertyGroup>();
			foreach (DataTypeGetter dataTypeGetter in this)
			{
				// Items are gathered in a UniqueLinkedList rather than a List, so items sharing a
				// PropertyGroup may yield fewer groups than there are items.
				results.Add(dataTypeGetter.PropertyGroup);
			}
			return new PropertyGroups(typedRuleSet, results);
		} }
		/// <summary> 
		/// Gets the values of each item of <see cref="DataTypeGetter.Code"/> of the items this <see cref="DataTypeGetters"/> list
		/// in a <see cref="List{T}"/> of string.
		/// </summary> 
		/// <returns>The values of each item of the current list in : <see cref="List{T}"/> of string.</returns>
		public  System.Collections.Generic.List<string> Codes { get {
			// A new list is built on every read, one entry per item in enumeration order, nulls
			// and repeats included; an empty list gives an empty result, and changing the result
			// does not touch the items.
			List<string> results =  new List<string>();
			foreach (DataTypeGetter dataTypeGetter in this) results.Add(dataTypeGetter.Code);
			return results;
		} }
		/// <summary> 
		/// Sort the items of the current <see cref="DataTypeGetters"/> list in the ascending order of each item <see cref="DataTypeGetter.Code"/>.
		/// </summary> 
		/// <returns>The sorted current list</returns> 
		public  DataTypeGetters SortByCode()
		{
			// The cast relies on the base Sort returning a DataTypeGetters; the comparison is
			// culture-sensitive and case-aware, not ordinal.
			return (DataTypeGetters)Sort(delegate(DataTypeGetter dataTypeGetter1, DataTypeGetter dataTypeGetter2)
			{
				// A null Code compares below any string, including the empty one, so for null, ""
				// and "a" the order is null, "", "a".
				return string.Compare(dataTypeGetter1.Code, dataTypeGetter2.Code);
			});
		}
		/// <summary> 
		/// Gets the values of each item of <see cref="DataTypeGetter.Format"/> of the items this <see cref="DataTypeGetters"/> list
		/// in a <see cref="List{T}"/> of string.
		/// </summary> 
		/// <returns>The values of each item of the current list in : <see cref="List{T}"/> of string.</returns>
		public  System.Collections.Generic.List<string> Formats { get {
			// Built fresh on every read, one entry per item in enumeration order.
			List<string> results =  new List<string>();
			foreach (DataTypeGetter dataTypeGetter in this) results.Add(dataTypeGetter.Format);
			return results;
		} }
		/// <summary> 
		/// Sets the values of the property <see cref="DataTypeGetter.Format"/> to all items of this <see cref="DataTypeGetters"/> list.
		/// </summary> 
		/// <param name="value">the value that all items in this <see cref="DataTypeGetters"/> list will be setted to</param>
		public void SetFormatAcrossList(string value)
		{
            // All assignments happen inside one buffer so they are sent together; Send is reached
            // only when every assignment succeeds, and an exception leaves the using block without
            // it.
            using (TypedRuleSetBuffer stackBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (DataTypeGetter dataTypeGetter in this) dataTypeGetter.Format = value;
                // Called even when the list is empty, in which case the buffer holds no changes.
                stackBuffer.Send();
            }
		}
		/// <summary> 
		/// Sort the items of the current <see cref="DataTypeGetters"/> list in the ascending order of each item <see cref="DataTypeGetter.Format"/>.
		/// </summary> 
		/// <returns>The sorted current list</returns> 
		public  DataTypeGetters SortByFormat()
		{
			// Same comparison as SortByCode: culture-sensitive, with null Format values first.
			return (DataTypeGetters)Sort(delegate(DataTypeGetter dataTypeGetter1, DataTypeGetter dataTypeGetter2)
			{
				return string.Compare(dataTypeGetter1.Format, dataTypeGetter2.Format);
			});
		}
		/// <summary> 
		/// Gets the values of each item of <see cref="DataTypeGetter.Formula"/> of the items this <see cref="DataTypeGetters"/> list
		/// in a <see cref="List{T}"/> of string.
		/// </summary> 
		/// <returns>The values of each item of the current list in : <see cref="List{T}"/> of string.</returns>
		public  System.Collections.Generic.List<string> Formulas { get {
			// Built fresh on every read, one entry per item in enumeration order.
			List<string> results =  new List<string>();
			foreach (DataTypeGetter dataTypeGetter in this) results.Add(dataTypeGetter.Formula);
			return results;
		} }
		/// <summary> 
		/// Sets the values of the property <see cref="DataTypeGetter.Formula"/> to all items of this <see cref="DataTypeGetters"/> list.
		/// </summary> 
		/// <param name="value">the value that all items in this <see cref="DataTypeGetters"/> list will be setted to</param>
		public void SetFormulaAcrossList(string value)
		{
            // Same pattern as SetFormatAcrossList: one buffer, one Send after every item is
            // assigned.
            using (TypedRuleSetBuffer stackBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (DataTypeGetter dataTypeGetter in this) dataTypeGetter.Formula = value;
                stackBuffer.Send();
            }
		}
		/// <summary> 
		/// Sort the items of the current <see cref="DataTypeGetters"/> list in the ascending order of each item <see cref="DataTypeGetter.Formula"/>.
		/// </summary> 
		/// <returns>The sorted current list</returns> 
		public  DataTypeGetters SortByFormula()
		{
			// Same comparison as SortByCode: culture-sensitive, with null Formula values first.
			return (DataTypeGetters)Sort(delegate(DataTypeGetter dataTypeGetter1, DataTypeGetter dataTypeGetter2)
			{
				return string.Compare(dataTypeGetter1.Formula, dataTypeGetter2.Formula);
			});
		}
		/// <summary> 
		/// Gets the values of each item of <see cref="DataTypeGetter.ShowInViews"/> of the items this <see cref="DataTypeGetters"/> list
		/// in a <see cref="List{T}"/> of bool.
		/// </summary> 
		/// <returns>The values of each item of the current list in : <see cref="List{T}"/> of bool.</returns>
		public  System.Collections.Generic.List<bool> ShowInViewses { get {
			// Built fresh on every read; the position of each flag matches the position of its
			// item.
			List<bool> results =  new List<bool>();
			foreach (DataTypeGetter dataTypeGetter in this) results.Add(dataTypeGetter.ShowInViews);
			return results;
		} }
		/// <summary> 
		/// Sets the values of the property <see cref="DataTypeGetter.ShowInViews"/> to all items of this <see cref="DataTypeGetters"/> list.
		/// </summary> 
		/// <param name="value">the value that all items in this <see cref="DataTypeGetters"/> list will be setted to</param>
		public void SetShowInViewsAcrossList(bool value)
		{
            // Same pattern as SetFormatAcrossList: one buffer, one Send after every item is
            // assigned.
            using (TypedRuleSetBuffer stackBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (DataTypeGetter dataTypeGetter in this) dataTypeGetter.ShowInViews = value;
                stackBuffer.Send();
            }
		}
		/// <summary> 
		/// Gets the values of each item of <see cref="DataTypeGetter.Name"/> of the items this <see cref="DataTypeGetters"/> list
		/// in a <see cref="List{T}"/> of string.
		/// </summary> 
		/// <returns>The values of each item of the current list in : <see cref="List{T}"/> of string.</returns>
		public  System.Collections.Generic.List<string> Names { get {
			// Built fresh on every read; repeated names appear once per item.
			List<string> results =  new List<string>();
			foreach (DataTypeGetter dataTypeGetter in this) results.Add(dataTypeGetter.Name);
			return results;
		} }
		/// <summary> 
		/// Sets the values of the property <see cref="DataTypeGetter.Name"/> to all items of this <see cref="DataTypeGetters"/> list.
		/// </summary> 
		/// <param name="value">the value that all items in this <see cref="DataTypeGetters"/> list will be setted to</param>
		public void SetNameAcrossList(string value)
		{
            // Every item ends up with the same Name; nothing here checks that names stay distinct.
            using (TypedRuleSetBuffer stackBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (DataTypeGetter dataTypeGetter in this) dataTypeGetter.Name = value;
                stackBuffer.Send();
            }
		}
		/// <summary> 
		/// Sort the items of the current <see cref="DataTypeGetters"/> list in the ascending order of each item <see cref="DataTypeGetter.Name"/>.
		/// </summary> 
		/// <returns>The sorted current list</returns> 
		public  DataTypeGetters SortByName()
		{
			// Same comparison as SortByCode: culture-sensitive, with null Name values first.
			return (DataTypeGetters)Sort(delegate(DataTypeGetter dataTypeGetter1, DataTypeGetter dataTypeGetter2)
			{
				return string.Compare(dataTypeGetter1.Name, dataTypeGetter2.Name);
			});
		}
		/// <summary> 
		/// Gets the values of each item of <see cref="DataTypeGetter.Header"/> of the items this <see cref="DataTypeGetters"/> list
		/// in a <see cref="List{T}"/> of string.
		/// </summary> 
		/// <returns>The values of each item of the current list in : <see cref="List{T}"/> of string.</returns>
		public  System.Collections.Generic.List<string> Headers { get {
			List<string> results =  new List<string>();
			foreach (DataTypeGetter dataTypeGetter in this) results.Add(dataTypeGetter.Header);
			return results;
		} }
		/// <summary> 
		/// Sets the values of the property <see cref="DataTypeGetter.Header"/> to all items of this <see cref="DataTypeGetters"/> list.
		/// </summary> 
		/// <param name="value">the value that all items in this <see cref="DataTypeGetters"/> list will be setted to</param>
		public void SetHeaderAcrossList(string value)
		{
            // Same pattern as SetFormatAcrossList: one buffer, one Send after every item is
            // assigned.
            using (TypedRuleSetBuffer stackBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (DataTypeGetter dataTypeGetter in this) dataTypeGetter.Header = value;
                stackBuffer.Send();
            }
		}
		/// <summary> 
		/// Sort the items of the current <see cref="DataTypeGetters"/> list in the ascending order of each item <see cref="DataTypeGetter.Header"/>.
		/// </summary> 
		/// <returns>The sorted current list</returns> 
		public  DataTypeGetters SortByHeader()
		{
			// Same comparison as SortByCode: culture-sensitive, with null Header values first.
			return (DataTypeGetters)Sort(delegate(DataTypeGetter dataTypeGetter1, DataTypeGetter dataTypeGetter2)
			{
				return string.Compare(dataTypeGetter1.Header, dataTypeGetter2.Header);
			});
		}
		/// <summary> 
		/// Gets the values of each item of <see cref="DataTypeGetter.Description"/> of the items this <see cref="DataTypeGetters"/> list
		/// in a <see cref="List{T}"/> of string.
		/// </summary> 
		/// <returns>The values of each item of the current list in : <see cref="List{T}"/> of string.</returns>
		public  System.Collections.Generic.List<string> Descriptions { get {
			List<string> results =  new List<string>();
			foreach (DataTypeGetter dataTypeGetter in this) results.Add(dataTypeGetter.Description);
			return results;
		} }
		/// <summary> 
		/// Sets the values of the property <see cref="DataTypeGetter.Description"/> to all items of this <see cref="DataTypeGetters"/> list.
		/// </summary> 
		/// <param name="value">the value that all items in this <see cref="DataTypeGetters"/> list will be setted to</param>
		public void SetDescriptionAcrossList(string value)
		{
            // Same pattern as SetFormatAcrossList: one buffer, one Send after every item is
            // assigned.
            using (TypedRuleSetBuffer stackBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (DataTypeGetter dataTypeGetter in this) dataTypeGetter.Description = value;
                stackBuffer.Send();
            }
		}
		/// <summary> 
		/// Sort the items of the current <see cref="DataTypeGetters"/> list in the ascending order of each item <see cref="DataTypeGetter.Description"/>.
		/// </summary> 
		/// <returns>The sorted current list</returns> 
		public  DataTypeGetters SortByDescription()
		{
			// Same comparison as SortByCode: culture-sensitive, with null Description values
			// first.
			return (DataTypeGetters)Sort(delegate(DataTypeGetter dataTypeGetter1, DataTypeGetter dataTypeGetter2)
			{
				return string.Compare(dataTypeGetter1.Description, dataTypeGetter2.Description);
			});
		}
		/// <summary> 
		/// Gets the values of each item of <see cref="DataTypeGetter.Rank"/> of the items this <see cref="DataTypeGetters"/> list
		/// in a <see cref="List{T}"/> of int.
		/// </summary> 
		/// <returns>The values of each item of the current list in : <see cref="List{T}"/> of int.</returns>
		public  System.Collections.Generic.List<int> Ranks { get {
			// Built fresh on every read, one rank per item in enumeration order.
			List<int> results =  new List<int>();
			foreach (DataTypeGetter dataTypeGetter in this) results.Add(dataTypeGetter.Rank);
			return results;
		} }
		/// <summary> 
		/// Sets the values of the property <see cref="DataTypeGetter.Rank"/> to all items of this <see cref="DataTypeGetters"/> list.
		/// </summary> 
		/// <param name="value">the value that all items in this <see cref="DataTypeGetters"/> list will be setted to</param>
		public void SetRankAcrossList(int value)
		{
            // Any int is accepted and written to every item; no range is checked here.
            using (TypedRuleSetBuffer stackBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (DataTypeGetter dataTypeGetter in this) dataTypeGetter.Rank = value;
                stackBuffer.Send();
            }
		}
		/// <summary> 
		/// Gets the values of each item of <see cref="DataTypeGetter.UseTextStyleForNameAndHeader"/> of the items this <see cref="DataTypeGetters"/> list
		/// in a <see cref="List{T}"/> of bool.
		/// </summary> 
		/// <returns>The values of each item of the current list in : <see cref="List{T}"/> of bool.</returns>
		public  System.Collections.Generic.List<bool> UseTextStyleForNameAndHeaders { get {
			List<bool> results =  new List<bool>();
			foreach (DataTypeGetter dataTypeGetter in this) results.Add(dataTypeGetter.UseTextStyleForNameAndHeader);
			return results;
		} }
		/// <summary> 
		/// Sets the values of the property <see cref="DataTypeGetter.UseTextStyleForNameAndHeader"/> to all items of this <see cref="DataTypeGetters"/> list.
		/// </summary> 
		/// <param name="value">the value that all items in this <see cref="DataTypeGetters"/> list will be setted to</param>
		public void SetUseTextStyleForNameAndHeaderAcrossList(bool value)
		{
            // Same pattern as SetFormatAcrossList: one buffer, one Send after every item is
            // assigned.
            using (TypedRuleSetBuffer stackBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (DataTypeGetter dataTypeGetter in this) dataTypeGetter.UseTextStyleForNameAndHeader = value;
                stackBuffer.Send();
            }
		}
		/// <summary> 
		/// Gets the values of each item of <see cref="DataTypeGetter.TriggeredOnInsert"/> of the items this <see cref="DataTypeGetters"/> list
		/// in a <see cref="List{T}"/> of bool.
		/// </summary> 
		/// <returns>The values of each item of the current list in : <see cref="List{T}"/> of bool.</returns>
		public  System.Collections.Generic.List<bool> TriggeredOnInserts { get {
			List<bool> results =  new List<bool>();
			foreach (DataTypeGetter dataTypeGetter in this) results.Add(dataTypeGetter.TriggeredOnInsert);
			return results;
		} }
		/// <summary> 
		/// Sets the values of the property <see cref="DataTypeGetter.TriggeredOnInsert"/> to all items of this <see cref="DataTypeGetters"/> list.
		/// </summary> 
		/// <param name="value">the value that all items in this <see cref="DataTypeGetters"/> list will be setted to</param>
		public void SetTriggeredOnInsertAcrossList(bool value)
		{
            // Same pattern as SetFormatAcrossList: one buffer, one Send after every item is
            // assigned.
            using (TypedRuleSetBuffer stackBuffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (DataTypeGetter dataTypeGetter in this) dataTypeGetter.TriggeredOnInsert = value;
                stackBuffer.Send();
            }
		}
		/// <summary> 
		/// Gets the <see cref="DataType"/> relationship of each item of <see cref="DataTypeGetter.ReturnedDataType"/> of the item this 
		/// <see cref="DataTypeGetters"/> list in a <see cref="DataTypes"/> list.
		/// </summary> 
		/// <returns>The values of each relationship in a : <see cref="DataTypes"/> list</returns>
		public DataTypes ReturnedDataTypes { get {
			UniqueLinkedList<DataType> results =  new UniqueLinkedList<DataType>();
			DataType t;
			foreach (DataTypeGetter dataTypeGetter in this)
			{
				// The value is added without a null check, so a missing ReturnedDataType reaches
				// the UniqueLinkedList as it is, and the UniqueLinkedList's rules for repeats
				// apply.
				t = dataTypeGetter.ReturnedDataType;
				results.Add(t);
			}
			return new DataTypes(typedRuleSet, results);
		} }
		/// <summary> 
		/// Gets the <see cref="Editor"/> relationship of each item of <see cref="DataTypeGetter.NodeEditor"/> of the item this 
		/// <see cref="DataTypeGetters"/> list in a <see cref="Editors"/> list.
		/// </summary> 
		/// <returns>The values of each relationship in a : <see cref="Editors"/> list</returns>
		public Editors NodeEditors { get {
			UniqueLinkedList<Editor> results =  new UniqueLinkedList<Editor>();
			Editor t;
			foreach (DataTypeGetter dataTypeGetter in this)
			{
				// No null check is made here; an item with no NodeEditor contributes whatever the
				// property returns.
				t = dataTypeGetter.NodeEditor;
				results.Add(t);
			}
			return new Editors(typedRuleSet, results);
		} }
		/// <summary> 
		/// Gets the <see cref="TextStyle"/> relationship of each item of <see cref="DataTypeGetter.NodeTextStyle"/> of the item this 
		/// <see cref="DataTypeGetters"/> list in a <see cref="TextStyles"/> list.
		/// </summary> 
		/// <returns>The values of each relationship in a : <see cref="TextStyles"/> list</returns>
		public TextStyles NodeTextStyles { get {
			UniqueLinkedList<TextStyle> results =  new UniqueLinkedList<TextStyle>();
			TextStyle t;
			foreach (DataTypeGetter dataTypeGetter in this)
			{
				// No null check is made here; the value is handed to the UniqueLinkedList
				// unchanged.
				t = dataTypeGetter.NodeTextStyle;
				results.Add(t);
			}
			return new TextStyles(typedRuleSet, results);
		} }
		/// <summary> 
		/// Gets the <see cref="TextAlignment"/> relationship of each item of <see cref="DataTypeGetter.NodeTextAlignment"/> of the item this 
		/// <see cref="DataTypeGetters"/> list in a <see cref="TextAlignments"/> list.
		/// </summary> 
		/// <returns>The values of each relationship in a : <see cref="TextAlignments"/> list</returns>
		public TextAlignments NodeTextAlignments { get {
			UniqueLinkedList<TextAlignment> results =  new UniqueLinkedList<TextAlignment>();
			TextAlignment t;
			foreach (DataTypeGetter dataTypeGetter in this)
			{
				// No null check is made here; the value is handed to the UniqueLinkedList
				// unchanged.
				t = dataTypeGetter.NodeTextAlignment;
				results.Add(t);
			}
			return new TextAlignments(typedRuleSet, results);
		} }
		/// <summary> 
		/// Gets the <see cref="IncomingEvent"/> relationship of each item <see cref="DataTypeGetter.IncomingEvent"/> of the item this 
		/// <see cref="DataTypeGetters"/> list in a <see cref="IncomingEvents"/> list.
		/// </summary> 
		/// <returns>The values of each relationship in a : <see cref="IncomingEvents"/> list</returns>
		public IncomingEvents IncomingEvents { get {
			UniqueLinkedList<IncomingEvent> results =  new UniqueLinkedList<IncomingEvent>();
			WNS.HeapNode tmpNode;
			foreach (DataTypeGetter dataTypeGetter in this)
			{
				// Unlike the other relationship getters, this reads the child node straight from
				// the item's node and wraps it, so items without that child add nothing and the
				// result can be shorter than this list.
				tmpNode = dataTypeGetter.Node.Child(typedRuleSet.Structure.IncomingEvent);
				// Both casts make the null test use the comparison for WNS.Node, so an overloaded
				// operator on HeapNode cannot decide it; only a non-null child is passed to
				// IncomingEvent.New.
				if ((WNS.Node)tmpNode != (WNS.Node)null) results.Add(IncomingEvent.New(this.typedRuleSet, tmpNode));
			}
			return new IncomingEvents(this.typedRuleSet, results);
		} }
	}
}
