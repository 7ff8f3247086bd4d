/*
 * Answers, for a Property, whether the string its node yields is exactly one of a fixed set of
 * names. Each Boolean getter opens a ReadableUsableTransaction over the node set reached through
 * typedRuleSet.WritableNodeSet. It asks this.Node for its string through GetStringFromKeys inside
 * that transaction and compares the result with its own literal using C# string ==, which is
 * ordinal and case-sensitive. The using block disposes the transaction when the getter returns or
 * throws. Nothing is cached, so every read repeats the lookup, and since no two literals are
 * equal, at most one getter here is true for a given string.
 */
using System;

namespace Norrizo.Ralvivia.TypedRuleSet
{
   public abstract partial class Property : __TypedRuleSetObject, IComparable
   {
      /// <summary>
      /// True only when the node string is exactly "Theme_PropertyGridDefaultForegroundColor",
      /// which is the property name without its "Is" prefix. The literal alone decides the match,
      /// so renaming the property leaves what it tests unchanged.
      /// </summary>
      public Boolean IsTheme_PropertyGridDefaultForegroundColor {
         get {
            // The transaction is opened before the node is read. The using block disposes it after
            // the comparison, and also when GetStringFromKeys throws; in that case the exception
            // leaves the getter. There are no null checks, so a null typedRuleSet or
            // WritableNodeSet throws NullReferenceException on this line.
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               // A null Node throws here. If GetStringFromKeys returns null, == yields false
               // rather than throwing. Because == is case-sensitive,
               // "theme_propertygriddefaultforegroundcolor" gives false, and so does the right
               // text with a trailing space.
               return this.Node.GetStringFromKeys(readableTransaction) == "Theme_PropertyGridDefaultForegroundColor";
            }
         }
      }

      /// <summary>
      /// Each access reads the node string afresh in a new transaction. Reading this flag and the
      /// one above therefore takes two separate transactions, not one shared transaction.
      /// </summary>
      public Boolean IsTheme_PropertyGridDefaultFontStyle {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "Theme_PropertyGridDefaultFontStyle";
            }
         }
      }

      /// <summary>
      /// Worked case: a node whose string is "Role_Theme" makes this getter true. Every other
      /// getter in this class returns false for that node, because each compares against a
      /// different literal.
      /// </summary>
      public Boolean IsRole_Theme {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "Role_Theme";
            }
         }
      }

      /// <summary>
      /// Matches "AppliArchitect_Config" only as a whole string. A longer value such as
      /// "AppliArchitect_Config2" is rejected, because == compares the full text, not a prefix.
      /// </summary>
      public Boolean IsAppliArchitect_Config {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "AppliArchitect_Config";
            }
         }
      }

      /// <summary>
      /// Same pattern with the literal "ConfigPriority_Config". The result is not stored, so
      /// reading it in a loop repeats the transaction and the lookup every time.
      /// </summary>
      public Boolean IsConfigPriority_Config {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "ConfigPriority_Config";
            }
         }
      }

      /// <summary>
      /// The four TextStyle_ getters below differ only in the text after the underscore. Each tests
      /// one full literal, not a shared prefix, so the string "TextStyle_" alone matches none of
      /// them.
      /// </summary>
      public Boolean IsTextStyle_ForegroundColor {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "TextStyle_ForegroundColor";
            }
         }
      }

      /// <summary>
      /// Case matters here: "TextStyle_Backgroundcolor", with a lowercase c, makes this false.
      /// </summary>
      public Boolean IsTextStyle_BackgroundColor {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "TextStyle_BackgroundColor";
            }
         }
      }

      public Boolean IsTextStyle_FontStyle {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "TextStyle_FontStyle";
            }
         }
      }

      /// <summary>
      /// Returns false for an empty string, as it does for every string other than
      /// "TextStyle_FontFamily".
      /// </summary>
      public Boolean IsTextStyle_FontFamily {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "TextStyle_FontFamily";
            }
         }
      }

      /// <summary>
      /// IsKind_NodeIcon and IsKind_NodeLabelTextStyle below test two different literals, so one
      /// node can satisfy at most one of them.
      /// </summary>
      public Boolean IsKind_NodeIcon {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "Kind_NodeIcon";
            }
         }
      }

      public Boolean IsKind_NodeLabelTextStyle {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "Kind_NodeLabelTextStyle";
            }
         }
      }

      /// <summary>
      /// "Kind_GroupingNodeIcon" contains the text "NodeIcon", but == needs the full string. A node
      /// whose string is "Kind_NodeIcon" therefore makes this getter false and IsKind_NodeIcon
      /// true.
      /// </summary>
      public Boolean IsKind_GroupingNodeIcon {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "Kind_GroupingNodeIcon";
            }
         }
      }

      public Boolean IsKind_GroupingNodeLabelTextStyle {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "Kind_GroupingNodeLabelTextStyle";
            }
         }
      }

      /// <summary>
      /// Each read creates and disposes a ReadableUsableTransaction even when the answer is false.
      /// Testing many of these flags one after another costs one transaction per flag.
      /// </summary>
      public Boolean IsKind_StorageMode {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "Kind_StorageMode";
            }
         }
      }

      /// <summary>
      /// This literal starts with "MonoParentKind_", not "ModeMonoParentKind_".
      /// IsModeMonoParentKind_BaseMonoParentKind further down tests a different string.
      /// </summary>
      public Boolean IsMonoParentKind_ParentKind {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "MonoParentKind_ParentKind";
            }
         }
      }

      public Boolean IsBaseKind_LazyLoading {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "BaseKind_LazyLoading";
            }
         }
      }

      /// <summary>
      /// Both BaseKind_ getters read the same node string. For "BaseKind_LazyLoading", the getter
      /// above is true and this one is false.
      /// </summary>
      public Boolean IsBaseKind_MigrationBehaviour {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "BaseKind_MigrationBehaviour";
            }
         }
      }

      public Boolean IsBaseTreeKind_NodeKeyTextStyle {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "BaseTreeKind_NodeKeyTextStyle";
            }
         }
      }

      /// <summary>
      /// Shares the "BaseTreeKind_NodeKey" start with the style getter above but compares against
      /// its own full literal. The two never both return true for the same string.
      /// </summary>
      public Boolean IsBaseTreeKind_NodeKeyTextAlignment {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "BaseTreeKind_NodeKeyTextAlignment";
            }
         }
      }

      /// <summary>
      /// The comparison is over the whole literal "BaseDateTimeTreeKind_DateTimeTreeKindAccuracy".
      /// A string that matches all but its last character still gives false.
      /// </summary>
      public Boolean IsBaseDateTimeTreeKind_DateTimeTreeKindAccuracy {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "BaseDateTimeTreeKind_DateTimeTreeKindAccuracy";
            }
         }
      }

      /// <summary>
      /// Tests "ModeMonoParentKind_BaseMonoParentKind". Unlike IsMonoParentKind_ParentKind above,
      /// this literal carries the "Mode" prefix, so the two getters cannot match the same node.
      /// </summary>
      public Boolean IsModeMonoParentKind_BaseMonoParentKind {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "ModeMonoParentKind_BaseMonoParentKind";
            }
         }
      }

      /// <summary>
      /// Paired in form with the getter above, but the literal is "ModeLinkKind_BaseLinkKind". A
      /// node string naming the mono-parent variant makes this false.
      /// </summary>
      public Boolean IsModeLinkKind_BaseLinkKind {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "ModeLinkKind_BaseLinkKind";
            }
         }
      }

      /// <summary>
      /// True only for "InheritanceLayer_ParentInheritanceLayer". The repeated word inside the
      /// literal does not matter, since == compares the entire string.
      /// </summary>
      public Boolean IsInheritanceLayer_ParentInheritanceLayer {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "InheritanceLayer_ParentInheritanceLayer";
            }
         }
      }

      /// <summary>
      /// The three KeyKind_ getters here use different literals from
      /// IsKeyKindConstraint_KeyParentKind below. "KeyKind_KeyParentKind" and
      /// "KeyKindConstraint_KeyParentKind" share a suffix but are not equal, so each node matches
      /// at most one of them.
      /// </summary>
      public Boolean IsKeyKind_KeyParentKind {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "KeyKind_KeyParentKind";
            }
         }
      }

      public Boolean IsKeyKind_NodeTextStyle {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "KeyKind_NodeTextStyle";
            }
         }
      }

      public Boolean IsKeyKind_NodeTextAlignment {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "KeyKind_NodeTextAlignment";
            }
         }
      }

      /// <summary>
      /// ContributionLink_ has its own NodeTextStyle and NodeTextAlignment literals. A node whose
      /// string is "KeyKind_NodeTextStyle" makes this getter false even though the suffixes agree.
      /// </summary>
      public Boolean IsContributionLink_NodeTextStyle {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "ContributionLink_NodeTextStyle";
            }
         }
      }

      public Boolean IsContributionLink_NodeTextAlignment {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "ContributionLink_NodeTextAlignment";
            }
         }
      }

      /// <summary>
      /// Matches only the literal "ModeGenesis_ModePrefix". As with every getter here, an exception
      /// from opening the transaction propagates to the caller instead of yielding false.
      /// </summary>
      public Boolean IsModeGenesis_ModePrefix {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "ModeGenesis_ModePrefix";
            }
         }
      }

      public Boolean IsKeyKindConstraint_KeyParentKind {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "KeyKindConstraint_KeyParentKind";
            }
         }
      }

      /// <summary>
      /// The three Property_ getters compare this object's node string against names that also
      /// begin with "Property_". The match is still exact, not by prefix.
      /// </summary>
      public Boolean IsProperty_NodeEditor {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "Property_NodeEditor";
            }
         }
      }

      public Boolean IsProperty_NodeTextStyle {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "Property_NodeTextStyle";
            }
         }
      }

      /// <summary>
      /// "Property_NodeTextAlignment" differs from "KeyKind_NodeTextAlignment" and
      /// "ContributionLink_NodeTextAlignment" only in its first part. Each getter accepts its own
      /// full string alone.
      /// </summary>
      public Boolean IsProperty_NodeTextAlignment {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "Property_NodeTextAlignment";
            }
         }
      }

      /// <summary>
      /// "Trigger_Icon", "ConditionalNodeIcon_Icon" and "ViewConditionalNodeIcon_Icon" all end in
      /// "_Icon" but are distinct. Only the exact first of these makes this getter true.
      /// </summary>
      public Boolean IsTrigger_Icon {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "Trigger_Icon";
            }
         }
      }

      /// <summary>
      /// True only for "State_StateParentKind". A string such as "StateEdge_State" makes this false
      /// and IsStateEdge_State true.
      /// </summary>
      public Boolean IsState_StateParentKind {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "State_StateParentKind";
            }
         }
      }

      /// <summary>
      /// The getter literals "NodeGetter_ReturnedKind" here and "DataTypeGetter_ReturnedDataType"
      /// below are unrelated strings. A node matches at most one of them.
      /// </summary>
      public Boolean IsNodeGetter_ReturnedKind {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "NodeGetter_ReturnedKind";
            }
         }
      }

      public Boolean IsDataTypeGetter_ReturnedDataType {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "DataTypeGetter_ReturnedDataType";
            }
         }
      }

      /// <summary>
      /// The three Conditional getters differ from the ViewConditional ones further down only by
      /// the "View" prefix. Because the comparison is exact, "ConditionalNodeIcon_Icon" never
      /// satisfies IsViewConditionalNodeIcon_Icon.
      /// </summary>
      public Boolean IsConditionalNodeIcon_Icon {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "ConditionalNodeIcon_Icon";
            }
         }
      }

      public Boolean IsConditionalNodeLabelStyle_FontStyle {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "ConditionalNodeLabelStyle_FontStyle";
            }
         }
      }

      /// <summary>
      /// Takes a fresh transaction like the others. Reading FontStyle and ForegroundColor for one
      /// node gives two independent reads rather than one consistent snapshot.
      /// </summary>
      public Boolean IsConditionalNodeLabelStyle_ForegroundColor {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "ConditionalNodeLabelStyle_ForegroundColor";
            }
         }
      }

      /// <summary>
      /// "WayVertex_TargetWayVertex" and "GuiVertex_ReferencedWayVertex" below both mention
      /// WayVertex. They are separate literals, so one node answers true to at most one.
      /// </summary>
      public Boolean IsWayVertex_TargetWayVertex {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "WayVertex_TargetWayVertex";
            }
         }
      }

      public Boolean IsGuiVertex_ReferencedWayVertex {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "GuiVertex_ReferencedWayVertex";
            }
         }
      }

      /// <summary>
      /// "GuiWayBuilder_ParameterKind" ends with this getter's whole literal,
      /// "WayBuilder_ParameterKind". Because == is an exact match and not an EndsWith test, a node
      /// carrying the Gui string makes this getter false.
      /// </summary>
      public Boolean IsWayBuilder_ParameterKind {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "WayBuilder_ParameterKind";
            }
         }
      }

      public Boolean IsGuiWayBuilder_ParameterKind {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "GuiWayBuilder_ParameterKind";
            }
         }
      }

      /// <summary>
      /// Its literal also begins with "GuiWayBuilder_Parameter", like the getter above, but it
      /// continues differently. Neither string matches the other's getter.
      /// </summary>
      public Boolean IsGuiWayBuilder_ParameterReferenceWayVertex {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "GuiWayBuilder_ParameterReferenceWayVertex";
            }
         }
      }

      /// <summary>
      /// "Edge_SortByDataTypeGetter" is a suffix of the two column SortByDataTypeGetter literals
      /// further down. Exact comparison keeps each getter tied to its own string.
      /// </summary>
      public Boolean IsEdge_SortByDataTypeGetter {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "Edge_SortByDataTypeGetter";
            }
         }
      }

      public Boolean IsLinkEdge_KeyKind {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "LinkEdge_KeyKind";
            }
         }
      }

      /// <summary>
      /// True for "StateEdge_State" only. The shorter "State_StateParentKind" belongs to
      /// IsState_StateParentKind instead.
      /// </summary>
      public Boolean IsStateEdge_State {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "StateEdge_State";
            }
         }
      }

      /// <summary>
      /// The literal "ForwardEdge_AlternativeGroupingNodeIcon" is the only one here that combines
      /// "Alternative" with "Grouping". View_AlternativeNodeIcon below tests a different string.
      /// </summary>
      public Boolean IsForwardEdge_AlternativeGroupingNodeIcon {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "ForwardEdge_AlternativeGroupingNodeIcon";
            }
         }
      }

      public Boolean IsView_AlternativeNodeIcon {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "View_AlternativeNodeIcon";
            }
         }
      }

      /// <summary>
      /// The two View_ getters read the same node string. For "View_AlternativeNodeIcon", the
      /// getter above is true and this one is false.
      /// </summary>
      public Boolean IsView_AlternativeNodeLabelTextStyle {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "View_AlternativeNodeLabelTextStyle";
            }
         }
      }

      public Boolean IsViewConditionalNodeIcon_Icon {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "ViewConditionalNodeIcon_Icon";
            }
         }
      }

      public Boolean IsViewConditionalNodeLabelStyle_FontStyle {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "ViewConditionalNodeLabelStyle_FontStyle";
            }
         }
      }

      /// <summary>
      /// Completes the three ViewConditional getters. Each returns false for the same name without
      /// the "View" prefix.
      /// </summary>
      public Boolean IsViewConditionalNodeLabelStyle_ForegroundColor {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "ViewConditionalNodeLabelStyle_ForegroundColor";
            }
         }
      }

      /// <summary>
      /// The column getters below form three families (StateColumn_, TreeParentNodeColumn_ and
      /// OnlyParentNodeColumn_), each with WrappingWayVertex, ComboBoxBehavior and
      /// SortByDataTypeGetter. All nine literals differ, so a node string matches at most one of
      /// them.
      /// </summary>
      public Boolean IsStateColumn_WrappingWayVertex {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "StateColumn_WrappingWayVertex";
            }
         }
      }

      public Boolean IsStateColumn_ComboBoxBehavior {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "StateColumn_ComboBoxBehavior";
            }
         }
      }

      public Boolean IsStateColumn_SortByDataTypeGetter {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "StateColumn_SortByDataTypeGetter";
            }
         }
      }

      /// <summary>
      /// Uses the "TreeParentNodeColumn_" family prefix. A node string from the StateColumn_ or
      /// OnlyParentNodeColumn_ family gives false here even when the suffix is the same.
      /// </summary>
      public Boolean IsTreeParentNodeColumn_WrappingWayVertex {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "TreeParentNodeColumn_WrappingWayVertex";
            }
         }
      }

      public Boolean IsTreeParentNodeColumn_ComboBoxBehavior {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "TreeParentNodeColumn_ComboBoxBehavior";
            }
         }
      }

      public Boolean IsTreeParentNodeColumn_SortByDataTypeGetter {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "TreeParentNodeColumn_SortByDataTypeGetter";
            }
         }
      }

      /// <summary>
      /// "OnlyParentNodeColumn_WrappingWayVertex" differs from the TreeParentNodeColumn_ literal
      /// above only in its first word. The exact comparison keeps the two getters apart.
      /// </summary>
      public Boolean IsOnlyParentNodeColumn_WrappingWayVertex {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "OnlyParentNodeColumn_WrappingWayVertex";
            }
         }
      }

      public Boolean IsOnlyParentNodeColumn_ComboBoxBehavior {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "OnlyParentNodeColumn_ComboBoxBehavior";
            }
         }
      }

      /// <summary>
      /// Like the others, this getter keeps no field and returns from inside the using block. The
      /// comparison result is computed first, then the transaction is disposed before the value
      /// reaches the caller.
      /// </summary>
      public Boolean IsOnlyParentNodeColumn_SortByDataTypeGetter {
         get {
            using (var readableTransaction = new Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
               return this.Node.GetStringFromKeys(readableTransaction) == "OnlyParentNodeColumn_SortByDataTypeGetter";
            }
         }
      }

   }
}
