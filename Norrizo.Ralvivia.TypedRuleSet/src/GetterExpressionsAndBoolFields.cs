/*
 * Wraps lists of GetterExpression and BoolField items so a caller can read, write or sort one
 * attribute across every item in the list at once. Each getter walks the list in its own order and
 * copies one attribute per item into a new collection: a plain List for scalar values, or a typed
 * wrapper built on a Common.UniqueLinkedList for linked objects. Each SetXAcrossList method
 * assigns the same value to every item inside one TypedRuleSetBuffer and calls Send before the
 * buffer is disposed. SortByX methods hand a String.Compare delegate to the base Sort and cast its
 * result back to the derived list type. IncomingEvents reads child nodes from each item's heap
 * node instead of a property.
 */
using System;
using System.Collections.Generic;

using Common = Norrizo.Tools.Common;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// List of GetterExpression items tied to one TypedRuleSet; the inherited typedRuleSet field is
	/// passed on to every wrapper collection and buffer this class creates, so results stay bound
	/// to the same rule set.
	/// </summary>
	public class GetterExpressions: __TypedRuleSetObjectList<GetterExpression>
	{
		/// <summary>
		/// Both constructors only forward to the base class, so a list can be built from either a
		/// UniqueLinkedList or a plain List of items.
		/// </summary>
		internal GetterExpressions(TypedRuleSet typedRuleSet, Common.UniqueLinkedList<GetterExpression> enumerator): base(typedRuleSet, enumerator)
		{
		}

		internal GetterExpressions(TypedRuleSet typedRuleSet, List<GetterExpression> enumerator): base(typedRuleSet, enumerator)
		{
		}

		#region "PropertyGroups properties"
		/// <summary>
		/// Builds a new PropertyGroups on each read by adding each item's PropertyGroup in list
		/// order; with an empty list the result wraps an empty UniqueLinkedList.
		/// </summary>
		public PropertyGroups PropertyGroups
		{
			get 
			{
				Common.UniqueLinkedList<PropertyGroup> uPropertyGroups = new Common.UniqueLinkedList<PropertyGroup>();

				foreach (GetterExpression tGetterExpression in this)
					uPropertyGroups.Add(tGetterExpression.PropertyGroup);

				return new PropertyGroups(typedRuleSet, uPropertyGroups);
			}
		}
		#endregion

		#region "Code properties"
		/// <summary>
		/// Returns a new list with one entry per item in enumeration order, so Codes[i] belongs to
		/// the i-th item; adding to or removing from the result does not change the items.
		/// </summary>
		public List<string> Codes
		{
			get
			{
				List<string> Codes = new List<string>();

				foreach (GetterExpression tGetterExpression in this)
					Codes.Add(tGetterExpression.Code);

				return Codes;
			}
		}

		/// <summary>
		/// The cast assumes the base Sort returns a GetterExpressions; if it returned any other
		/// type the cast would throw InvalidCastException.
		/// </summary>
		public GetterExpressions SortByCode()
		{
			return (GetterExpressions)Sort(delegate(GetterExpression getterExpression1, GetterExpression getterExpression2)
				{
					// String.Compare is culture-sensitive and orders a null Code before any
					// non-null one, so items whose Code is null come first.
					return String.Compare(getterExpression1.Code, getterExpression2.Code);
				}
			);
		}
		#endregion

		#region "Formula properties"
		public List<string> Formulas
		{
			get
			{
				List<string> Formulas = new List<string>();

				foreach (GetterExpression tGetterExpression in this)
					Formulas.Add(tGetterExpression.Formula);

				return Formulas;
			}
		}

		/// <summary>
		/// Gives every item the same Formula; on an empty list the buffer is still created and Send
		/// is still called.
		/// </summary>
		public void SetFormulaAcrossList(string value)
		{
			// The using block makes sure the buffer is disposed even when an assignment throws, in
			// which case the following Send is skipped.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (GetterExpression tGetterExpression in this)
					tGetterExpression.Formula = value;

				// Send runs after the loop, so every assignment made in the loop is inside the
				// buffer before it is sent.
				buffer.Send();
			}
		}

		public GetterExpressions SortByFormula()
		{
			return (GetterExpressions)Sort(delegate(GetterExpression getterExpression1, GetterExpression getterExpression2)
				{
					return String.Compare(getterExpression1.Formula, getterExpression2.Formula);
				}
			);
		}
		#endregion

		#region "ShowInViews properties"
		/// <summary>
		/// Same pattern as Codes: one bool per item, in enumeration order, in a list created on
		/// each read.
		/// </summary>
		public List<bool> ShowInViewses
		{
			get
			{
				List<bool> ShowInViewses = new List<bool>();

				foreach (GetterExpression tGetterExpression in this)
					ShowInViewses.Add(tGetterExpression.ShowInViews);

				return ShowInViewses;
			}
		}

		/// <summary>
		/// Sets ShowInViews on each item inside one buffer, following the same Send-then-dispose
		/// order as SetFormulaAcrossList.
		/// </summary>
		public void SetShowInViewsAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (GetterExpression tGetterExpression in this)
					tGetterExpression.ShowInViews = value;

				buffer.Send();
			}
		}
		#endregion

		#region "Name properties"
		public List<string> Names
		{
			get
			{
				List<string> Names = new List<string>();

				foreach (GetterExpression tGetterExpression in this)
					Names.Add(tGetterExpression.Name);

				return Names;
			}
		}

		public void SetNameAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (GetterExpression tGetterExpression in this)
					tGetterExpression.Name = value;

				buffer.Send();
			}
		}

		/// <summary>
		/// Orders by Name through the base Sort; two items whose Names compare equal give 0, so
		/// their relative order depends on the base Sort.
		/// </summary>
		public GetterExpressions SortByName()
		{
			return (GetterExpressions)Sort(delegate(GetterExpression getterExpression1, GetterExpression getterExpression2)
				{
					return String.Compare(getterExpression1.Name, getterExpression2.Name);
				}
			);
		}
		#endregion

		#region "Header properties"
		public List<string> Headers
		{
			get
			{
				List<string> Headers = new List<string>();

				foreach (GetterExpression tGetterExpression in this)
					Headers.Add(tGetterExpression.Header);

				return Headers;
			}
		}

		public void SetHeaderAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (GetterExpression tGetterExpression in this)
					tGetterExpression.Header = value;

				buffer.Send();
			}
		}

		public GetterExpressions SortByHeader()
		{
			return (GetterExpressions)Sort(delegate(GetterExpression getterExpression1, GetterExpression getterExpression2)
				{
					return String.Compare(getterExpression1.Header, getterExpression2.Header);
				}
			);
		}
		#endregion

		#region "Description properties"
		public List<string> Descriptions
		{
			get
			{
				List<string> Descriptions = new List<string>();

				foreach (GetterExpression tGetterExpression in this)
					Descriptions.Add(tGetterExpression.Description);

				return Descriptions;
			}
		}

		public void SetDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (GetterExpression tGetterExpression in this)
					tGetterExpression.Description = value;

				buffer.Send();
			}
		}

		public GetterExpressions SortByDescription()
		{
			return (GetterExpressions)Sort(delegate(GetterExpression getterExpression1, GetterExpression getterExpression2)
				{
					return String.Compare(getterExpression1.Description, getterExpression2.Description);
				}
			);
		}
		#endregion

		#region "Rank properties"
		/// <summary>
		/// Collects each item's int Rank; unlike most string properties here it has no SortBy
		/// method, so callers sorting by rank must supply their own comparison.
		/// </summary>
		public List<int> Ranks
		{
			get
			{
				List<int> Ranks = new List<int>();

				foreach (GetterExpression tGetterExpression in this)
					Ranks.Add(tGetterExpression.Rank);

				return Ranks;
			}
		}

		/// <summary>
		/// Assigns one Rank to all items, so after the call every entry in Ranks is equal to the
		/// value.
		/// </summary>
		public void SetRankAcrossList(int value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (GetterExpression tGetterExpression in this)
					tGetterExpression.Rank = value;

				buffer.Send();
			}
		}
		#endregion

		#region "UseTextStyleForNameAndHeaders properties"
		/// <summary>
		/// The list property is named in the plural, while each item's property is
		/// UseTextStyleForNameAndHeader in the singular.
		/// </summary>
		public List<bool> UseTextStyleForNameAndHeaders
		{
			get
			{
				List<bool> UseTextStyleForNameAndHeaders = new List<bool>();

				foreach (GetterExpression tGetterExpression in this)
					UseTextStyleForNameAndHeaders.Add(tGetterExpression.UseTextStyleForNameAndHeader);

				return UseTextStyleForNameAndHeaders;
			}
		}

		/// <summary>
		/// Writes UseTextStyleForNameAndHeader on each item through a single buffer.
		/// </summary>
		public void SetUseTextStyleForNameAndHeaderAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (GetterExpression tGetterExpression in this)
					tGetterExpression.UseTextStyleForNameAndHeader = value;

				buffer.Send();
			}
		}
		#endregion

		#region "TriggeredOnInserts properties"
		public List<bool> TriggeredOnInserts
		{
			get
			{
				List<bool> TriggeredOnInserts = new List<bool>();

				foreach (GetterExpression tGetterExpression in this)
					TriggeredOnInserts.Add(tGetterExpression.TriggeredOnInsert);

				return TriggeredOnInserts;
			}
		}

		/// <summary>
		/// Writes TriggeredOnInsert on each item through a single buffer; reading
		/// TriggeredOnInserts afterwards gives a list of the value repeated once per item.
		/// </summary>
		public void SetTriggeredOnInsertAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (GetterExpression tGetterExpression in this)
					tGetterExpression.TriggeredOnInsert = value;

				buffer.Send();
			}
		}
		#endregion

		#region "NodeEditors properties"
		/// <summary>
		/// Gathers each item's NodeEditor into a UniqueLinkedList and wraps it as Editors bound to
		/// the same rule set; the value is passed to Add without any check.
		/// </summary>
		public Editors NodeEditors
		{
			get 
			{
				Common.UniqueLinkedList<Editor> uValue = new Common.UniqueLinkedList<Editor>();

				Editor eValue;
				foreach (GetterExpression tGetterExpression in this)
				{
					eValue = tGetterExpression.NodeEditor;

					uValue.Add(eValue);
				}

				return new Editors(typedRuleSet, uValue);
			}
		}
		#endregion

		#region "NodeTextStyles properties"
		/// <summary>
		/// Same gathering pattern as NodeEditors, applied to each item's NodeTextStyle.
		/// </summary>
		public TextStyles NodeTextStyles
		{
			get 
			{
				Common.UniqueLinkedList<TextStyle> uValue = new Common.UniqueLinkedList<TextStyle>();

				TextStyle tValue;
				foreach (GetterExpression tGetterExpression in this)
				{
					tValue = tGetterExpression.NodeTextStyle;

					uValue.Add(tValue);
				}

				return new TextStyles(typedRuleSet, uValue);
			}
		}
		#endregion

		#region "NodeTextAlignments properties"
		/// <summary>
		/// Same gathering pattern as NodeEditors, applied to each item's NodeTextAlignment.
		/// </summary>
		public TextAlignments NodeTextAlignments
		{
			get 
			{
				Common.UniqueLinkedList<TextAlignment> uValue = new Common.UniqueLinkedList<TextAlignment>();

				TextAlignment tValue;
				foreach (GetterExpression tGetterExpression in this)
				{
					tValue = tGetterExpression.NodeTextAlignment;

					uValue.Add(tValue);
				}

				return new TextAlignments(typedRuleSet, uValue);
			}
		}
		#endregion

		#region "IncomingEvents properties"
		/// <summary>
		/// Unlike the other collection getters, this one reads the underlying heap node of each
		/// item rather than a typed property.
		/// </summary>
		public IncomingEvents IncomingEvents
		{
			get 
			{
				Common.UniqueLinkedList<IncomingEvent> uIncomingEvents = new Common.UniqueLinkedList<IncomingEvent>();

				WritableNodeSet.HeapNode iIncomingEvent;
				foreach (GetterExpression getterExpression in this)
				{
					// Looks up the child of the item's node under the rule set's IncomingEvent
					// structure key.
					iIncomingEvent = getterExpression.Node.Child(typedRuleSet.Structure.IncomingEvent);

					// Items without that child add nothing, so the result can hold fewer entries
					// than the list; with three items and only two children it holds two.
					if (iIncomingEvent != null)
						uIncomingEvents.Add(IncomingEvent.New(typedRuleSet, iIncomingEvent));
				}

				return new IncomingEvents(typedRuleSet, uIncomingEvents);
			}
		}
		#endregion
	}


	/// <summary>
	/// List of BoolField items, with the same read, write-all and sort members as GetterExpressions
	/// plus the UniqueInKind, AllowNull, DefaultValue and UniqueInParent groups.
	/// </summary>
	public class BoolFields: __TypedRuleSetObjectList<BoolField>
	{
		/// <summary>
		/// Both constructors only forward to the base class, as in GetterExpressions.
		/// </summary>
		internal BoolFields(TypedRuleSet typedRuleSet, Common.UniqueLinkedList<BoolField> enumerator): base(typedRuleSet, enumerator)
		{
		}

		internal BoolFields(TypedRuleSet typedRuleSet, List<BoolField> enumerator): base(typedRuleSet, enumerator)
		{
		}

		#region "PropertyGroups properties"
		public PropertyGroups PropertyGroups
		{
			get 
			{
				Common.UniqueLinkedList<PropertyGroup> uPropertyGroups = new Common.UniqueLinkedList<PropertyGroup>();

				foreach (BoolField tBoolField in this)
					uPropertyGroups.Add(tBoolField.PropertyGroup);

				return new PropertyGroups(typedRuleSet, uPropertyGroups);
			}
		}
		#endregion

		#region "Code properties"
		public List<string> Codes
		{
			get
			{
				List<string> Codes = new List<string>();

				foreach (BoolField tBoolField in this)
					Codes.Add(tBoolField.Code);

				return Codes;
			}
		}

		/// <summary>
		/// The cast assumes the base Sort returns a BoolFields; any other type would make it throw
		/// InvalidCastException.
		/// </summary>
		public BoolFields SortByCode()
		{
			return (BoolFields)Sort(delegate(BoolField boolField1, BoolField boolField2)
				{
					return String.Compare(boolField1.Code, boolField2.Code);
				}
			);
		}
		#endregion

		#region "UniqueInKind properties"
		/// <summary>
		/// One bool per item, in enumeration order.
		/// </summary>
		public List<bool> UniqueInKinds
		{
			get
			{
				List<bool> UniqueInKinds = new List<bool>();

				foreach (BoolField tBoolField in this)
					UniqueInKinds.Add(tBoolField.UniqueInKind);

				return UniqueInKinds;
			}
		}

		/// <summary>
		/// Writes UniqueInKind on every item inside one buffer, then calls Send before the buffer
		/// is disposed.
		/// </summary>
		public void SetUniqueInKindAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BoolField tBoolField in this)
					tBoolField.UniqueInKind = value;

				buffer.Send();
			}
		}
		#endregion

		#region "AllowNull properties"
		public List<bool> AllowNulls
		{
			get
			{
				List<bool> AllowNulls = new List<bool>();

				foreach (BoolField tBoolField in this)
					AllowNulls.Add(tBoolField.AllowNull);

				return AllowNulls;
			}
		}

		/// <summary>
		/// Writes AllowNull on every item inside one buffer, then calls Send.
		/// </summary>
		public void SetAllowNullAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BoolField tBoolField in this)
					tBoolField.AllowNull = value;

				buffer.Send();
			}
		}
		#endregion

		#region "DefaultValues properties"
		/// <summary>
		/// DefaultValue is held as a string here, so the list is of strings even though the items
		/// are BoolField.
		/// </summary>
		public List<string> DefaultValues
		{
			get
			{
				List<string> DefaultValues = new List<string>();

				foreach (BoolField tBoolField in this)
					DefaultValues.Add(tBoolField.DefaultValue);

				return DefaultValues;
			}
		}

		/// <summary>
		/// Assigns the given string to every item's DefaultValue unchanged.
		/// </summary>
		public void SetDefaultValueAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BoolField tBoolField in this)
					tBoolField.DefaultValue = value;

				buffer.Send();
			}
		}

		/// <summary>
		/// Compares DefaultValue as text with String.Compare, so the order is text order rather
		/// than any bool order.
		/// </summary>
		public BoolFields SortByDefaultValue()
		{
			return (BoolFields)Sort(delegate(BoolField boolField1, BoolField boolField2)
				{
					return String.Compare(boolField1.DefaultValue, boolField2.DefaultValue);
				}
			);
		}
		#endregion

		#region "UniqueInParent properties"
		public List<bool> UniqueInParents
		{
			get
			{
				List<bool> UniqueInParents = new List<bool>();

				foreach (BoolField tBoolField in this)
					UniqueInParents.Add(tBoolField.UniqueInParent);

				return UniqueInParents;
			}
		}

		/// <summary>
		/// Writes UniqueInParent on every item inside one buffer, then calls Send.
		/// </summary>
		public void SetUniqueInParentAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BoolField tBoolField in this)
					tBoolField.UniqueInParent = value;

				buffer.Send();
			}
		}
		#endregion

		#region "Name properties"
		public List<string> Names
		{
			get
			{
				List<string> Names = new List<string>();

				foreach (BoolField tBoolField in this)
					Names.Add(tBoolField.Name);

				return Names;
			}
		}

		/// <summary>
		/// Gives every item the same Name; reading Names afterwards gives that string repeated once
		/// per item.
		/// </summary>
		public void SetNameAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BoolField tBoolField in this)
					tBoolField.Name = value;

				buffer.Send();
			}
		}

		public BoolFields SortByName()
		{
			return (BoolFields)Sort(delegate(BoolField boolField1, BoolField boolField2)
				{
					return String.Compare(boolField1.Name, boolField2.Name);
				}
			);
		}
		#endregion

		#region "Header properties"
		public List<string> Headers
		{
			get
			{
				List<string> Headers = new List<string>();

				foreach (BoolField tBoolField in this)
					Headers.Add(tBoolField.Header);

				return Headers;
			}
		}

		/// <summary>
		/// Writes Header on every item through one buffer, as SetNameAcrossList does.
		/// </summary>
		public void SetHeaderAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BoolField tBoolField in this)
					tBoolField.Header = value;

				buffer.Send();
			}
		}

		public BoolFields SortByHeader()
		{
			return (BoolFields)Sort(delegate(BoolField boolField1, BoolField boolField2)
				{
					return String.Compare(boolField1.Header, boolField2.Header);
				}
			);
		}
		#endregion

		#region "Description properties"
		public List<string> Descriptions
		{
			get
			{
				List<string> Descriptions = new List<string>();

				foreach (BoolField tBoolField in this)
					Descriptions.Add(tBoolField.Description);

				return Descriptions;
			}
		}

		public void SetDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BoolField tBoolField in this)
					tBoolField.Description = value;

				buffer.Send();
			}
		}

		/// <summary>
		/// Orders by Description with String.Compare; a null Description sorts before any non-null
		/// one.
		/// </summary>
		public BoolFields SortByDescription()
		{
			return (BoolFields)Sort(delegate(BoolField boolField1, BoolField boolField2)
				{
					return String.Compare(boolField1.Description, boolField2.Description);
				}
			);
		}
		#endregion

		#region "Rank properties"
		public List<int> Ranks
		{
			get
			{
				List<int> Ranks = new List<int>();

				foreach (BoolField tBoolField in this)
					Ranks.Add(tBoolField.Rank);

				return Ranks;
			}
		}

		/// <summary>
		/// Assigns one Rank to all items; as with GetterExpressions, there is no SortByRank.
		/// </summary>
		public void SetRankAcrossList(int value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BoolField tBoolField in this)
					tBoolField.Rank = value;

				buffer.Send();
			}
		}
		#endregion

		#region "UseTextStyleForNameAndHeaders properties"
		public List<bool> UseTextStyleForNameAndHeaders
		{
			get
			{
				List<bool> UseTextStyleForNameAndHeaders = new List<bool>();

				foreach (BoolField tBoolField in this)
					UseTextStyleForNameAndHeaders.Add(tBoolField.UseTextStyleForNameAndHeader);

				return UseTextStyleForNameAndHeaders;
			}
		}

		public void SetUseTextStyleForNameAndHeaderAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BoolField tBoolField in this)
					tBoolField.UseTextStyleForNameAndHeader = value;

				buffer.Send();
			}
		}
		#endregion

		#region "TriggeredOnInserts properties"
		public List<bool> TriggeredOnInserts
		{
			get
			{
				List<bool> TriggeredOnInserts = new List<bool>();

				foreach (BoolField tBoolField in this)
					TriggeredOnInserts.Add(tBoolField.TriggeredOnInsert);

				return TriggeredOnInserts;
			}
		}

		public void SetTriggeredOnInsertAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BoolField tBoolField in this)
					tBoolField.TriggeredOnInsert = value;

				buffer.Send();
			}
		}
		#endregion

		#region "NodeEditors properties"
		/// <summary>
		/// Builds a new Editors from each field's NodeEditor on every read.
		/// </summary>
		public Editors NodeEditors
		{
			get 
			{
				Common.UniqueLinkedList<Editor> uValue = new Common.UniqueLinkedList<Editor>();

				Editor eValue;
				foreach (BoolField tBoolField in this)
				{
					eValue = tBoolField.NodeEditor;

					uValue.Add(eValue);
				}

				return new Editors(typedRuleSet, uValue);
			}
		}
		#endregion

		#region "NodeTextStyles properties"
		/// <summary>
		/// Builds a new TextStyles from each field's NodeTextStyle on every read.
		/// </summary>
		public TextStyles NodeTextStyles
		{
			get 
			{
				Common.UniqueLinkedList<TextStyle> uValue = new Common.UniqueLinkedList<TextStyle>();

				TextStyle tValue;
				foreach (BoolField tBoolField in this)
				{
					tValue = tBoolField.NodeTextStyle;

					uValue.Add(tValue);
				}

				return new TextStyles(typedRuleSet, uValue);
			}
		}
		#endregion

		#region "NodeTextAlignments properties"
		/// <summary>
		/// Builds a new TextAlignments from each field's NodeTextAlignment on every read.
		/// </summary>
		public TextAlignments NodeTextAlignments
		{
			get 
			{
				Common.UniqueLinkedList<TextAlignment> uValue = new Common.UniqueLinkedList<TextAlignment>();

				TextAlignment tValue;
				foreach (BoolField tBoolField in this)
				{
					tValue = tBoolField.NodeTextAlignment;

					uValue.Add(tValue);
				}

				return new TextAlignments(typedRuleSet, uValue);
			}
		}
		#endregion

		#region "IncomingEvents properties"
		public IncomingEvents IncomingEvents
		{
			get 
			{
				Common.UniqueLinkedList<IncomingEvent> uIncomingEvents = new Common.UniqueLinkedList<IncomingEvent>();

				WritableNodeSet.HeapNode iIncomingEvent;
				foreach (BoolField boolField in this)
				{
					// Reads the field's heap node child under the IncomingEvent structure key, the
					// same lookup as for GetterExpressions.
					iIncomingEvent = boolField.Node.Child(typedRuleSet.Structure.IncomingEvent);

					// Fields without that child are skipped, so the count of incoming events can
					// be lower than the number of fields.
					if (iIncomingEvent != null)
						uIncomingEvents.Add(IncomingEvent.New(typedRuleSet, iIncomingEvent));
				}

				// The result is bound to the same typedRuleSet as this list.
				return new IncomingEvents(typedRuleSet, uIncomingEvents);
			}
		}
		#endregion
	}
}
