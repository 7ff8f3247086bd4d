/*
 * Builds the synthesis tree views that present each property kind (boolean, date-time, double,
 * decimal, integer, icon, image, rank, string, state, trigger and getter expression) under
 * synthesis_PropertyVertex. Each region inserts one TreeView for a kind and then adds its columns
 * in a fixed sequence. The sequence is a hidden parent-node column, a key column, name and header
 * columns driven by formulas over the source node, the kind's own columns, and then the shared
 * description, rank, editor, style and trigger columns. Reference-valued columns are cast to
 * StateColumn and tied to vertex fields of the partial class, such as the synthesis_, properties_,
 * styles_ and icons_ vertices. Those fields and ruleSet must already be assigned when this method
 * runs.
 */
using System;

using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetWriter;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
  internal partial class SubCategoryOfCreatingWays
  {
    /// <summary>
    /// The method runs straight through with no branching. It calls InsertView once per kind on
    /// synthesis_PropertyVertex, so calling it a second time inserts a second view for each kind.
    /// </summary>
    private void SynthesisViews_____Property()
    {
      // These locals are reassigned in every region. They only hold a handle to the column just
      // inserted so that its formula or flags can be set. Reassigning a local later does not
      // change the column object already inserted into an earlier view.
      TreeView PropertyTreeView;
      TreeKeyColumn PropertyTreeKeyColumn;
      TreeParentNodeColumn PropertyTreeParentNodeColumn;
      PropertyColumn NameColumn;
      PropertyColumn HeaderColumn;
      PropertyColumn DescriptionColumn;
      PropertyColumn RankColumn;
      StateColumn SynthesisNodeEditorColumn;
      StateColumn SynthesisNodeTextStyleColumn;
      StateColumn SynthesisNodeTextAlignmentColumn;
      PropertyColumn UseTextStyleForNameAndHeaderColumn;
      PropertyColumn TriggeredOnInsertColumn;
      #region SynthesisViews__Property
      #region SynthesisViews_BoolField
      // InsertView returns a view for the BoolField kind, and the cast makes it a TreeView. If the
      // returned object were not a TreeView, the cast would throw InvalidCastException before any
      // columns were added.
      PropertyTreeView = (TreeView)synthesis_PropertyVertex.InsertView(ruleSet.Global.Kind.BoolField);
      PropertyTreeParentNodeColumn = PropertyTreeView.InsertTreeParentNodeColumn();
      // The parent-node column is inserted but hidden. The tree link to the parent still exists
      // without the user seeing it as a column.
      PropertyTreeParentNodeColumn.Column.Displayed = false;
      // The boolean, image, rank, string and state views attach their parent column to
      // properties_PropertyGroupVertex. The date-time, double, decimal, integer, icon and
      // getter-expression views use synthesis_PropertyGroupVertex instead.
      PropertyTreeParentNodeColumn.WrappingWayVertex = properties_PropertyGroupVertex;
      // The key column gets no formula in this view. Only the rank and state views below give
      // their key column a formula.
      PropertyTreeKeyColumn = PropertyTreeView.InsertTreeKeyColumn();
      NameColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Name);
      // Formulas are stored as text in the rule-set expression language and read from the source
      // node the row is built from. Here the name comes from the source field's DefaultName, and
      // the header on the next lines comes from its DefaultHeader.
      NameColumn.Formula = @"sourceBoolField.DefaultName";
      HeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Header);
      HeaderColumn.Formula = @"sourceBoolField.DefaultHeader";

      // This local and the three that follow are declared with BoolField in their names. They are
      // then reused for the same attribute columns of every later field kind, so their names do
      // not tell which kind they currently hold.
      PropertyColumn SynthesisBoolFieldAllowNullColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_AllowNull);
      // The AllowNull column's formula is the constant true. Only the rank view below changes
      // this, to false.
      SynthesisBoolFieldAllowNullColumn.Formula = @"true";
      PropertyColumn SynthesisBoolFieldDefaultValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_DefaultValue);
      // The default value passes through when the source has one, for example DefaultValue "yes"
      // gives "yes". When it is null and AllowNull is true, the result is the text "null". When
      // AllowNull is false or null, the comparison with true fails and the result is an actual
      // null.
      SynthesisBoolFieldDefaultValueColumn.Formula = @"sourceBoolField.DefaultValue != null ? sourceBoolField.DefaultValue: (sourceBoolField.AllowNull == true? ""null"" : null)";
      // The two uniqueness columns are inserted without formulas or flags in this view.
      PropertyColumn SynthesisBoolFieldUniqueInParentColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_UniqueInParent);
      PropertyColumn SynthesisBoolFieldUniqueInKindColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Field_UniqueInKind);
      DescriptionColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Description);
      RankColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Rank);
      // InsertPropertyColumn returns a PropertyColumn. The explicit cast to StateColumn is needed
      // to reach WrappingWayVertex, and it throws InvalidCastException if the column for this
      // property is not a StateColumn.
      SynthesisNodeEditorColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeEditor);
      // The editor, text style and text alignment columns are each tied to the matching synthesis_
      // vertex. The same three assignments repeat in most of the views below.
      SynthesisNodeEditorColumn.WrappingWayVertex = synthesis_EditorVertex;
      SynthesisNodeTextStyleColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextStyle);
      SynthesisNodeTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;
      SynthesisNodeTextAlignmentColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextAlignment);
      SynthesisNodeTextAlignmentColumn.WrappingWayVertex = synthesis_TextAlignmentVertex;
      UseTextStyleForNameAndHeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
      // TriggeredOnInsert is the last column of every field view, after the styling columns.
      TriggeredOnInsertColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_TriggeredOnInsert);
      #endregion SynthesisViews_BoolField
      #region SynthesisViews_DateTimeField
      // The date-time view repeats the boolean skeleton, but its parent column uses
      // synthesis_PropertyGroupVertex. Its formulas read from sourceDateTimeField.
      PropertyTreeView = (TreeView)synthesis_PropertyVertex.InsertView(ruleSet.Global.Kind.DateTimeField);
      PropertyTreeParentNodeColumn = PropertyTreeView.InsertTreeParentNodeColumn();
      PropertyTreeParentNodeColumn.Column.Displayed = false;
      PropertyTreeParentNodeColumn.WrappingWayVertex = synthesis_PropertyGroupVertex;
      PropertyTreeKeyColumn = PropertyTreeView.InsertTreeKeyColumn();
      NameColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Name);
      NameColumn.Formula = @"sourceDateTimeField.DefaultName";
      HeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Header);
      HeaderColumn.Formula = @"sourceDateTimeField.DefaultHeader";

      // Reassigning the reused locals here leaves the boolean view's columns as they were
      // configured. Each assignment receives a new column inserted into the date-time view.
      SynthesisBoolFieldAllowNullColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_AllowNull);
      SynthesisBoolFieldAllowNullColumn.Formula = @"true";
      SynthesisBoolFieldDefaultValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_DefaultValue);
      SynthesisBoolFieldDefaultValueColumn.Formula = @"sourceDateTimeField.DefaultValue != null ? sourceDateTimeField.DefaultValue: (sourceDateTimeField.AllowNull == true? ""null"" : null)";
      SynthesisBoolFieldUniqueInParentColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_UniqueInParent);
      SynthesisBoolFieldUniqueInKindColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Field_UniqueInKind);
      // Five date-time columns sit between the uniqueness columns and the description. They are
      // inserted without formulas, so their values are not derived from the source.
      PropertyColumn DateOnlyColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.DateTimeField_DateOnly);
      PropertyColumn HourOnlyColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.DateTimeField_HourOnly);
      PropertyColumn MinValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.DateTimeField_MinValue);
      PropertyColumn MaxValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.DateTimeField_MaxValue);
      // FormatColumn is declared here and then reused for the double, decimal, integer and
      // getter-expression format columns.
      PropertyColumn FormatColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.DateTimeField_Format);
      DescriptionColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Description);
      RankColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Rank);
      SynthesisNodeEditorColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeEditor);
      SynthesisNodeEditorColumn.WrappingWayVertex = synthesis_EditorVertex;
      SynthesisNodeTextStyleColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextStyle);
      SynthesisNodeTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;
      SynthesisNodeTextAlignmentColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextAlignment);
      SynthesisNodeTextAlignmentColumn.WrappingWayVertex = synthesis_TextAlignmentVertex;
      UseTextStyleForNameAndHeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
      TriggeredOnInsertColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_TriggeredOnInsert);
      #endregion SynthesisViews_DateTimeField

      #region SynthesisViews_DoubleField
      // The double view follows the date-time layout. It replaces the date and hour flags with a
      // min/max pair and a format column for the double properties.
      PropertyTreeView = (TreeView)synthesis_PropertyVertex.InsertView(ruleSet.Global.Kind.DoubleField);
      PropertyTreeParentNodeColumn = PropertyTreeView.InsertTreeParentNodeColumn();
      PropertyTreeParentNodeColumn.Column.Displayed = false;
      PropertyTreeParentNodeColumn.WrappingWayVertex = synthesis_PropertyGroupVertex;
      PropertyTreeKeyColumn = PropertyTreeView.InsertTreeKeyColumn();
      NameColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Name);
      NameColumn.Formula = @"sourceDoubleField.DefaultName";
      HeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Header);
      HeaderColumn.Formula = @"sourceDoubleField.DefaultHeader";

      SynthesisBoolFieldAllowNullColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_AllowNull);
      SynthesisBoolFieldAllowNullColumn.Formula = @"true";
      SynthesisBoolFieldDefaultValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_DefaultValue);
      SynthesisBoolFieldDefaultValueColumn.Formula = @"sourceDoubleField.DefaultValue != null ? sourceDoubleField.DefaultValue: (sourceDoubleField.AllowNull == true? ""null"" : null)";
      SynthesisBoolFieldUniqueInParentColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_UniqueInParent);
      SynthesisBoolFieldUniqueInKindColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Field_UniqueInKind);
      // These min/max locals are named for the double kind. The decimal and integer views reassign
      // them for their own min/max properties.
      PropertyColumn SynthesisDoubleFieldMinValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.DoubleField_MinValue);
      PropertyColumn SynthesisDoubleFieldMaxValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.DoubleField_MaxValue);
      FormatColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.DoubleField_Format);
      DescriptionColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Description);
      RankColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Rank);
      SynthesisNodeEditorColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeEditor);
      SynthesisNodeEditorColumn.WrappingWayVertex = synthesis_EditorVertex;
      SynthesisNodeTextStyleColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextStyle);
      SynthesisNodeTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;
      SynthesisNodeTextAlignmentColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextAlignment);
      SynthesisNodeTextAlignmentColumn.WrappingWayVertex = synthesis_TextAlignmentVertex;
      UseTextStyleForNameAndHeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
      TriggeredOnInsertColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_TriggeredOnInsert);
      #endregion SynthesisViews_DoubleField

      #region SynthesisViews_DecimalField
      // The decimal view is laid out like the double view, and every formula reads from
      // sourceDecimalField.
      PropertyTreeView = (TreeView)synthesis_PropertyVertex.InsertView(ruleSet.Global.Kind.DecimalField);
      PropertyTreeParentNodeColumn = PropertyTreeView.InsertTreeParentNodeColumn();
      PropertyTreeParentNodeColumn.Column.Displayed = false;
      PropertyTreeParentNodeColumn.WrappingWayVertex = synthesis_PropertyGroupVertex;
      PropertyTreeKeyColumn = PropertyTreeView.InsertTreeKeyColumn();
      NameColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Name);
      NameColumn.Formula = @"sourceDecimalField.DefaultName";
      HeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Header);
      HeaderColumn.Formula = @"sourceDecimalField.DefaultHeader";

      SynthesisBoolFieldAllowNullColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_AllowNull);
      SynthesisBoolFieldAllowNullColumn.Formula = @"true";
      SynthesisBoolFieldDefaultValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_DefaultValue);
      SynthesisBoolFieldDefaultValueColumn.Formula = @"sourceDecimalField.DefaultValue != null ? sourceDecimalField.DefaultValue: (sourceDecimalField.AllowNull == true? ""null"" : null)";
      SynthesisBoolFieldUniqueInParentColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_UniqueInParent);
      SynthesisBoolFieldUniqueInKindColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Field_UniqueInKind);
      // The local names still say Double, but the properties inserted here are the DecimalField
      // min and max.
      SynthesisDoubleFieldMinValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.DecimalField_MinValue);
      SynthesisDoubleFieldMaxValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.DecimalField_MaxValue);
      FormatColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.DecimalField_Format);
      DescriptionColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Description);
      RankColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Rank);
      SynthesisNodeEditorColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeEditor);
      SynthesisNodeEditorColumn.WrappingWayVertex = synthesis_EditorVertex;
      SynthesisNodeTextStyleColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextStyle);
      SynthesisNodeTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;
      SynthesisNodeTextAlignmentColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextAlignment);
      SynthesisNodeTextAlignmentColumn.WrappingWayVertex = synthesis_TextAlignmentVertex;
      UseTextStyleForNameAndHeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
      TriggeredOnInsertColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_TriggeredOnInsert);
      #endregion SynthesisViews_DecimalField

      #region SynthesisViews_IntField
      // The integer view uses the same layout as the double and decimal views, with formulas over
      // sourceIntField.
      PropertyTreeView = (TreeView)synthesis_PropertyVertex.InsertView(ruleSet.Global.Kind.IntField);
      PropertyTreeParentNodeColumn = PropertyTreeView.InsertTreeParentNodeColumn();
      PropertyTreeParentNodeColumn.Column.Displayed = false;
      PropertyTreeParentNodeColumn.WrappingWayVertex = synthesis_PropertyGroupVertex;
      PropertyTreeKeyColumn = PropertyTreeView.InsertTreeKeyColumn();
      NameColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Name);
      NameColumn.Formula = @"sourceIntField.DefaultName";
      HeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Header);
      HeaderColumn.Formula = @"sourceIntField.DefaultHeader";

      SynthesisBoolFieldAllowNullColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_AllowNull);
      SynthesisBoolFieldAllowNullColumn.Formula = @"true";
      SynthesisBoolFieldDefaultValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_DefaultValue);
      SynthesisBoolFieldDefaultValueColumn.Formula = @"sourceIntField.DefaultValue != null ? sourceIntField.DefaultValue: (sourceIntField.AllowNull == true? ""null"" : null)";
      SynthesisBoolFieldUniqueInParentColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_UniqueInParent);
      SynthesisBoolFieldUniqueInKindColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Field_UniqueInKind);
      // The Double-named locals now take the IntField min and max columns.
      SynthesisDoubleFieldMinValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.IntField_MinValue);
      SynthesisDoubleFieldMaxValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.IntField_MaxValue);
      FormatColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.IntField_Format);
      DescriptionColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Description);
      RankColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Rank);
      SynthesisNodeEditorColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeEditor);
      SynthesisNodeEditorColumn.WrappingWayVertex = synthesis_EditorVertex;
      SynthesisNodeTextStyleColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextStyle);
      SynthesisNodeTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;
      SynthesisNodeTextAlignmentColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextAlignment);
      SynthesisNodeTextAlignmentColumn.WrappingWayVertex = synthesis_TextAlignmentVertex;
      UseTextStyleForNameAndHeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
      TriggeredOnInsertColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_TriggeredOnInsert);
      #endregion SynthesisViews_IntField

      #region SynthesisViews_IconField
      // The icon view starts like the other field views, but it hides several attribute columns
      // and adds no text alignment column.
      PropertyTreeView = (TreeView)synthesis_PropertyVertex.InsertView(ruleSet.Global.Kind.IconField);
      PropertyTreeParentNodeColumn = PropertyTreeView.InsertTreeParentNodeColumn();
      PropertyTreeParentNodeColumn.Column.Displayed = false;
      PropertyTreeParentNodeColumn.WrappingWayVertex = synthesis_PropertyGroupVertex;
      PropertyTreeKeyColumn = PropertyTreeView.InsertTreeKeyColumn();
      NameColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Name);
      NameColumn.Formula = @"sourceIconField.DefaultName";
      HeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Header);
      HeaderColumn.Formula = @"sourceIconField.DefaultHeader";

      SynthesisBoolFieldAllowNullColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_AllowNull);
      SynthesisBoolFieldAllowNullColumn.Formula = @"true";
      SynthesisBoolFieldDefaultValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_DefaultValue);
      SynthesisBoolFieldDefaultValueColumn.Formula = @"sourceIconField.DefaultValue != null ? sourceIconField.DefaultValue: (sourceIconField.AllowNull == true? ""null"" : null)";
      SynthesisBoolFieldUniqueInParentColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_UniqueInParent);
      SynthesisBoolFieldUniqueInKindColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Field_UniqueInKind);
      // The uniqueness and default-value columns are hidden only after they are inserted. The
      // default-value formula set above still applies to the hidden column.
      SynthesisBoolFieldUniqueInKindColumn.Column.Displayed = false;
      SynthesisBoolFieldUniqueInParentColumn.Column.Displayed = false;
      SynthesisBoolFieldDefaultValueColumn.Column.Displayed = false;
      // The icon view's one kind-specific column is inserted here, without a formula.
      PropertyColumn SynthesisIconFieldUseAsNodeIconColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.IconField_UseAsNodeIcon);
      DescriptionColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Description);
      RankColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Rank);
      SynthesisNodeEditorColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeEditor);
      SynthesisNodeEditorColumn.WrappingWayVertex = synthesis_EditorVertex;
      // Only the text style column follows the editor here. The icon and image views have no
      // NodeTextAlignment column.
      SynthesisNodeTextStyleColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextStyle);
      SynthesisNodeTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;
      UseTextStyleForNameAndHeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
      // Setting AllowUpdate to false keeps UseTextStyleForNameAndHeader from being edited in the
      // icon view. The image view does the same below.
      UseTextStyleForNameAndHeaderColumn.AllowUpdate = false;
      TriggeredOnInsertColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_TriggeredOnInsert);
      #endregion SynthesisViews_IconField

      #region SynthesisViews_ImageField
      // The image view mirrors the icon view, and its parent column uses
      // properties_PropertyGroupVertex.
      PropertyTreeView = (TreeView)synthesis_PropertyVertex.InsertView(ruleSet.Global.Kind.ImageField);
      PropertyTreeParentNodeColumn = PropertyTreeView.InsertTreeParentNodeColumn();
      PropertyTreeParentNodeColumn.Column.Displayed = false;
      PropertyTreeParentNodeColumn.WrappingWayVertex = properties_PropertyGroupVertex;
      PropertyTreeKeyColumn = PropertyTreeView.InsertTreeKeyColumn();
      NameColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Name);
      NameColumn.Formula = @"sourceImageField.DefaultName";
      HeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Header);
      HeaderColumn.Formula = @"sourceImageField.DefaultHeader";

      SynthesisBoolFieldAllowNullColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_AllowNull);
      SynthesisBoolFieldAllowNullColumn.Formula = @"true";
      SynthesisBoolFieldDefaultValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_DefaultValue);
      SynthesisBoolFieldDefaultValueColumn.Formula = @"sourceImageField.DefaultValue != null ? sourceImageField.DefaultValue: (sourceImageField.AllowNull == true? ""null"" : null)";
      SynthesisBoolFieldUniqueInParentColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_UniqueInParent);
      SynthesisBoolFieldUniqueInKindColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Field_UniqueInKind);
      SynthesisBoolFieldUniqueInKindColumn.Column.Displayed = false;
      SynthesisBoolFieldUniqueInParentColumn.Column.Displayed = false;
      SynthesisBoolFieldDefaultValueColumn.Column.Displayed = false;
      // The image view's specific column is MaxSize, inserted without a formula.
      PropertyColumn SynthesisImageFieldMaxSizeColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.ImageField_MaxSize);
      DescriptionColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Description);
      RankColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Rank);
      SynthesisNodeEditorColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeEditor);
      // The image view ties its editor column to properties_EditorVertex rather than
      // synthesis_EditorVertex and hides it. The column still exists in the view.
      SynthesisNodeEditorColumn.WrappingWayVertex = properties_EditorVertex;
      SynthesisNodeEditorColumn.Column.Displayed = false;
      SynthesisNodeTextStyleColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextStyle);
      SynthesisNodeTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;
      UseTextStyleForNameAndHeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
      UseTextStyleForNameAndHeaderColumn.AllowUpdate = false;
      TriggeredOnInsertColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_TriggeredOnInsert);
      #endregion SynthesisViews_ImageField

      #region SynthesisViews_RankField
      // The rank view fixes several attributes instead of leaving them open to the user.
      PropertyTreeView = (TreeView)synthesis_PropertyVertex.InsertView(ruleSet.Global.Kind.RankField);
      PropertyTreeParentNodeColumn = PropertyTreeView.InsertTreeParentNodeColumn();
      PropertyTreeParentNodeColumn.Column.Displayed = false;
      PropertyTreeParentNodeColumn.WrappingWayVertex = properties_PropertyGroupVertex;
      PropertyTreeKeyColumn = PropertyTreeView.InsertTreeKeyColumn();
      // The key formula is the constant text Rank. Every row of this view gets the same key value
      // "Rank".
      PropertyTreeKeyColumn.Formula = @"""Rank""";
      NameColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Name);
      NameColumn.Formula = @"sourceRankField.DefaultName";
      HeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Header);
      HeaderColumn.Formula = @"sourceRankField.DefaultHeader";

      SynthesisBoolFieldAllowNullColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_AllowNull);
      // The rank view is the one field view whose AllowNull formula is false, and the column is
      // hidden. The default-value formula below reads the source's own AllowNull, not this column.
      SynthesisBoolFieldAllowNullColumn.Formula = @"false";
      SynthesisBoolFieldAllowNullColumn.Column.Displayed = false;
      SynthesisBoolFieldDefaultValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_DefaultValue);
      // For example, a source with DefaultValue null and AllowNull false yields null. A source
      // with AllowNull true yields the text "null".
      SynthesisBoolFieldDefaultValueColumn.Formula = @"sourceRankField.DefaultValue != null ? sourceRankField.DefaultValue: (sourceRankField.AllowNull == true? ""null"" : null)";
      SynthesisBoolFieldUniqueInParentColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_UniqueInParent);
      // UniqueInParent is forced to true and locked with AllowUpdate false, so the formula's value
      // cannot be changed in this view.
      SynthesisBoolFieldUniqueInParentColumn.Formula = @"true";
      SynthesisBoolFieldUniqueInParentColumn.AllowUpdate = false;
      SynthesisBoolFieldUniqueInKindColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Field_UniqueInKind);
      // UniqueInKind is forced to false and locked the same way.
      SynthesisBoolFieldUniqueInKindColumn.Formula = @"false";
      SynthesisBoolFieldUniqueInKindColumn.AllowUpdate = false;
      // The rank view adds a format column of its own, inserted without a formula.
      PropertyColumn SynthesisRankFieldFormatColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.RankField_Format);
      DescriptionColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Description);
      RankColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Rank);
      SynthesisNodeEditorColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeEditor);
      SynthesisNodeEditorColumn.WrappingWayVertex = synthesis_EditorVertex;
      SynthesisNodeTextStyleColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextStyle);
      SynthesisNodeTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;
      SynthesisNodeTextAlignmentColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextAlignment);
      SynthesisNodeTextAlignmentColumn.WrappingWayVertex = synthesis_TextAlignmentVertex;
      UseTextStyleForNameAndHeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
      TriggeredOnInsertColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_TriggeredOnInsert);
      #endregion SynthesisViews_RankField

      #region SynthesisViews_StringField
      // The string view places its editor column before the string-specific columns. The other
      // field views place the editor after rank.
      PropertyTreeView = (TreeView)synthesis_PropertyVertex.InsertView(ruleSet.Global.Kind.StringField);
      PropertyTreeParentNodeColumn = PropertyTreeView.InsertTreeParentNodeColumn();
      PropertyTreeParentNodeColumn.Column.Displayed = false;
      PropertyTreeParentNodeColumn.WrappingWayVertex = properties_PropertyGroupVertex;
      PropertyTreeKeyColumn = PropertyTreeView.InsertTreeKeyColumn();
      NameColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Name);
      NameColumn.Formula = @"sourceStringField.DefaultName";
      HeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Header);
      HeaderColumn.Formula = @"sourceStringField.DefaultHeader";

      SynthesisBoolFieldAllowNullColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_AllowNull);
      SynthesisBoolFieldAllowNullColumn.Formula = @"true";
      // The default value follows the same rule as the other fields. A source with DefaultValue
      // null and AllowNull true gives the text "null".
      SynthesisBoolFieldDefaultValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_DefaultValue);
      SynthesisBoolFieldDefaultValueColumn.Formula = @"sourceStringField.DefaultValue != null ? sourceStringField.DefaultValue: (sourceStringField.AllowNull == true? ""null"" : null)";
      SynthesisBoolFieldUniqueInParentColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_UniqueInParent);
      SynthesisBoolFieldUniqueInKindColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Field_UniqueInKind);
      DescriptionColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Description);
      RankColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Rank);
      SynthesisNodeEditorColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeEditor);
      SynthesisNodeEditorColumn.WrappingWayVertex = synthesis_EditorVertex;
      // String fields cannot pick the editor whose code is "Expression".
      SynthesisNodeEditorColumn.FilteringCondition = @"candidateEditor.Code != ""Expression""";
      // The four string columns (min length, max length, mask, text-box line count) are inserted
      // without formulas, between the editor and the styling columns.
      PropertyColumn SynthesisStringFieldMinLengthColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.StringField_MinLength);
      PropertyColumn SynthesisStringFieldMaxLengthColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.StringField_MaxLength);
      PropertyColumn SynthesisStringFieldMaskColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.StringField_Mask);
      PropertyColumn SynthesisStringFieldTextBoxLinesCountColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.StringField_TextBoxLinesCount);
      SynthesisNodeTextStyleColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextStyle);
      SynthesisNodeTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;
      SynthesisNodeTextAlignmentColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextAlignment);
      SynthesisNodeTextAlignmentColumn.WrappingWayVertex = synthesis_TextAlignmentVertex;
      UseTextStyleForNameAndHeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
      TriggeredOnInsertColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_TriggeredOnInsert);
      #endregion SynthesisViews_StringField

      #region SynthesisViews_State
      // The state view builds its name, header, key and reverse labels from the state's parent
      // kind and its Version. It uses its own set of locals rather than the shared ones.
      PropertyTreeView = (TreeView)synthesis_PropertyVertex.InsertView(ruleSet.Global.Kind.State);
      PropertyTreeParentNodeColumn = PropertyTreeView.InsertTreeParentNodeColumn();
      PropertyTreeParentNodeColumn.Column.Displayed = false;
      PropertyTreeParentNodeColumn.WrappingWayVertex = properties_PropertyGroupVertex;
      // The parent-kind column is inserted before the key and name columns. That is because the
      // key, name and header formulas below all read sourceState.StateParentKind.
      StateColumn StatePropertyVertexColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.State_StateParentKind);
      StatePropertyVertexColumn.WrappingWayVertex = properties_KindVertex;
      // A candidate kind passes the filter only if it is not a rule-set kind and is an application
      // kind. For a ModeKind, its Implemented flag must also be true; any other kind passes that
      // third test automatically.
      StatePropertyVertexColumn.FilteringCondition = "!candidateKind.IsRuleSetKind " +
        "&& candidateKind.IsApplicationKind " +
        "&& (candidateKind is ModeKind? ((ModeKind)candidateKind).Implemented : true)";
      PropertyColumn SynthesisStateVersionColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.State_Version);
      // Version defaults to the empty string rather than null. The key, name and header formulas
      // compare Version with "" to choose between the plain and the versioned form.
      SynthesisStateVersionColumn.Formula = @"""""";
      TreeKeyColumn SynthesisStateTreeKeyColumn = PropertyTreeView.InsertTreeKeyColumn();
      // The key is Version followed directly by the parent kind's Code. With Version "" and code
      // Order, the key is Order; with Version "Main", it is MainOrder.
      SynthesisStateTreeKeyColumn.Formula = "sourceState.Version + sourceState.StateParentKind.Code";
      // The key cannot be edited. Its value stays whatever the formula produces from Version and
      // the parent kind's code.
      SynthesisStateTreeKeyColumn.AllowUpdate = false;
      NameColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Name);
      // With an empty Version, the name is the parent kind's Name. Otherwise it is the decamelized
      // Version, a space, and the parent Name. If the parent Name starts with an apostrophe, the
      // apostrophe is placed before the Version and SubString(1) is applied to the parent Name.
      NameColumn.Formula = @"sourceState.Version != """" ? (sourceState.StateParentKind.Name.StartsWith(""'"") ? ""'"" + sourceState.Version.Decamelize() + "" "" + sourceState.StateParentKind.Name.SubString(1) : sourceState.Version.Decamelize() + "" "" + sourceState.StateParentKind.Name) : sourceState.StateParentKind.Name";
      HeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Header);
      // The name formula's text is spliced into this string when the line runs, so
      // NameColumn.Formula must be set before this point. The header is the state's own Name when
      // it differs from the computed default name. Otherwise the header is built from the parent
      // kind's Header using the same rules as the name.
      HeaderColumn.Formula = @"sourceState.Name != (" + NameColumn.Formula + @") ? sourceState.Name : sourceState.Version != """" ? (sourceState.StateParentKind.Header.StartsWith(""'"") ? ""'"" + sourceState.Version.Decamelize() + "" "" + sourceState.StateParentKind.Header.SubString(1) : sourceState.Version.Decamelize() + "" "" + sourceState.StateParentKind.Header) : sourceState.StateParentKind.Header";
      PropertyColumn SynthesisStateRenderingNameColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.State_ReverseVersion);
      // Despite its local name, this column holds ReverseVersion. With Version "Main", the value
      // is BeingTheMain followed by the parent code after Camelize and UpperCaseFirstLetter; with
      // an empty Version, it is null.
      SynthesisStateRenderingNameColumn.Formula = @"sourceState.Version != """" ? ""BeingThe"" + sourceState.Version + sourceState.StateParentKind.Code.Camelize().UpperCaseFirstLetter() : null";
      PropertyColumn SynthesisStateNullableColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_AllowNull);
      // AllowNull is set to the constant true for states. The default-value formula on the next
      // lines uses the same rule as the field views.
      SynthesisStateNullableColumn.Formula = @"true";
      PropertyColumn SynthesispStateDefaultValueColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_DefaultValue);
      SynthesispStateDefaultValueColumn.Formula = @"sourceState.DefaultValue != null ? sourceState.DefaultValue: (sourceState.AllowNull == true? ""null"" : null)";
      // OneToOne and ConstrainedByInheritance are inserted without formulas.
      PropertyColumn SynthesisStateOneToOneColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.State_OneToOne);
      PropertyColumn SynthesisStateConstrainedByInheritanceColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.State_ConstrainedByInheritance);
      PropertyColumn SynthesisStateDeleteCascadeColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.State_DeleteCascade);
      // DeleteCascade defaults to false through its formula.
      SynthesisStateDeleteCascadeColumn.Formula = @"false";
      PropertyColumn SynthesisStateUniqueInParentColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Attribute_UniqueInParent);
      // Despite its local name, this column holds ReverseName. A non-empty ReverseVersion gives
      // the decamelized ReverseVersion, a space and the parent Name, with the same apostrophe
      // handling as the name. An empty or null ReverseVersion with Version "Main" gives the parent
      // Name followed by " by Main". When both are empty, the result is the parent Name alone.
      PropertyColumn SynthesisStateFeminineColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.State_ReverseName);
      SynthesisStateFeminineColumn.Formula = @"sourceState.ReverseVersion != null && sourceState.ReverseVersion != """" ? (sourceState.StateParentKind.Name.StartsWith(""'"") ? ""'"" + sourceState.ReverseVersion.Decamelize() + "" "" + sourceState.StateParentKind.Name.SubString(1) : sourceState.ReverseVersion.Decamelize() + "" "" + sourceState.StateParentKind.Name) : (sourceState.Version != """" ? sourceState.StateParentKind.Name + "" by "" + sourceState.Version : sourceState.StateParentKind.Name)";
      PropertyColumn SynthesisStateReverseGroupingNodeLabelColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.State_ReverseGroupingNodeLabel);
      // The reverse grouping label follows the same three cases as ReverseName, but uses the
      // parent kind's GroupingNodeLabel in place of its Name.
      SynthesisStateReverseGroupingNodeLabelColumn.Formula = @"sourceState.ReverseVersion != null && sourceState.ReverseVersion != """" ? (sourceState.StateParentKind.GroupingNodeLabel.StartsWith(""'"") ? ""'"" + sourceState.ReverseVersion.Decamelize() + "" "" + sourceState.StateParentKind.GroupingNodeLabel.SubString(1) :sourceState.ReverseVersion.Decamelize() + "" "" + sourceState.StateParentKind.GroupingNodeLabel) :(sourceState.Version != """" ? sourceState.StateParentKind.GroupingNodeLabel + "" by "" + sourceState.Version : sourceState.StateParentKind.GroupingNodeLabel)";
      PropertyColumn SynthesisStateDescriptionColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Description);
      PropertyColumn SynthesisStateRankColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Rank);
      // The state view ties its editor, style and alignment columns to the same synthesis_
      // vertices as the field views, through locals of its own.
      StateColumn SynthesisStateNodeEditorColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeEditor);
      SynthesisStateNodeEditorColumn.WrappingWayVertex = synthesis_EditorVertex;
      StateColumn SynthesisStateTextStyleColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextStyle);
      SynthesisStateTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;
      StateColumn SynthesisStateTextAlignmentColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextAlignment);
      SynthesisStateTextAlignmentColumn.WrappingWayVertex = synthesis_TextAlignmentVertex;
      PropertyColumn SynthesisStateUseTextStyleForNameAndHeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
      TriggeredOnInsertColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_TriggeredOnInsert);
      #endregion SynthesisViews_State

      #region SynthesisViews_Trigger
      // The trigger view has no AllowNull, default-value or uniqueness columns. Its parent column
      // is hidden like in the other views.
      PropertyTreeView = (TreeView)synthesis_PropertyVertex.InsertView(ruleSet.Global.Kind.Trigger);
      PropertyTreeParentNodeColumn = PropertyTreeView.InsertTreeParentNodeColumn();
      PropertyTreeParentNodeColumn.Column.Displayed = false;
      PropertyTreeKeyColumn = PropertyTreeView.InsertTreeKeyColumn();
      NameColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Name);
      NameColumn.Formula = @"sourceTrigger.DefaultName";
      HeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Header);
      HeaderColumn.Formula = @"sourceTrigger.DefaultHeader";

      // In the trigger view the rank column comes before the description, the reverse of the field
      // views.
      RankColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Rank);
      DescriptionColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Description);
      SynthesisNodeEditorColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeEditor);
      SynthesisNodeEditorColumn.WrappingWayVertex = synthesis_EditorVertex;
      // Confirmation is placed between the editor and the styling columns, without a formula.
      PropertyColumn SynthesisTriggerConfirmationColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Trigger_Confirmation);
      SynthesisNodeTextStyleColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextStyle);
      SynthesisNodeTextStyleColumn.WrappingWayVertex = synthesis_TextStyleVertex;
      SynthesisNodeTextAlignmentColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextAlignment);
      SynthesisNodeTextAlignmentColumn.WrappingWayVertex = synthesis_TextAlignmentVertex;
      UseTextStyleForNameAndHeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
      // ShowInViews is inserted here. The getter-expression view later reuses this local for its
      // own ShowInViews property.
      PropertyColumn SynthesisTriggerShowInViewsColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Trigger_ShowInViews);
      StateColumn SynthesisTriggerIconColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Trigger_Icon);
      // The trigger's icon column is the one column in this method tied to
      // icons_ApplicationIconVertex.
      SynthesisTriggerIconColumn.WrappingWayVertex = icons_ApplicationIconVertex;
      TriggeredOnInsertColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_TriggeredOnInsert);
      #endregion SynthesisViews_Trigger
      #region SynthesisViews_GetterExpression
      // The getter-expression view derives its plural, name, header and returned kind from the
      // source getter. Its parent column uses synthesis_PropertyGroupVertex.
      PropertyTreeView = (TreeView)synthesis_PropertyVertex.InsertView(ruleSet.Global.Kind.GetterExpression);
      PropertyTreeParentNodeColumn = PropertyTreeView.InsertTreeParentNodeColumn();
      PropertyTreeParentNodeColumn.Column.Displayed = false;
      PropertyTreeParentNodeColumn.WrappingWayVertex = synthesis_PropertyGroupVertex;
      PropertyTreeKeyColumn = PropertyTreeView.InsertTreeKeyColumn();
      // Despite the local's name, the property inserted is SingleNodeGetter_Plural. Its formula
      // takes Code.Plural of the source single-node getter.
      PropertyColumn SynthesisGetterExpressionSingularColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.SingleNodeGetter_Plural);
      SynthesisGetterExpressionSingularColumn.Formula = @"sourceSingleNodeGetter.Code.Plural";
      NameColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Name);
      NameColumn.Formula = @"sourceGetterExpression.DefaultName";
      HeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Header);
      HeaderColumn.Formula = @"sourceGetterExpression.DefaultHeader";

      // The returned-kind column is tied to synthesis_KindVertex. It uses the same candidate
      // filter as the state view's parent-kind column.
      StateColumn SynthesisStateReturnedKindVertexColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.NodeGetter_ReturnedKind);
      SynthesisStateReturnedKindVertexColumn.WrappingWayVertex = synthesis_KindVertex;
      SynthesisStateReturnedKindVertexColumn.FilteringCondition = "!candidateKind.IsRuleSetKind " +
        "&& candidateKind.IsApplicationKind " +
        "&& (candidateKind is ModeKind? ((ModeKind)candidateKind).Implemented : true)";
      // The default returned kind comes from ApplicationKinds, ranked by the Distance between each
      // kind's Code and the source getter's Code. Min picks the lowest distance, and First is
      // taken from the result.
      SynthesisStateReturnedKindVertexColumn.Formula = @"ApplicationKinds.Min(currentKind.Code.Distance(sourceNodeGetter.Code)).First";
      // The returned data type, format and formula columns are inserted without formulas, so the
      // user supplies them.
      PropertyColumn SynthesisGetterExpressionReturnedTypeColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.DataTypeGetter_ReturnedDataType);
      FormatColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.DataTypeGetter_Format);
      PropertyColumn SynthesisGetterExpressionFormula = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.GetterExpression_Formula);
      DescriptionColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Description);
      SynthesisNodeEditorColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeEditor);
      // The editor, text style and text alignment columns here use properties_EditorVertex,
      // styles_TextStyleVertex and styles_TextAlignmentVertex. The other views in this method use
      // the synthesis_ vertices for these columns.
      SynthesisNodeEditorColumn.WrappingWayVertex = properties_EditorVertex;
      RankColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_Rank);
      SynthesisNodeTextStyleColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextStyle);
      SynthesisNodeTextStyleColumn.WrappingWayVertex = styles_TextStyleVertex;
      SynthesisNodeTextAlignmentColumn = (StateColumn)PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_NodeTextAlignment);
      SynthesisNodeTextAlignmentColumn.WrappingWayVertex = styles_TextAlignmentVertex;
      UseTextStyleForNameAndHeaderColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.Property_UseTextStyleForNameAndHeader);
      // The getter-expression view has no TriggeredOnInsert column. Its last column is
      // ShowInViews, which reassigns the trigger's local to the GetterExpression property.
      SynthesisTriggerShowInViewsColumn = PropertyTreeView.InsertPropertyColumn(ruleSet.Global.Property.GetterExpression_ShowInViews);
      #endregion SynthesisViews_GetterExpression
      #endregion SynthesisViews__Property
    }
  }
}
