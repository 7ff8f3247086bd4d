using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class IntFields : __TypedRuleSetObjectList<IntField>
	{
		internal IntFields(TypedRuleSet typedRuleSet, UniqueLinkedList<IntField> enumerator) : base(typedRuleSet, enumerator){}
		internal IntFields(TypedRuleSet typedRuleSet, List<IntField> enumerator) : base(typedRuleSet, enumerator){}

		public PropertyGroups PropertyGroups
		{
			get
			{
				// Related objects go into a UniqueLinkedList rather than the List used for plain
				// values, then are wrapped as a typed PropertyGroups list. A null PropertyGroup is
				// passed to Add as is.
				UniqueLinkedList<PropertyGroup> ret = new UniqueLinkedList<PropertyGroup>();

				foreach (IntField item in this)
				ret.Add(item.PropertyGroup);

				return new PropertyGroups(typedRuleSet, ret);
			}
		}

		/// <summary>
		/// Returns the Codes of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<string> Codes
		{
			get
			{
				List<string> ret = new List<string>();

				foreach (IntField item in this)
				ret.Add(item.Code);

				return ret;
			}
		}

		public IntFields SortByCode()
		{
			// Fields with a null Code come first, then the current culture's string order applies.
			// The cast throws InvalidCastException if Sort returns a list of another type.
			return (IntFields)Sort(delegate(IntField intField1, IntField intField2)
			{ return string.Compare(intField1.Code, intField2.Code);});
		}

		/// <summary>
		/// Returns the MinValues of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<int?> MinValues
		{
			get
			{
				List<int?> ret = new List<int?>();

				foreach (IntField item in this)
				ret.Add(item.MinValue);

				return ret;
			}
		}

		/// <summary>
		/// Passing null clears MinValue on every item. MaxValue is left as it is.
		/// </summary>
		public void SetMinValueAcrossList(int? value)
		{
			// The buffer is opened before the loop, so every assignment happens while it is open.
			// An empty list still reaches Send, with no items set.
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntField item in this)
				item.MinValue = value;

				buffer.Send();
			}
		}

		public IntFields SortByMinValue()
		{
			// Nulls come first, then values ascend. For example, MinValues {5, null, 2, null} sort
			// to {null, null, 2, 5}.
			return (IntFields)Sort(delegate(IntField intField1, IntField intField2)
			{
				// Lifted == on int? is true for two nulls as well as two equal values, so both
				// cases return 0 here. Past this line at most one side is null.
				if (intField1.MinValue == intField2.MinValue) return 0;
				else if (intField1.MinValue == null) return -1;
				else if (intField2.MinValue == null) return 1;
				else if (intField1.MinValue.Value > intField2.MinValue.Value) return 1;
				else return -1;
			});
		}

		/// <summary>
		/// Returns the MaxValues of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<int?> MaxValues
		{
			get
			{
				List<int?> ret = new List<int?>();

				foreach (IntField item in this)
				ret.Add(item.MaxValue);

				return ret;
			}
		}

		/// <summary>
		/// Passing null clears MaxValue on every item. MinValue is left as it is.
		/// </summary>
		public void SetMaxValueAcrossList(int? value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntField item in this)
				item.MaxValue = value;

				buffer.Send();
			}
		}

		public IntFields SortByMaxValue()
		{
			// Uses the same ordering as SortByMinValue: nulls first, equal values tie at 0, then
			// ascending. For example, {null, 7, 3} sorts to {null, 3, 7}.
			return (IntFields)Sort(delegate(IntField intField1, IntField intField2)
			{
				if (intField1.MaxValue == intField2.MaxValue) return 0;
				else if (intField1.MaxValue == null) return -1;
				else if (intField2.MaxValue == null) return 1;
				else if (intField1.MaxValue.Value > intField2.MaxValue.Value) return 1;
				else return -1;
			});
		}

		/// <summary>
		/// Returns the Formats of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<string> Formats
		{
			get
			{
				List<string> ret = new List<string>();

				foreach (IntField item in this)
				ret.Add(item.Format);

				return ret;
			}
		}

		public void SetFormatAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntField item in this)
				item.Format = value;

				buffer.Send();
			}
		}

		public IntFields SortByFormat()
		{
			// A null Format orders before any string, the empty one included.
			return (IntFields)Sort(delegate(IntField intField1, IntField intField2)
			{ return string.Compare(intField1.Format, intField2.Format);});
		}

		/// <summary>
		/// Returns the UniqueInKinds of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<bool> UniqueInKinds
		{
			get
			{
				List<bool> ret = new List<bool>();

				foreach (IntField item in this)
				ret.Add(item.UniqueInKind);

				return ret;
			}
		}

		public void SetUniqueInKindAcrossList(bool value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntField item in this)
				item.UniqueInKind = value;

				buffer.Send();
			}
		}

		/// <summary>
		/// Returns the AllowNulls of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<bool> AllowNulls
		{
			get
			{
				List<bool> ret = new List<bool>();

				foreach (IntField item in this)
				ret.Add(item.AllowNull);

				return ret;
			}
		}

		public void SetAllowNullAcrossList(bool value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntField item in this)
				item.AllowNull = value;

				buffer.Send();
			}
		}

		/// <summary>
		/// Returns the DefaultValues of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<string> DefaultValues
		{
			get
			{
				List<string> ret = new List<string>();

				foreach (IntField item in this)
				ret.Add(item.DefaultValue);

				return ret;
			}
		}

		public void SetDefaultValueAcrossList(string value)
		{
			// DefaultValue is a string here, and the one value is stored on every field as given.
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntField item in this)
				item.DefaultValue = value;

				buffer.Send();
			}
		}

		public IntFields SortByDefaultValue()
		{
			return (IntFields)Sort(delegate(IntField intField1, IntField intField2)
			{ return string.Compare(intField1.DefaultValue, intField2.DefaultValue);});
		}

		/// <summary>
		/// Returns the UniqueInParents of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<bool> UniqueInParents
		{
			get
			{
				List<bool> ret = new List<bool>();

				foreach (IntField item in this)
				ret.Add(item.UniqueInParent);

				return ret;
			}
		}

		public void SetUniqueInParentAcrossList(bool value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntField item in this)
				item.UniqueInParent = value;

				buffer.Send();
			}
		}

		/// <summary>
		/// Returns the Names of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<string> Names
		{
			get
			{
				List<string> ret = new List<string>();

				foreach (IntField item in this)
				ret.Add(item.Name);

				return ret;
			}
		}

		public void SetNameAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntField item in this)
				item.Name = value;

				buffer.Send();
			}
		}

		public IntFields SortByName()
		{
			// Names compare with the current culture, and nulls lead.
			return (IntFields)Sort(delegate(IntField intField1, IntField intField2)
			{ return string.Compare(intField1.Name, intField2.Name);});
		}

		/// <summary>
		/// Returns the Headers of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<string> Headers
		{
			get
			{
				List<string> ret = new List<string>();

				foreach (IntField item in this)
				ret.Add(item.Header);

				return ret;
			}
		}

		public void SetHeaderAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntField item in this)
				item.Header = value;

				buffer.Send();
			}
		}

		public IntFields SortByHeader()
		{
			return (IntFields)Sort(delegate(IntField intField1, IntField intField2)
			{ return string.Compare(intField1.Header, intField2.Header);});
		}

		/// <summary>
		/// Returns the Descriptions of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<string> Descriptions
		{
			get
			{
				List<string> ret = new List<string>();

				foreach (IntField item in this)
				ret.Add(item.Description);

				return ret;
			}
		}

		public void SetDescriptionAcrossList(string value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntField item in this)
				item.Description = value;

				buffer.Send();
			}
		}

		public IntFields SortByDescription()
		{
			return (IntFields)Sort(delegate(IntField intField1, IntField intField2)
			{ return string.Compare(intField1.Description, intField2.Description);});
		}

		/// <summary>
		/// Returns the Ranks of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<int> Ranks
		{
			get
			{
				List<int> ret = new List<int>();

				foreach (IntField item in this)
				ret.Add(item.Rank);

				return ret;
			}
		}

		/// <summary>
		/// Every field ends with the same Rank, so no order among them can be read from Rank
		/// afterwards.
		/// </summary>
		public void SetRankAcrossList(int value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntField item in this)
				item.Rank = value;

				buffer.Send();
			}
		}

		/// <summary>
		/// Returns the UseTextStyleForNameAndHeaders of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<bool> UseTextStyleForNameAndHeaders
		{
			get
			{
				List<bool> ret = new List<bool>();

				foreach (IntField item in this)
				ret.Add(item.UseTextStyleForNameAndHeader);

				return ret;
			}
		}

		public void SetUseTextStyleForNameAndHeaderAcrossList(bool value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntField item in this)
				item.UseTextStyleForNameAndHeader = value;

				buffer.Send();
			}
		}

		/// <summary>
		/// Returns the TriggeredOnInserts of the items in this list, one entry per item.
		/// The list may contain duplicate entries.
		/// </summary>
		public List<bool> TriggeredOnInserts
		{
			get
			{
				List<bool> ret = new List<bool>();

				foreach (IntField item in this)
				ret.Add(item.TriggeredOnInsert);

				return ret;
			}
		}

		public void SetTriggeredOnInsertAcrossList(bool value)
		{
			using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (IntField item in this)
				item.TriggeredOnInsert = value;

				buffer.Send();
			}
		}

		public Editors NodeEditors
		{
			get
			{
				// A null NodeEditor is passed to Add like any other value. The result is wrapped
				// as Editors over the same rule set.
				UniqueLinkedList<Editor> ret = new UniqueLinkedList<Editor>();

				Editor item;

				foreach (IntField tempItem in this)
				{
					item = tempItem.NodeEditor;
					ret.Add(item);
				}

				return new Editors(typedRuleSet, ret);
			}
		}

		public TextStyles NodeTextStyles
		{
			get
			{
				// NodeTextStyle values are gathered the same way, null included.
				UniqueLinkedList<TextStyle> ret = new UniqueLinkedList<TextStyle>();

				TextStyle item;

				foreach (IntField tempItem in this)
				{
					item = tempItem.NodeTextStyle;
					ret.Add(item);
				}

				return new TextStyles(typedRuleSet, ret);
			}
		}

		public TextAlignments NodeTextAlignments
		{
			get
			{
				UniqueLinkedList<TextAlignment> ret = new UniqueLinkedList<TextAlignment>();

				TextAlignment item;

				foreach (IntField tempItem in this)
				{
					item = tempItem.NodeTextAlignment;
					ret.Add(item);
				}

				return new TextAlignments(typedRuleSet, ret);
			}
		}


		/// <summary>
		/// Unlike the other related-object getters, this one reads each field's child node
		/// directly. It skips fields that have none, so the result can hold fewer entries than this
		/// list.
		/// </summary>
		public IncomingEvents IncomingEvents
		{
			get
			{
				UniqueLinkedList<IncomingEvent> ret = new UniqueLinkedList<IncomingEvent>();

				HeapNode item;

				foreach (IntField intField in this)
				{
					// The child is looked up under the field's node by the IncomingEvent key from
					// this rule set's Structure. Null means the field has no such child.
					item = intField.Node.Child(typedRuleSet.Structure.IncomingEvent);
					// Only found nodes are wrapped through IncomingEvent.New against this rule set
					// and added.
					if (item != null) ret.Add(IncomingEvent.New(typedRuleSet, item));
				}

				return new IncomingEvents(typedRuleSet, ret);
			}
		}
	}
}
