/*
 * Builds twelve tree views under properties_PropertyVertex, one for each kind of property
 * definition, in this order: bool, date, double, decimal, int, icon, image, rank, string, state,
 * trigger and getter. Each view is created with InsertView and then filled one
 * InsertPropertyColumn call at a time. Columns that refer to other vertices are cast to
 * StateColumn and given a WrappingWayVertex. Those vertices are read from fields of this class,
 * not created here: property groups, editors, styles, synthesis, icons, kinds and data types.
 * Every Formula and FilteringCondition is stored as expression text and is not evaluated in this
 * method.
 */
using System;
using Norrizo.Ralvivia.TypedRuleSet;
namespace Norrizo.Ralvivia.RuleSetProcessor
{
	internal partial class SubCategoryOfCreatingWays
	{
		#region Propriétés - Vue contenue - Contexte : Propriétés
		/// <summary>
		/// Builds one tree view per kind of property definition under the property vertex. Each
		/// view gets a hidden parent column tied to property groups, a key column, name and header
		/// columns with default formulas, then the kind's own attribute columns, and finally
		/// editor, text style and alignment columns. Every view follows this pattern, so a column
		/// added to one kind usually needs the same change in the others.
		/// </summary>
		void Properties____PropertyVertexView()
		{
			// The view is inserted for the BoolField kind and cast to TreeView, which throws
			// InvalidCastException if InsertView returns some other view type. Every column in
			// this block is added to this one view object.
			TreeView l____BoolField____PropertyInRuleSetTreeView = (TreeView)this.properties_PropertyVertex.InsertView(this.ruleSet.Global.Kind.BoolField);
			// In each of the twelve views the tree parent column is inserted first, ahead of the
			// key column and every property column.
			TreeParentNodeColumn l____BoolField____PropertyInRuleSetTreeView____ParentColumn = l____BoolField____PropertyInRuleSetTreeView.InsertTreeParentNodeColumn();
			// The parent column is kept for linking nodes to their property group, but is not
			// shown.
			l____BoolField____PropertyInRuleSetTreeView____ParentColumn.Column.Displayed = false;
			// All twelve views bind their parent column to the same
			// properties_PropertyGroupVertex, so every kind of property is placed under the same
			// property groups.
			l____BoolField____PropertyInRuleSetTreeView____ParentColumn.WrappingWayVertex = this.properties_PropertyGroupVertex;
			// The key column gets no formula here. Of the twelve views, only the rank view and the
			// state view give their key column a formula.
			TreeKeyColumn l____BoolField____PropertyInRuleSetTreeView____TreeKeyColumn = l____BoolField____PropertyInRuleSetTreeView.InsertTreeKeyColumn();
			// In this block the formulas name the source node sourceBoolField, after the view's
			// kind, and each later block uses its own kind name. The getter view also uses
			// sourceSingleNodeGetter and sourceNodeGetter.
			PropertyColumn l____BoolField____PropertyInRuleSetTreeView____Name = l____BoolField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Name);
			l____BoolField____PropertyInRuleSetTreeView____Name.Formula = "sourceBoolField.DefaultName";
			PropertyColumn l____BoolField____PropertyInRuleSetTreeView____Header = l____BoolField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Header);
			l____BoolField____PropertyInRuleSetTreeView____Header.Formula = "sourceBoolField.DefaultHeader";
			// AllowNull is inserted before DefaultValue, and the default-value formula reads it.
			// Worked case: a new bool field with no DefaultValue starts with AllowNull true, so
			// its default becomes the text null. If AllowNull is then false, the same formula
			// gives no default.
			PropertyColumn l____BoolField____PropertyInRuleSetTreeView____Attribute_AllowNull = l____BoolField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_AllowNull);
			// New fields of this kind accept null by default.
			l____BoolField____PropertyInRuleSetTreeView____Attribute_AllowNull.Formula = "true";
			PropertyColumn l____BoolField____PropertyInRuleSetTreeView____DefaultValue = l____BoolField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_DefaultValue);
			// If the source has a default value, it is kept. If not and nulls are allowed, the
			// default becomes the literal text "null", not a null reference. If not and nulls are
			// not allowed, there is no default.
			l____BoolField____PropertyInRuleSetTreeView____DefaultValue.Formula = "sourceBoolField.DefaultValue != null ? sourceBoolField.DefaultValue: (sourceBoolField.AllowNull == true? \"null\" : null)";
			// Bool fields leave both uniqueness columns with no formula and editable. The rank
			// view fixes them, and the icon and image views hide them.
			PropertyColumn l____BoolField____PropertyInRuleSetTreeView____UniqueInParent = l____BoolField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_UniqueInParent);
			// UniqueInKind comes from the Field property set, while UniqueInParent comes from the
			// Attribute set. The state view inserts only UniqueInParent.
			PropertyColumn l____BoolField____PropertyInRuleSetTreeView____UniqueInKind = l____BoolField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Field_UniqueInKind);
			// Bool fields have no kind-specific columns, so Description follows the uniqueness
			// columns directly.
			PropertyColumn l____BoolField____PropertyInRuleSetTreeView____Description = l____BoolField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Description);
			// Property_Rank is inserted in every view. Here it follows Description. The trigger
			// view puts it before Description, and the getter view puts it after the editor
			// column.
			PropertyColumn l____BoolField____PropertyInRuleSetTreeView____Rank = l____BoolField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Rank);
			// InsertPropertyColumn is cast to StateColumn because this property refers to another
			// vertex. The cast throws InvalidCastException if the returned column is not a
			// StateColumn.
			StateColumn l____BoolField____PropertyInRuleSetTreeView____NodeEditor = (StateColumn)l____BoolField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeEditor);
			// Every view picks its editor from properties_EditorVertex. Only the string view adds
			// a filter to that list.
			l____BoolField____PropertyInRuleSetTreeView____NodeEditor.WrappingWayVertex = this.properties_EditorVertex;
			// The editor reference is kept but hidden in this view.
			l____BoolField____PropertyInRuleSetTreeView____NodeEditor.Column.Displayed = false;
			StateColumn l____BoolField____PropertyInRuleSetTreeView____NodeTextStyle = (StateColumn)l____BoolField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextStyle);
			// Text styles are chosen from the styles vertex. The icon and image views use the
			// synthesis vertex instead.
			l____BoolField____PropertyInRuleSetTreeView____NodeTextStyle.WrappingWayVertex = this.styles_TextStyleVertex;
			// Alignment is picked from styles_TextAlignmentVertex. The icon, image, state and
			// getter views insert no alignment column at all.
			StateColumn l____BoolField____PropertyInRuleSetTreeView____NodeTextAlignment = (StateColumn)l____BoolField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextAlignment);
			l____BoolField____PropertyInRuleSetTreeView____NodeTextAlignment.WrappingWayVertex = this.styles_TextAlignmentVertex;
			// UseTextStyleForNameAndHeader is one of the last columns in every view. It stays
			// editable here, while the icon and image views set AllowUpdate to false on it.
			PropertyColumn l____BoolField____PropertyInRuleSetTreeView____UseTextStyleForNameAndHeader = l____BoolField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
			#region DateTimeField____Propriété

			#region Propriété

			// Date field view. It follows the bool field pattern, with date constraints and a
			// format added.
			TreeView l____DateTimeField____PropertyInRuleSetTreeView = (TreeView)this.properties_PropertyVertex.InsertView(this.ruleSet.Global.Kind.DateTimeField);
			// The date view repeats the bool block's parent, key, name, header, nullability and
			// default-value steps. The only change is that its formulas name the source
			// sourceDateTimeField.
			TreeParentNodeColumn l____DateTimeField____PropertyInRuleSetTreeView____ParentColumn = l____DateTimeField____PropertyInRuleSetTreeView.InsertTreeParentNodeColumn();
			l____DateTimeField____PropertyInRuleSetTreeView____ParentColumn.Column.Displayed = false;
			l____DateTimeField____PropertyInRuleSetTreeView____ParentColumn.WrappingWayVertex = this.properties_PropertyGroupVertex;
			TreeKeyColumn l____DateTimeField____PropertyInRuleSetTreeView____TreeKeyColumn = l____DateTimeField____PropertyInRuleSetTreeView.InsertTreeKeyColumn();
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____Name = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Name);
			l____DateTimeField____PropertyInRuleSetTreeView____Name.Formula = "sourceDateTimeField.DefaultName";
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____Header = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Header);
			l____DateTimeField____PropertyInRuleSetTreeView____Header.Formula = "sourceDateTimeField.DefaultHeader";
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____Attribute_AllowNull = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_AllowNull);
			// Date fields also start with AllowNull true. With no DefaultValue, the default-value
			// formula therefore falls back to the text null.
			l____DateTimeField____PropertyInRuleSetTreeView____Attribute_AllowNull.Formula = "true";
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____DefaultValue = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_DefaultValue);
			// Same default-value rule as for bool fields: keep the source default, otherwise use
			// "null" when nulls are allowed, otherwise none.
			l____DateTimeField____PropertyInRuleSetTreeView____DefaultValue.Formula = "sourceDateTimeField.DefaultValue != null ? sourceDateTimeField.DefaultValue: (sourceDateTimeField.AllowNull == true? \"null\" : null)";
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____UniqueInParent = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_UniqueInParent);
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____UniqueInKind = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Field_UniqueInKind);
			// Date-only, hour-only, time-zone and range columns exist only in the date view.
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____DateOnly = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.DateTimeField_DateOnly);
			// HourOnly and TimeZoneInvariant, like DateOnly above, get no formula in this view.
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____HourOnly = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.DateTimeField_HourOnly);
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____TimeZoneInvariant = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.DateTimeField_TimeZoneInvariant);
			// The date range uses its own DateTimeField_MinValue and DateTimeField_MaxValue
			// columns, with no formula on either. The double, decimal and int views each insert
			// their own pair from their own property sets.
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____MinValue = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.DateTimeField_MinValue);
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____MaxValue = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.DateTimeField_MaxValue);
			// Format comes after the range, the same place where the numeric views put their
			// format.
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____Format = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.DateTimeField_Format);
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____Description = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Description);
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____Rank = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Rank);
			// The date view binds and hides its editor column exactly as the bool view does.
			StateColumn l____DateTimeField____PropertyInRuleSetTreeView____NodeEditor = (StateColumn)l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeEditor);
			l____DateTimeField____PropertyInRuleSetTreeView____NodeEditor.WrappingWayVertex = this.properties_EditorVertex;
			l____DateTimeField____PropertyInRuleSetTreeView____NodeEditor.Column.Displayed = false;
			StateColumn l____DateTimeField____PropertyInRuleSetTreeView____NodeTextStyle = (StateColumn)l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextStyle);
			l____DateTimeField____PropertyInRuleSetTreeView____NodeTextStyle.WrappingWayVertex = this.styles_TextStyleVertex;
			StateColumn l____DateTimeField____PropertyInRuleSetTreeView____NodeTextAlignment = (StateColumn)l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextAlignment);
			l____DateTimeField____PropertyInRuleSetTreeView____NodeTextAlignment.WrappingWayVertex = this.styles_TextAlignmentVertex;
			PropertyColumn l____DateTimeField____PropertyInRuleSetTreeView____UseTextStyleForNameAndHeader = l____DateTimeField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
			#endregion Propriété

			#endregion DateTimeField____Propriété

			#region DoubleField____Propriété

			#region Propriété

			// Double field view. It adds a range and a format, and aligns right.
			TreeView l____DoubleField____PropertyInRuleSetTreeView = (TreeView)this.properties_PropertyVertex.InsertView(this.ruleSet.Global.Kind.DoubleField);
			// The double block starts with the same hidden parent column, bound to the property
			// group vertex.
			TreeParentNodeColumn l____DoubleField____PropertyInRuleSetTreeView____ParentColumn = l____DoubleField____PropertyInRuleSetTreeView.InsertTreeParentNodeColumn();
			l____DoubleField____PropertyInRuleSetTreeView____ParentColumn.Column.Displayed = false;
			l____DoubleField____PropertyInRuleSetTreeView____ParentColumn.WrappingWayVertex = this.properties_PropertyGroupVertex;
			TreeKeyColumn l____DoubleField____PropertyInRuleSetTreeView____TreeKeyColumn = l____DoubleField____PropertyInRuleSetTreeView.InsertTreeKeyColumn();
			PropertyColumn l____DoubleField____PropertyInRuleSetTreeView____Name = l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Name);
			l____DoubleField____PropertyInRuleSetTreeView____Name.Formula = "sourceDoubleField.DefaultName";
			PropertyColumn l____DoubleField____PropertyInRuleSetTreeView____Header = l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Header);
			l____DoubleField____PropertyInRuleSetTreeView____Header.Formula = "sourceDoubleField.DefaultHeader";
			PropertyColumn l____DoubleField____PropertyInRuleSetTreeView____Attribute_AllowNull = l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_AllowNull);
			// Worked case: a double field with AllowNull true and no DefaultValue gets the text
			// null as its default from the formula below, not a number.
			l____DoubleField____PropertyInRuleSetTreeView____Attribute_AllowNull.Formula = "true";
			PropertyColumn l____DoubleField____PropertyInRuleSetTreeView____DefaultValue = l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_DefaultValue);
			l____DoubleField____PropertyInRuleSetTreeView____DefaultValue.Formula = "sourceDoubleField.DefaultValue != null ? sourceDoubleField.DefaultValue: (sourceDoubleField.AllowNull == true? \"null\" : null)";
			PropertyColumn l____DoubleField____PropertyInRuleSetTreeView____UniqueInParent = l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_UniqueInParent);
			PropertyColumn l____DoubleField____PropertyInRuleSetTreeView____UniqueInKind = l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Field_UniqueInKind);
			// The double range reads DoubleField_MinValue and DoubleField_MaxValue. Each numeric
			// view inserts its own type's pair, so a change to one pair does not reach the others.
			PropertyColumn l____DoubleField____PropertyInRuleSetTreeView____MinValue = l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.DoubleField_MinValue);
			PropertyColumn l____DoubleField____PropertyInRuleSetTreeView____MaxValue = l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.DoubleField_MaxValue);
			// DoubleField_Format is specific to this view. The decimal, int, rank and date views
			// each insert their own format property.
			PropertyColumn l____DoubleField____PropertyInRuleSetTreeView____Format = l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.DoubleField_Format);
			PropertyColumn l____DoubleField____PropertyInRuleSetTreeView____Description = l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Description);
			PropertyColumn l____DoubleField____PropertyInRuleSetTreeView____Rank = l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Rank);
			StateColumn l____DoubleField____PropertyInRuleSetTreeView____NodeEditor = (StateColumn)l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeEditor);
			l____DoubleField____PropertyInRuleSetTreeView____NodeEditor.WrappingWayVertex = this.properties_EditorVertex;
			l____DoubleField____PropertyInRuleSetTreeView____NodeEditor.Column.Displayed = false;
			StateColumn l____DoubleField____PropertyInRuleSetTreeView____NodeTextStyle = (StateColumn)l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextStyle);
			l____DoubleField____PropertyInRuleSetTreeView____NodeTextStyle.WrappingWayVertex = this.styles_TextStyleVertex;
			// The alignment column is bound to the text alignment vertex first, and its
			// right-alignment formula is then set on the same StateColumn.
			StateColumn l____DoubleField____PropertyInRuleSetTreeView____NodeTextAlignment = (StateColumn)l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextAlignment);
			l____DoubleField____PropertyInRuleSetTreeView____NodeTextAlignment.WrappingWayVertex = this.styles_TextAlignmentVertex;
			// Numeric values align right by default. Bool, date and string fields keep the
			// alignment column's own default.
			l____DoubleField____PropertyInRuleSetTreeView____NodeTextAlignment.Formula = "root.TextAlignment(\"Right\")";
			PropertyColumn l____DoubleField____PropertyInRuleSetTreeView____UseTextStyleForNameAndHeader = l____DoubleField____PropertyInRuleSetTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
			#endregion Propriété

			#endregion DoubleField____Propriété

			#region DecimalField____Propriété

			#region Propriété

			// Decimal field view, built the same way as the double view.
			TreeView l____DecimalField____PropertyTreeView = (TreeView)this.properties_PropertyVertex.InsertView(this.ruleSet.Global.Kind.DecimalField);
			// The decimal variables drop the InRuleSet part found in the bool, date and double
			// names. The view built here is still a TreeView inserted on
			// properties_PropertyVertex.
			TreeParentNodeColumn l____DecimalField____PropertyTreeView____ParentColumn = l____DecimalField____PropertyTreeView.InsertTreeParentNodeColumn();
			l____DecimalField____PropertyTreeView____ParentColumn.Column.Displayed = false;
			l____DecimalField____PropertyTreeView____ParentColumn.WrappingWayVertex = this.properties_PropertyGroupVertex;
			TreeKeyColumn l____DecimalField____PropertyTreeView____TreeKeyColumn = l____DecimalField____PropertyTreeView.InsertTreeKeyColumn();
			PropertyColumn l____DecimalField____PropertyTreeView____Name = l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Name);
			l____DecimalField____PropertyTreeView____Name.Formula = "sourceDecimalField.DefaultName";
			PropertyColumn l____DecimalField____PropertyTreeView____Header = l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Header);
			l____DecimalField____PropertyTreeView____Header.Formula = "sourceDecimalField.DefaultHeader";
			PropertyColumn l____DecimalField____PropertyTreeView____Attribute_AllowNull = l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_AllowNull);
			l____DecimalField____PropertyTreeView____Attribute_AllowNull.Formula = "true";
			PropertyColumn l____DecimalField____PropertyTreeView____DefaultValue = l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_DefaultValue);
			l____DecimalField____PropertyTreeView____DefaultValue.Formula = "sourceDecimalField.DefaultValue != null ? sourceDecimalField.DefaultValue: (sourceDecimalField.AllowNull == true? \"null\" : null)";
			PropertyColumn l____DecimalField____PropertyTreeView____UniqueInParent = l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_UniqueInParent);
			PropertyColumn l____DecimalField____PropertyTreeView____UniqueInKind = l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Field_UniqueInKind);
			// Decimal bounds use the DecimalField property set, kept apart from the double and int
			// bounds.
			PropertyColumn l____DecimalField____PropertyTreeView____MinValue = l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.DecimalField_MinValue);
			PropertyColumn l____DecimalField____PropertyTreeView____MaxValue = l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.DecimalField_MaxValue);
			// DecimalField_Format sits between the range and Description, as in the double view.
			PropertyColumn l____DecimalField____PropertyTreeView____Format = l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.DecimalField_Format);
			PropertyColumn l____DecimalField____PropertyTreeView____Description = l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Description);
			PropertyColumn l____DecimalField____PropertyTreeView____Rank = l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Rank);
			StateColumn l____DecimalField____PropertyTreeView____NodeEditor = (StateColumn)l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeEditor);
			l____DecimalField____PropertyTreeView____NodeEditor.WrappingWayVertex = this.properties_EditorVertex;
			l____DecimalField____PropertyTreeView____NodeEditor.Column.Displayed = false;
			StateColumn l____DecimalField____PropertyTreeView____NodeTextStyle = (StateColumn)l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextStyle);
			l____DecimalField____PropertyTreeView____NodeTextStyle.WrappingWayVertex = this.styles_TextStyleVertex;
			StateColumn l____DecimalField____PropertyTreeView____NodeTextAlignment = (StateColumn)l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextAlignment);
			l____DecimalField____PropertyTreeView____NodeTextAlignment.WrappingWayVertex = this.styles_TextAlignmentVertex;
			// Decimal fields align right by default, as double and int fields do.
			l____DecimalField____PropertyTreeView____NodeTextAlignment.Formula = "root.TextAlignment(\"Right\")";
			PropertyColumn l____DecimalField____PropertyTreeView____UseTextStyleForNameAndHeader = l____DecimalField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
			#endregion Propriété

			#endregion DecimalField____Propriété

			#region IntField____Propriété

			#region Propriété

			// Int field view, built the same way as the double view.
			TreeView l____IntField____PropertyTreeView = (TreeView)this.properties_PropertyVertex.InsertView(this.ruleSet.Global.Kind.IntField);
			// The int view repeats the double view with IntField properties: hidden parent, key,
			// name, header, nullability, default, uniqueness, range, format and right alignment.
			TreeParentNodeColumn l____IntField____PropertyTreeView____ParentColumn = l____IntField____PropertyTreeView.InsertTreeParentNodeColumn();
			l____IntField____PropertyTreeView____ParentColumn.Column.Displayed = false;
			l____IntField____PropertyTreeView____ParentColumn.WrappingWayVertex = this.properties_PropertyGroupVertex;
			TreeKeyColumn l____IntField____PropertyTreeView____TreeKeyColumn = l____IntField____PropertyTreeView.InsertTreeKeyColumn();
			PropertyColumn l____IntField____PropertyTreeView____Name = l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Name);
			l____IntField____PropertyTreeView____Name.Formula = "sourceIntField.DefaultName";
			PropertyColumn l____IntField____PropertyTreeView____Header = l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Header);
			l____IntField____PropertyTreeView____Header.Formula = "sourceIntField.DefaultHeader";
			PropertyColumn l____IntField____PropertyTreeView____Attribute_AllowNull = l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_AllowNull);
			l____IntField____PropertyTreeView____Attribute_AllowNull.Formula = "true";
			PropertyColumn l____IntField____PropertyTreeView____DefaultValue = l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_DefaultValue);
			l____IntField____PropertyTreeView____DefaultValue.Formula = "sourceIntField.DefaultValue != null ? sourceIntField.DefaultValue: (sourceIntField.AllowNull == true? \"null\" : null)";
			PropertyColumn l____IntField____PropertyTreeView____UniqueInParent = l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_UniqueInParent);
			PropertyColumn l____IntField____PropertyTreeView____UniqueInKind = l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Field_UniqueInKind);
			// Int bounds and format come from the IntField set. The rank view, also right-aligned,
			// inserts only a format and no range.
			PropertyColumn l____IntField____PropertyTreeView____MinValue = l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.IntField_MinValue);
			PropertyColumn l____IntField____PropertyTreeView____MaxValue = l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.IntField_MaxValue);
			PropertyColumn l____IntField____PropertyTreeView____Format = l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.IntField_Format);
			PropertyColumn l____IntField____PropertyTreeView____Description = l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Description);
			PropertyColumn l____IntField____PropertyTreeView____Rank = l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Rank);
			StateColumn l____IntField____PropertyTreeView____NodeEditor = (StateColumn)l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeEditor);
			l____IntField____PropertyTreeView____NodeEditor.WrappingWayVertex = this.properties_EditorVertex;
			l____IntField____PropertyTreeView____NodeEditor.Column.Displayed = false;
			StateColumn l____IntField____PropertyTreeView____NodeTextStyle = (StateColumn)l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextStyle);
			l____IntField____PropertyTreeView____NodeTextStyle.WrappingWayVertex = this.styles_TextStyleVertex;
			StateColumn l____IntField____PropertyTreeView____NodeTextAlignment = (StateColumn)l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextAlignment);
			l____IntField____PropertyTreeView____NodeTextAlignment.WrappingWayVertex = this.styles_TextAlignmentVertex;
			// Int fields align right by default, as double and decimal fields do.
			l____IntField____PropertyTreeView____NodeTextAlignment.Formula = "root.TextAlignment(\"Right\")";
			PropertyColumn l____IntField____PropertyTreeView____UseTextStyleForNameAndHeader = l____IntField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
			#endregion Propriété

			#endregion IntField____Propriété

			#region IconField____Propriété

			#region Propriété

			// Icon field view. It hides the uniqueness and default-value columns.
			TreeView l____IconField____PropertyTreeView = (TreeView)this.properties_PropertyVertex.InsertView(this.ruleSet.Global.Kind.IconField);
			// The icon view starts with the same parent, key, name, header, AllowNull and
			// DefaultValue columns as the bool view, then hides several of them.
			TreeParentNodeColumn l____IconField____PropertyTreeView____ParentColumn = l____IconField____PropertyTreeView.InsertTreeParentNodeColumn();
			l____IconField____PropertyTreeView____ParentColumn.Column.Displayed = false;
			l____IconField____PropertyTreeView____ParentColumn.WrappingWayVertex = this.properties_PropertyGroupVertex;
			TreeKeyColumn l____IconField____PropertyTreeView____TreeKeyColumn = l____IconField____PropertyTreeView.InsertTreeKeyColumn();
			PropertyColumn l____IconField____PropertyTreeView____Name = l____IconField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Name);
			l____IconField____PropertyTreeView____Name.Formula = "sourceIconField.DefaultName";
			PropertyColumn l____IconField____PropertyTreeView____Header = l____IconField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Header);
			l____IconField____PropertyTreeView____Header.Formula = "sourceIconField.DefaultHeader";
			PropertyColumn l____IconField____PropertyTreeView____Attribute_AllowNull = l____IconField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_AllowNull);
			// AllowNull stays visible for icons, with true as its default, even though the
			// default-value column that reads it is hidden.
			l____IconField____PropertyTreeView____Attribute_AllowNull.Formula = "true";
			PropertyColumn l____IconField____PropertyTreeView____DefaultValue = l____IconField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_DefaultValue);
			l____IconField____PropertyTreeView____DefaultValue.Formula = "sourceIconField.DefaultValue != null ? sourceIconField.DefaultValue: (sourceIconField.AllowNull == true? \"null\" : null)";
			PropertyColumn l____IconField____PropertyTreeView____UniqueInParent = l____IconField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_UniqueInParent);
			PropertyColumn l____IconField____PropertyTreeView____UniqueInKind = l____IconField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Field_UniqueInKind);
			// Icon fields hide the uniqueness and default-value columns. The columns still exist,
			// and the default-value formula still runs.
			l____IconField____PropertyTreeView____UniqueInKind.Column.Displayed = false;
			l____IconField____PropertyTreeView____UniqueInParent.Column.Displayed = false;
			l____IconField____PropertyTreeView____DefaultValue.Column.Displayed = false;
			// The flag for using this icon as the node icon is specific to icon fields.
			PropertyColumn l____IconField____PropertyTreeView____UseAsNodeIcon = l____IconField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.IconField_UseAsNodeIcon);
			// Icon fields have no range or format. UseAsNodeIcon is their only kind-specific
			// column, and it comes just before Description.
			PropertyColumn l____IconField____PropertyTreeView____Description = l____IconField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Description);
			PropertyColumn l____IconField____PropertyTreeView____Rank = l____IconField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Rank);
			// The editor column is bound and hidden here, as in every view except the string view.
			StateColumn l____IconField____PropertyTreeView____NodeEditor = (StateColumn)l____IconField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeEditor);
			l____IconField____PropertyTreeView____NodeEditor.WrappingWayVertex = this.properties_EditorVertex;
			l____IconField____PropertyTreeView____NodeEditor.Column.Displayed = false;
			StateColumn l____IconField____PropertyTreeView____NodeTextStyle = (StateColumn)l____IconField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextStyle);
			// Icon fields take their text style from the synthesis vertex, not the styles vertex,
			// and have no alignment column.
			l____IconField____PropertyTreeView____NodeTextStyle.WrappingWayVertex = this.synthesis_TextStyleVertex;
			PropertyColumn l____IconField____PropertyTreeView____UseTextStyleForNameAndHeader = l____IconField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
			// For icons, whether the text style applies to name and header is fixed.
			l____IconField____PropertyTreeView____UseTextStyleForNameAndHeader.AllowUpdate = false;
			#endregion Propriété

			#endregion IconField____Propriété

			#region ImageField____Propriété

			#region Propriété

			// Image field view. It has the same hidden columns as the icon view, plus a maximum
			// size.
			TreeView l____ImageField____PropertyTreeView = (TreeView)this.properties_PropertyVertex.InsertView(this.ruleSet.Global.Kind.ImageField);
			// The image view copies the icon view's set of columns, with ImageField_MaxSize in
			// place of UseAsNodeIcon.
			TreeParentNodeColumn l____ImageField____PropertyTreeView____ParentColumn = l____ImageField____PropertyTreeView.InsertTreeParentNodeColumn();
			l____ImageField____PropertyTreeView____ParentColumn.Column.Displayed = false;
			l____ImageField____PropertyTreeView____ParentColumn.WrappingWayVertex = this.properties_PropertyGroupVertex;
			TreeKeyColumn l____ImageField____PropertyTreeView____TreeKeyColumn = l____ImageField____PropertyTreeView.InsertTreeKeyColumn();
			PropertyColumn l____ImageField____PropertyTreeView____Name = l____ImageField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Name);
			l____ImageField____PropertyTreeView____Name.Formula = "sourceImageField.DefaultName";
			PropertyColumn l____ImageField____PropertyTreeView____Header = l____ImageField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Header);
			l____ImageField____PropertyTreeView____Header.Formula = "sourceImageField.DefaultHeader";
			PropertyColumn l____ImageField____PropertyTreeView____Attribute_AllowNull = l____ImageField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_AllowNull);
			l____ImageField____PropertyTreeView____Attribute_AllowNull.Formula = "true";
			PropertyColumn l____ImageField____PropertyTreeView____DefaultValue = l____ImageField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_DefaultValue);
			l____ImageField____PropertyTreeView____DefaultValue.Formula = "sourceImageField.DefaultValue != null ? sourceImageField.DefaultValue: (sourceImageField.AllowNull == true? \"null\" : null)";
			PropertyColumn l____ImageField____PropertyTreeView____UniqueInParent = l____ImageField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_UniqueInParent);
			PropertyColumn l____ImageField____PropertyTreeView____UniqueInKind = l____ImageField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Field_UniqueInKind);
			// Image fields hide the same three columns as icon fields: both uniqueness columns and
			// the default value.
			l____ImageField____PropertyTreeView____UniqueInParent.Column.Displayed = false;
			l____ImageField____PropertyTreeView____UniqueInKind.Column.Displayed = false;
			l____ImageField____PropertyTreeView____DefaultValue.Column.Displayed = false;
			// The maximum size applies only to image fields.
			PropertyColumn l____ImageField____PropertyTreeView____MaxSize = l____ImageField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.ImageField_MaxSize);
			// Description follows MaxSize here, just as Description follows UseAsNodeIcon in the
			// icon view.
			PropertyColumn l____ImageField____PropertyTreeView____Description = l____ImageField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Description);
			PropertyColumn l____ImageField____PropertyTreeView____Rank = l____ImageField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Rank);
			StateColumn l____ImageField____PropertyTreeView____NodeEditor = (StateColumn)l____ImageField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeEditor);
			l____ImageField____PropertyTreeView____NodeEditor.WrappingWayVertex = this.properties_EditorVertex;
			l____ImageField____PropertyTreeView____NodeEditor.Column.Displayed = false;
			StateColumn l____ImageField____PropertyTreeView____NodeTextStyle = (StateColumn)l____ImageField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextStyle);
			// Image fields take their text style from the synthesis vertex, with no alignment
			// column.
			l____ImageField____PropertyTreeView____NodeTextStyle.WrappingWayVertex = this.synthesis_TextStyleVertex;
			PropertyColumn l____ImageField____PropertyTreeView____UseTextStyleForNameAndHeader = l____ImageField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
			// For images, whether the text style applies to name and header is fixed.
			l____ImageField____PropertyTreeView____UseTextStyleForNameAndHeader.AllowUpdate = false;
			#endregion Propriété

			#endregion ImageField____Propriété

			#region RankField____Propriété

			#region Propriété

			// Rank field view. Its key, nullability and uniqueness are all fixed.
			TreeView l____RankField____PropertyTreeView = (TreeView)this.properties_PropertyVertex.InsertView(this.ruleSet.Global.Kind.RankField);
			// The rank view still has a hidden parent column bound to property groups, so rank
			// fields also sit under property groups.
			TreeParentNodeColumn l____RankField____PropertyTreeView____ParentColumn = l____RankField____PropertyTreeView.InsertTreeParentNodeColumn();
			l____RankField____PropertyTreeView____ParentColumn.Column.Displayed = false;
			l____RankField____PropertyTreeView____ParentColumn.WrappingWayVertex = this.properties_PropertyGroupVertex;
			// Because the key formula set next is the constant Rank, every rank field computes the
			// same key, Rank, whatever its parent group.
			TreeKeyColumn l____RankField____PropertyTreeView____TreeKeyColumn = l____RankField____PropertyTreeView.InsertTreeKeyColumn();
			// Every rank field gets the fixed key "Rank" instead of a key derived from the source.
			l____RankField____PropertyTreeView____TreeKeyColumn.Formula = "\"Rank\"";
			PropertyColumn l____RankField____PropertyTreeView____Name = l____RankField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Name);
			l____RankField____PropertyTreeView____Name.Formula = "sourceRankField.DefaultName";
			PropertyColumn l____RankField____PropertyTreeView____Header = l____RankField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Header);
			l____RankField____PropertyTreeView____Header.Formula = "sourceRankField.DefaultHeader";
			PropertyColumn l____RankField____PropertyTreeView____Attribute_AllowNull = l____RankField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_AllowNull);
			// A rank can never be null, and the choice is hidden from the user. With no
			// DefaultValue, the default-value formula below therefore yields null instead of the
			// string "null".
			l____RankField____PropertyTreeView____Attribute_AllowNull.Formula = "false";
			l____RankField____PropertyTreeView____Attribute_AllowNull.Column.Displayed = false;
			PropertyColumn l____RankField____PropertyTreeView____DefaultValue = l____RankField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_DefaultValue);
			l____RankField____PropertyTreeView____DefaultValue.Formula = "sourceRankField.DefaultValue != null ? sourceRankField.DefaultValue: (sourceRankField.AllowNull == true? \"null\" : null)";
			PropertyColumn l____RankField____PropertyTreeView____UniqueInParent = l____RankField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_UniqueInParent);
			// A rank must be unique within its parent, and users cannot turn this off.
			l____RankField____PropertyTreeView____UniqueInParent.Formula = "true";
			l____RankField____PropertyTreeView____UniqueInParent.AllowUpdate = false;
			PropertyColumn l____RankField____PropertyTreeView____UniqueInKind = l____RankField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Field_UniqueInKind);
			// Rank uniqueness is never applied across the whole kind, and this cannot be changed.
			l____RankField____PropertyTreeView____UniqueInKind.Formula = "false";
			l____RankField____PropertyTreeView____UniqueInKind.AllowUpdate = false;
			// RankField_Format is the rank view's only kind-specific column. Unlike the other
			// numbered views, it has no range.
			PropertyColumn l____RankField____PropertyTreeView____Format = l____RankField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.RankField_Format);
			PropertyColumn l____RankField____PropertyTreeView____Description = l____RankField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Description);
			PropertyColumn l____RankField____PropertyTreeView____Rank = l____RankField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Rank);
			StateColumn l____RankField____PropertyTreeView____NodeEditor = (StateColumn)l____RankField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeEditor);
			l____RankField____PropertyTreeView____NodeEditor.WrappingWayVertex = this.properties_EditorVertex;
			l____RankField____PropertyTreeView____NodeEditor.Column.Displayed = false;
			StateColumn l____RankField____PropertyTreeView____NodeTextStyle = (StateColumn)l____RankField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextStyle);
			l____RankField____PropertyTreeView____NodeTextStyle.WrappingWayVertex = this.styles_TextStyleVertex;
			StateColumn l____RankField____PropertyTreeView____NodeTextAlignment = (StateColumn)l____RankField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextAlignment);
			l____RankField____PropertyTreeView____NodeTextAlignment.WrappingWayVertex = this.styles_TextAlignmentVertex;
			// Ranks, like the numeric fields, align right by default.
			l____RankField____PropertyTreeView____NodeTextAlignment.Formula = "root.TextAlignment(\"Right\")";
			PropertyColumn l____RankField____PropertyTreeView____UseTextStyleForNameAndHeader = l____RankField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
			#endregion Propriété

			#endregion RankField____Propriété

			#region StringField____Propriété

			#region Propriété

			// String field view. Its editor column stays visible but excludes the expression
			// editor.
			TreeView l____StringField____PropertyTreeView = (TreeView)this.properties_PropertyVertex.InsertView(this.ruleSet.Global.Kind.StringField);
			// The string view matches the bool view up to Rank. Its differences start at the
			// editor column.
			TreeParentNodeColumn l____StringField____PropertyTreeView____ParentColumn = l____StringField____PropertyTreeView.InsertTreeParentNodeColumn();
			l____StringField____PropertyTreeView____ParentColumn.Column.Displayed = false;
			l____StringField____PropertyTreeView____ParentColumn.WrappingWayVertex = this.properties_PropertyGroupVertex;
			TreeKeyColumn l____StringField____PropertyTreeView____TreeKeyColumn = l____StringField____PropertyTreeView.InsertTreeKeyColumn();
			PropertyColumn l____StringField____PropertyTreeView____Name = l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Name);
			l____StringField____PropertyTreeView____Name.Formula = "sourceStringField.DefaultName";
			PropertyColumn l____StringField____PropertyTreeView____Header = l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Header);
			l____StringField____PropertyTreeView____Header.Formula = "sourceStringField.DefaultHeader";
			PropertyColumn l____StringField____PropertyTreeView____Attribute_AllowNull = l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_AllowNull);
			l____StringField____PropertyTreeView____Attribute_AllowNull.Formula = "true";
			PropertyColumn l____StringField____PropertyTreeView____DefaultValue = l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_DefaultValue);
			l____StringField____PropertyTreeView____DefaultValue.Formula = "sourceStringField.DefaultValue != null ? sourceStringField.DefaultValue: (sourceStringField.AllowNull == true? \"null\" : null)";
			PropertyColumn l____StringField____PropertyTreeView____UniqueInParent = l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_UniqueInParent);
			PropertyColumn l____StringField____PropertyTreeView____UniqueInKind = l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Field_UniqueInKind);
			PropertyColumn l____StringField____PropertyTreeView____Description = l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Description);
			PropertyColumn l____StringField____PropertyTreeView____Rank = l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Rank);
			StateColumn l____StringField____PropertyTreeView____NodeEditor = (StateColumn)l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeEditor);
			l____StringField____PropertyTreeView____NodeEditor.WrappingWayVertex = this.properties_EditorVertex;
			// String fields cannot pick the editor whose code is "Expression". Their editor column
			// is also the only one in this method left displayed, so the filter applies to what
			// users see.
			l____StringField____PropertyTreeView____NodeEditor.FilteringCondition = "candidateEditor.Code != \"Expression\"";
			// Length limits, mask and line count come after the editor column for string fields,
			// while other kinds put their specific attributes before Description.
			PropertyColumn l____StringField____PropertyTreeView____MinLength = l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.StringField_MinLength);
			// MinLength and MaxLength get no formula in this view.
			PropertyColumn l____StringField____PropertyTreeView____MaxLength = l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.StringField_MaxLength);
			PropertyColumn l____StringField____PropertyTreeView____Mask = l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.StringField_Mask);
			// The variable named Length holds the StringField_TextBoxLinesCount column, not a
			// length column.
			PropertyColumn l____StringField____PropertyTreeView____Length = l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.StringField_TextBoxLinesCount);
			StateColumn l____StringField____PropertyTreeView____NodeTextStyle = (StateColumn)l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextStyle);
			l____StringField____PropertyTreeView____NodeTextStyle.WrappingWayVertex = this.styles_TextStyleVertex;
			// String fields keep an alignment column with no formula, so they get no
			// right-alignment default.
			StateColumn l____StringField____PropertyTreeView____NodeTextAlignment = (StateColumn)l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextAlignment);
			l____StringField____PropertyTreeView____NodeTextAlignment.WrappingWayVertex = this.styles_TextAlignmentVertex;
			PropertyColumn l____StringField____PropertyTreeView____UseTextStyleForNameAndHeader = l____StringField____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
			#endregion Propriété

			#endregion StringField____Propriété

			#region State____Propriété

			#region Propriété

			// State view. Its key and labels are derived from the parent kind and the version.
			TreeView l____State____PropertyTreeView = (TreeView)this.properties_PropertyVertex.InsertView(this.ruleSet.Global.Kind.State);
			// The state view inserts its tree parent column like the others. The parent-kind
			// column that follows is a separate reference to a kind, chosen from the kinds vertex.
			TreeParentNodeColumn l____State____PropertyTreeView____ParentColumn = l____State____PropertyTreeView.InsertTreeParentNodeColumn();
			l____State____PropertyTreeView____ParentColumn.Column.Displayed = false;
			l____State____PropertyTreeView____ParentColumn.WrappingWayVertex = this.properties_PropertyGroupVertex;
			// The parent-kind column is inserted before the version and key columns. The key, name
			// and reverse formulas all read StateParentKind.
			StateColumn l____State____PropertyTreeView____StateParentKind = (StateColumn)l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.State_StateParentKind);
			// Parent kinds are chosen from ways_KindVertex, the same vertex the getter's returned
			// kind column uses.
			l____State____PropertyTreeView____StateParentKind.WrappingWayVertex = this.ways_KindVertex;
			// Only application kinds that are not rule-set kinds can be the parent kind of a
			// state. Mode kinds are offered only when they are implemented; any other kind passes
			// that part of the test.
			l____State____PropertyTreeView____StateParentKind.FilteringCondition = "(candidateKind is ModeKind ? ((ModeKind)candidateKind).Implemented : true) && (candidateKind.IsApplicationKind && !candidateKind.IsRuleSetKind)";
			PropertyColumn l____State____PropertyTreeView____Version = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.State_Version);
			// Version starts as an empty string rather than null. The name, header, key and
			// reverse formulas below all test it against "", so changing this default changes
			// which branch they take.
			l____State____PropertyTreeView____Version.Formula = "\"\"";
			TreeKeyColumn l____State____PropertyTreeView____TreeKeyColumn = l____State____PropertyTreeView.InsertTreeKeyColumn();
			// The key joins Version and the parent kind's code with no separator. Two states under
			// the same parent kind therefore need different Version values to get different keys.
			// AllowUpdate lets the key be edited after it is first computed.
			l____State____PropertyTreeView____TreeKeyColumn.Formula = "sourceState.Version + sourceState.StateParentKind.Code";
			// Worked case: Version empty and parent code Order give the key Order. Version Old
			// gives OldOrder. A second state under Order with the same Version would compute the
			// same key.
			l____State____PropertyTreeView____TreeKeyColumn.AllowUpdate = true;
			PropertyColumn l____State____PropertyTreeView____Name = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Name);
			// With an empty Version the name is the parent kind's name. Otherwise it is the
			// decamelized Version, a space, then the parent name. A leading apostrophe on the
			// parent name is moved to the front: for a parent name "'Owner", the result is "'" +
			// decamelized Version + " Owner".
			l____State____PropertyTreeView____Name.Formula = "sourceState.Version != \"\" ? (sourceState.StateParentKind.Name.StartsWith(\"'\") ? \"'\" + sourceState.Version.Decamelize() + \" \" + sourceState.StateParentKind.Name.SubString(1) : sourceState.Version.Decamelize() + \" \" + sourceState.StateParentKind.Name) : sourceState.StateParentKind.Name";
			// Worked case: Version empty, parent Name Order, parent Header Orders, and stored Name
			// Order. The stored Name equals the computed name, so the header takes the last branch
			// and becomes Orders. If the user had renamed the state to Purchase, the header would
			// be Purchase.
			PropertyColumn l____State____PropertyTreeView____Header = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Header);
			// The header formula is built by pasting the full text of the name formula into it, so
			// the name formula must be set before this line. If the stored Name differs from the
			// computed one, the user renamed it, and the header follows that custom name.
			// Otherwise the header is built like the name, but from the parent kind's Header.
			l____State____PropertyTreeView____Header.Formula = "sourceState.Name != (" + l____State____PropertyTreeView____Name.Formula + ") ? sourceState.Name : sourceState.Version != \"\" ? (sourceState.StateParentKind.Header.StartsWith(\"'\") ? \"'\" + sourceState.Version.Decamelize() + \" \" + sourceState.StateParentKind.Header.SubString(1) : sourceState.Version.Decamelize() + \" \" + sourceState.StateParentKind.Header) : sourceState.StateParentKind.Header";
			// ReverseVersion is inserted after Name and Header and before ReverseName, whose
			// formula reads it.
			PropertyColumn l____State____PropertyTreeView____ReverseVersion = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.State_ReverseVersion);
			// ReverseVersion is "BeingThe" + Version + the parent kind's code, camelized with its
			// first letter in upper case. It is null when Version is empty.
			l____State____PropertyTreeView____ReverseVersion.Formula = "sourceState.Version != \"\" ? \"BeingThe\" + sourceState.Version + sourceState.StateParentKind.Code.Camelize().UpperCaseFirstLetter() : null";
			// States also start with AllowNull true, and the default-value formula below is the
			// same as the fields'.
			PropertyColumn l____State____PropertyTreeView____Attribute_AllowNull = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_AllowNull);
			l____State____PropertyTreeView____Attribute_AllowNull.Formula = "true";
			PropertyColumn l____State____PropertyTreeView____DefaultValue = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_DefaultValue);
			l____State____PropertyTreeView____DefaultValue.Formula = "sourceState.DefaultValue != null ? sourceState.DefaultValue: (sourceState.AllowNull == true? \"null\" : null)";
			// One-to-one and inheritance constraints apply only to states.
			PropertyColumn l____State____PropertyTreeView____OneToOne = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.State_OneToOne);
			// ConstrainedByInheritance gets no formula in this view, unlike DeleteCascade just
			// after it.
			PropertyColumn l____State____PropertyTreeView____ConstrainedByInheritance = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.State_ConstrainedByInheritance);
			PropertyColumn l____State____PropertyTreeView____DeleteCassade = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.State_DeleteCascade);
			// New states start with cascading delete off.
			l____State____PropertyTreeView____DeleteCassade.Formula = "false";
			// States get only the UniqueInParent column. No UniqueInKind column is inserted for
			// them.
			PropertyColumn l____State____PropertyTreeView____UniqueInParent = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Attribute_UniqueInParent);
			// Worked case, parent named Order: Version Old with no ReverseVersion gives Order by
			// Old. Version empty makes ReverseVersion null, so the result is just Order. When
			// ReverseVersion is set, the first branch puts its decamelized text before Order.
			PropertyColumn l____State____PropertyTreeView____ReverseName = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.State_ReverseName);
			// When a reverse version exists, the reverse name is built like the name: the
			// decamelized ReverseVersion goes before the parent name, and a leading apostrophe
			// moves to the front. Without one, it is the parent name followed by " by " + Version,
			// or just the parent name when Version is empty.
			l____State____PropertyTreeView____ReverseName.Formula = "sourceState.ReverseVersion != null && sourceState.ReverseVersion != \"\" ? (sourceState.StateParentKind.Name.StartsWith(\"'\") ? \"'\" + sourceState.ReverseVersion.Decamelize() + \" \" + sourceState.StateParentKind.Name.SubString(1) : sourceState.ReverseVersion.Decamelize() + \" \" + sourceState.StateParentKind.Name) : (sourceState.Version != \"\" ? sourceState.StateParentKind.Name + \" by \" + sourceState.Version : sourceState.StateParentKind.Name)";
			// Worked case: parent GroupingNodeLabel Orders, Version Old and no ReverseVersion give
			// the label Orders by Old. Version empty gives just Orders.
			PropertyColumn l____State____PropertyTreeView____ReverGroupingNodeLable = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.State_ReverseGroupingNodeLabel);
			// Same construction as the reverse name, but starting from the parent kind's
			// GroupingNodeLabel instead of its Name.
			l____State____PropertyTreeView____ReverGroupingNodeLable.Formula = "sourceState.ReverseVersion != null && sourceState.ReverseVersion != \"\" ? (sourceState.StateParentKind.GroupingNodeLabel.StartsWith(\"'\") ? \"'\" + sourceState.ReverseVersion.Decamelize() + \" \" + sourceState.StateParentKind.GroupingNodeLabel.SubString(1) :sourceState.ReverseVersion.Decamelize() + \" \" + sourceState.StateParentKind.GroupingNodeLabel) :(sourceState.Version != \"\" ? sourceState.StateParentKind.GroupingNodeLabel + \" by \" + sourceState.Version : sourceState.StateParentKind.GroupingNodeLabel)";
			PropertyColumn l____State____PropertyTreeView____Description = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Description);
			PropertyColumn l____State____PropertyTreeView____Rank = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Rank);
			StateColumn l____State____PropertyTreeView____NodeEditor = (StateColumn)l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeEditor);
			l____State____PropertyTreeView____NodeEditor.WrappingWayVertex = this.properties_EditorVertex;
			l____State____PropertyTreeView____NodeEditor.Column.Displayed = false;
			// States have a text style but no alignment column.
			StateColumn l____State____PropertyTreeView____NodeTextStyle = (StateColumn)l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextStyle);
			l____State____PropertyTreeView____NodeTextStyle.WrappingWayVertex = this.styles_TextStyleVertex;
			PropertyColumn l____State____PropertyTreeView____UseTextStyleForNameAndHeader = l____State____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
			#endregion Propriété

			#endregion State____Propriété

			#region Trigger____Propriété

			#region Propriété

			// The trigger view has no AllowNull, default-value or uniqueness columns. Triggers
			// carry confirmation, visibility and icon settings instead.
			TreeView l____Trigger____PropertyTreeView = (TreeView)this.properties_PropertyVertex.InsertView(this.ruleSet.Global.Kind.Trigger);
			// The trigger view keeps the hidden parent column, key, name and header of the other
			// views. Its key has no formula.
			TreeParentNodeColumn l____Trigger____PropertyTreeView____ParentColumn = l____Trigger____PropertyTreeView.InsertTreeParentNodeColumn();
			l____Trigger____PropertyTreeView____ParentColumn.Column.Displayed = false;
			l____Trigger____PropertyTreeView____ParentColumn.WrappingWayVertex = this.properties_PropertyGroupVertex;
			TreeKeyColumn l____Trigger____PropertyTreeView____TreeKeyColumn = l____Trigger____PropertyTreeView.InsertTreeKeyColumn();
			PropertyColumn l____Trigger____PropertyTreeView____Name = l____Trigger____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Name);
			l____Trigger____PropertyTreeView____Name.Formula = "sourceTrigger.DefaultName";
			PropertyColumn l____Trigger____PropertyTreeView____Header = l____Trigger____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Header);
			l____Trigger____PropertyTreeView____Header.Formula = "sourceTrigger.DefaultHeader";
			// Rank is inserted before Description here, the reverse of the order in the field
			// views.
			PropertyColumn l____Trigger____PropertyTreeView____Rank = l____Trigger____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Rank);
			PropertyColumn l____Trigger____PropertyTreeView____Description = l____Trigger____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Description);
			// The trigger's editor column is hidden like the others and comes just before
			// Confirmation.
			StateColumn l____Trigger____PropertyTreeView____NodeEditor = (StateColumn)l____Trigger____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeEditor);
			l____Trigger____PropertyTreeView____NodeEditor.WrappingWayVertex = this.properties_EditorVertex;
			l____Trigger____PropertyTreeView____NodeEditor.Column.Displayed = false;
			// The confirmation setting is specific to triggers.
			PropertyColumn l____Trigger____PropertyTreeView____Confirmation = l____Trigger____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Trigger_Confirmation);
			// Trigger text style comes from styles_TextStyleVertex, and an alignment column
			// follows. The state and getter views have no alignment column.
			StateColumn l____Trigger____PropertyTreeView____NodeTextStyle = (StateColumn)l____Trigger____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextStyle);
			l____Trigger____PropertyTreeView____NodeTextStyle.WrappingWayVertex = this.styles_TextStyleVertex;
			StateColumn l____Trigger____PropertyTreeView____NodeTextAlignment = (StateColumn)l____Trigger____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextAlignment);
			l____Trigger____PropertyTreeView____NodeTextAlignment.WrappingWayVertex = this.styles_TextAlignmentVertex;
			PropertyColumn l____Trigger____PropertyTreeView____UseTextStyleForNameAndHeader = l____Trigger____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
			// This is Trigger_ShowInViews. It is a different property from
			// GetterExpression_ShowInViews, which the getter view inserts at the end of the
			// method.
			PropertyColumn l____Trigger____PropertyTreeView____ShowInViews = l____Trigger____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Trigger_ShowInViews);
			// The trigger icon is chosen among the application icons.
			StateColumn l____Trigger____PropertyTreeView____Icon = (StateColumn)l____Trigger____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Trigger_Icon);
			// The icon list comes from icons_ApplicationIconVertex with no FilteringCondition. The
			// link kind views in this class instead filter synthesis icons with IsApplicationIcon.
			l____Trigger____PropertyTreeView____Icon.WrappingWayVertex = this.icons_ApplicationIconVertex;
			#endregion Propriété

			#endregion Trigger____Propriété

			#region GetterExpression____Propriété

			#region Propriété

			// Getter view. The returned kind, data type and expression describe the computed
			// value.
			TreeView l____GetterExpression____PropertyTreeView = (TreeView)this.properties_PropertyVertex.InsertView(this.ruleSet.Global.Kind.GetterExpression);
			// The getter view keeps the hidden parent column and, like the trigger view, has no
			// AllowNull, default-value or uniqueness columns.
			TreeParentNodeColumn l____GetterExpression____PropertyTreeView____ParentColumn = l____GetterExpression____PropertyTreeView.InsertTreeParentNodeColumn();
			l____GetterExpression____PropertyTreeView____ParentColumn.Column.Displayed = false;
			l____GetterExpression____PropertyTreeView____ParentColumn.WrappingWayVertex = this.properties_PropertyGroupVertex;
			TreeKeyColumn l____GetterExpression____PropertyTreeView____TreeKeyColumn = l____GetterExpression____PropertyTreeView.InsertTreeKeyColumn();
			// Plural is the first column after the key, ahead of Name and Header.
			PropertyColumn l____GetterExpression____PropertyTreeView____Plural = l____GetterExpression____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.SingleNodeGetter_Plural);
			// The plural label defaults to the plural form of the getter's code.
			l____GetterExpression____PropertyTreeView____Plural.Formula = "sourceSingleNodeGetter.Code.Plural";
			// Name and Header read sourceGetterExpression, while Plural above reads
			// sourceSingleNodeGetter and the returned-kind formula below reads sourceNodeGetter,
			// all within this one view.
			PropertyColumn l____GetterExpression____PropertyTreeView____Name = l____GetterExpression____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Name);
			l____GetterExpression____PropertyTreeView____Name.Formula = "sourceGetterExpression.DefaultName";
			PropertyColumn l____GetterExpression____PropertyTreeView____Header = l____GetterExpression____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Header);
			l____GetterExpression____PropertyTreeView____Header.Formula = "sourceGetterExpression.DefaultHeader";
			// The returned kind is a StateColumn bound to ways_KindVertex, the same list that the
			// state parent-kind column uses.
			StateColumn l____GetterExpression____PropertyTreeView____Kind = (StateColumn)l____GetterExpression____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.NodeGetter_ReturnedKind);
			l____GetterExpression____PropertyTreeView____Kind.WrappingWayVertex = this.ways_KindVertex;
			// The same implemented-mode rule applies as for state parent kinds, but rule-set kinds
			// are not excluded here.
			l____GetterExpression____PropertyTreeView____Kind.FilteringCondition = "candidateKind.IsApplicationKind && (candidateKind is ModeKind? ((ModeKind)candidateKind).Implemented : true)";
			// The default returned kind is the application kind whose code is closest to the
			// getter's code by the Distance measure. Min picks the smallest distance, and First
			// takes the kind from that result.
			l____GetterExpression____PropertyTreeView____Kind.Formula = "ApplicationKinds.Min(currentKind.Code.Distance(sourceNodeGetter.Code)).First";
			StateColumn l____GetterExpression____PropertyTreeView____ReturnedDataType = (StateColumn)l____GetterExpression____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.DataTypeGetter_ReturnedDataType);
			// The returned data type is chosen from the data type vertex, not from the kind vertex
			// used by the returned kind column.
			l____GetterExpression____PropertyTreeView____ReturnedDataType.WrappingWayVertex = this.properties_DataType;
			// Format belongs to the DataTypeGetter property set and is inserted right after the
			// returned data type.
			PropertyColumn l____GetterExpression____PropertyTreeView____Format = l____GetterExpression____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.DataTypeGetter_Format);
			// The getter's own expression is edited in this column, separate from the column
			// formulas set in this method.
			PropertyColumn l____GetterExpression____PropertyTreeView____Formula = l____GetterExpression____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.GetterExpression_Formula);
			PropertyColumn l____GetterExpression____PropertyTreeView____Description = l____GetterExpression____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Description);
			// The editor column is hidden and, in this view, comes before Rank rather than after
			// it.
			StateColumn l____GetterExpression____PropertyTreeView____NodeEditor = (StateColumn)l____GetterExpression____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeEditor);
			l____GetterExpression____PropertyTreeView____NodeEditor.WrappingWayVertex = this.properties_EditorVertex;
			l____GetterExpression____PropertyTreeView____NodeEditor.Column.Displayed = false;
			PropertyColumn l____GetterExpression____PropertyTreeView____Rank = l____GetterExpression____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_Rank);
			// Getters take their text style from styles_TextStyleVertex and have no alignment
			// column.
			StateColumn l____GetterExpression____PropertyTreeView____NodeTextStyle = (StateColumn)l____GetterExpression____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_NodeTextStyle);
			l____GetterExpression____PropertyTreeView____NodeTextStyle.WrappingWayVertex = this.styles_TextStyleVertex;
			PropertyColumn l____GetterExpression____PropertyTreeView____UseTextStyleForNameAndHeader = l____GetterExpression____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
			// Whether the computed value appears in views is set per getter.
			PropertyColumn l____GetterExpression____PropertyTreeView____ShowInViews = l____GetterExpression____PropertyTreeView.InsertPropertyColumn(this.ruleSet.Global.Property.GetterExpression_ShowInViews);
			#endregion Propriété

			#endregion GetterExpression____Propriété
		}
		#endregion Propriétés - Vue contenue - Contexte : Propriétés
	}
}
