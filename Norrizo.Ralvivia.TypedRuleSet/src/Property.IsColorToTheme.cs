/*
 * Gives a Property a set of read-only boolean tests, each answering whether the string built from
 * its node's keys equals one fixed name. Every getter opens a ReadableUsableTransaction over the
 * rule set's node set, reads Node's key string through that transaction, compares it with a
 * literal, and disposes the transaction as the using block exits. Nothing is cached between calls,
 * so each read goes back to the node set and reflects the keys at that moment. Because the
 * literals all differ, one key string can make at most one of these properties true.
 */
#region

using System;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Type = System.Type;

#endregion

namespace Norrizo.Ralvivia.TypedRuleSet
{
    #region Classes

    public abstract partial class Property : __TypedRuleSetObject, IComparable
    {
        #region Properties

        /// <summary>
        /// The using statement disposes the transaction on the return path and also when
        /// GetStringFromKeys throws, so a failed read does not leave it open. The string ==
        /// operator compares ordinally and case-sensitively, so a key string of "Color_red" or
        /// "Color_Red " gives false here.
        /// </summary>
        public bool IsColor_Red { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Color_Red"); } }
        /// <summary>
        /// If GetStringFromKeys returns null, == against the literal yields false rather than
        /// throwing, so a node with no key string reads as none of these names.
        /// </summary>
        public bool IsColor_Green { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Color_Green"); } }
        /// <summary>
        /// Matching covers the whole string, not a prefix. A key string of "Color_Icon" starts with
        /// "Color_" but makes IsColor_Red, IsColor_Green and IsColor_Blue false, and only
        /// IsColor_Icon true.
        /// </summary>
        public bool IsColor_Blue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Color_Blue"); } }
        /// <summary>
        /// Each property access costs one transaction and one key-string read. Code that tests
        /// several of these names in turn, such as Red, then Green, then Blue, opens three separate
        /// transactions, and each test reads the key string on its own.
        /// </summary>
        public bool IsIconSize_Size { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "IconSize_Size"); } }
        /// <summary>
        /// Theme_TreeViewFontSize and Theme_PropertyGridFontSize differ only in their middle
        /// segment. Equality needs every character to match, so a node keyed
        /// "Theme_TreeViewFontSize" sets only this one among the Theme_ tests.
        /// </summary>
        public bool IsTheme_TreeViewFontSize { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Theme_TreeViewFontSize"); } }
        public bool IsTheme_PropertyGridFontSize { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Theme_PropertyGridFontSize"); } }
        /// <summary>
        /// The KeyMinLength and KeyMaxLength names, like the KeyMinValue and KeyMaxValue pairs
        /// below, are separate literals. A node that matches the Min name is false for the Max
        /// name, so code that must handle both has to check both properties.
        /// </summary>
        public bool IsBaseStringTreeKind_KeyMinLength { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "BaseStringTreeKind_KeyMinLength"); } }
        public bool IsBaseStringTreeKind_KeyMaxLength { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "BaseStringTreeKind_KeyMaxLength"); } }
        public bool IsBaseIntTreeKind_KeyMinValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "BaseIntTreeKind_KeyMinValue"); } }
        public bool IsBaseIntTreeKind_KeyMaxValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "BaseIntTreeKind_KeyMaxValue"); } }
        public bool IsAutoIncrementTreeKeyProperties_KeyLastValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "AutoIncrementTreeKeyProperties_KeyLastValue"); } }
        /// <summary>
        /// The StringField_, IntField_, DoubleField_, DecimalField_ and DateTimeField_ tests share
        /// suffixes such as _MinValue. The prefix is part of the compared text, so
        /// IntField_MinValue and DoubleField_MinValue never both hold for one key string.
        /// </summary>
        public bool IsStringField_MinLength { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "StringField_MinLength"); } }
        public bool IsStringField_MaxLength { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "StringField_MaxLength"); } }
        public bool IsStringField_TextBoxLinesCount { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "StringField_TextBoxLinesCount"); } }
        public bool IsIntField_MinValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "IntField_MinValue"); } }
        public bool IsIntField_MaxValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "IntField_MaxValue"); } }
        public bool IsImageField_MaxSize { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "ImageField_MaxSize"); } }
        public bool IsDoubleField_MinValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "DoubleField_MinValue"); } }
        public bool IsDoubleField_MaxValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "DoubleField_MaxValue"); } }
        public bool IsPeriodBasedIncomingEvent_Period { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "PeriodBasedIncomingEvent_Period"); } }
        public bool IsBaseDecimalTreeKind_KeyMinValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "BaseDecimalTreeKind_KeyMinValue"); } }
        public bool IsBaseDecimalTreeKind_KeyMaxValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "BaseDecimalTreeKind_KeyMaxValue"); } }
        public bool IsDecimalField_MinValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "DecimalField_MinValue"); } }
        public bool IsDecimalField_MaxValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "DecimalField_MaxValue"); } }
        /// <summary>
        /// The four Access_ names each compare against their own literal. None of these getters
        /// reads any value kept under the name; each tells only whether the node's key string is
        /// that name.
        /// </summary>
        public bool IsAccess_GrantedOn { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Access_GrantedOn"); } }
        public bool IsAccess_LastSessionIn { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Access_LastSessionIn"); } }
        public bool IsAccess_LastSessionOut { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Access_LastSessionOut"); } }
        public bool IsAccess_CreationDate { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Access_CreationDate"); } }
        public bool IsBaseDateTimeTreeKind_KeyMinValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "BaseDateTimeTreeKind_KeyMinValue"); } }
        public bool IsBaseDateTimeTreeKind_KeyMaxValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "BaseDateTimeTreeKind_KeyMaxValue"); } }
        public bool IsDateTimeField_MinValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "DateTimeField_MinValue"); } }
        public bool IsDateTimeField_MaxValue { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "DateTimeField_MaxValue"); } }
        public bool IsCalendarIncomingEvent_DateTime { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "CalendarIncomingEvent_DateTime"); } }
        public bool IsCyclicalIncomingEvent_StartsOn { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "CyclicalIncomingEvent_StartsOn"); } }
        public bool IsCyclicalIncomingEvent_EndsOn { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "CyclicalIncomingEvent_EndsOn"); } }
        public bool IsWeekBasedIncomingEvent_Time { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "WeekBasedIncomingEvent_Time"); } }
        /// <summary>
        /// The _Rank tests run from here through IsColumn_Rank, and each is tied to its own prefix.
        /// A key string of "Rank" alone, with no prefix, makes all of them false.
        /// </summary>
        public bool IsTheme_Rank { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Theme_Rank"); } }
        public bool IsDateTimeTreeKindAccuracy_Rank { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "DateTimeTreeKindAccuracy_Rank"); } }
        public bool IsKeyKind_Rank { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "KeyKind_Rank"); } }
        public bool IsLinkBetweenModeAndCore_Rank { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "LinkBetweenModeAndCore_Rank"); } }
        public bool IsApplyingOfInheritance_Rank { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "ApplyingOfInheritance_Rank"); } }
        public bool IsProperty_Rank { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Property_Rank"); } }
        public bool IsEdge_Rank { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Edge_Rank"); } }
        public bool IsColumn_Rank { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Column_Rank"); } }
        /// <summary>
        /// The order-named tests end in different words: ValueSettingOrder, NodeSettingOrder and
        /// InsertingOrder. OneToOneEvaluator_InsertingOrder and
        /// OneToOneAttributeEvaluator_ValueSettingOrder share the leading "OneToOne" but are told
        /// apart by the full comparison.
        /// </summary>
        public bool IsPropertyEvaluator_ValueSettingOrder { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "PropertyEvaluator_ValueSettingOrder"); } }
        public bool IsKeyKindEvaluator_NodeSettingOrder { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "KeyKindEvaluator_NodeSettingOrder"); } }
        public bool IsOneToOneEvaluator_InsertingOrder { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "OneToOneEvaluator_InsertingOrder"); } }
        public bool IsOneToOneAttributeEvaluator_ValueSettingOrder { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "OneToOneAttributeEvaluator_ValueSettingOrder"); } }
        /// <summary>
        /// IsColor_Icon sits apart from the other Color_ tests at the top but works the same way.
        /// Where a property is declared in the list has no effect on its result.
        /// </summary>
        public bool IsColor_Icon { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Color_Icon"); } }
        public bool IsIcon_Image { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Icon_Image"); } }
        public bool IsServiceInformation_Icon { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "ServiceInformation_Icon"); } }
        /// <summary>
        /// ConditionalNodeIcon_ImageCopy is a suffix of ViewConditionalNodeIcon_ImageCopy, but
        /// equality is not a contains test. A node keyed with the longer name matches only
        /// IsViewConditionalNodeIcon_ImageCopy.
        /// </summary>
        public bool IsConditionalNodeIcon_ImageCopy { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "ConditionalNodeIcon_ImageCopy"); } }
        public bool IsViewConditionalNodeIcon_ImageCopy { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "ViewConditionalNodeIcon_ImageCopy"); } }
        /// <summary>
        /// Theme_GridBackgroundImage is a prefix of Theme_GridBackgroundImageLayout, tested further
        /// down. Exact equality keeps the two apart, so a key string of
        /// "Theme_GridBackgroundImageLayout" makes this property false and only the later one true.
        /// </summary>
        public bool IsTheme_GridBackgroundImage { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Theme_GridBackgroundImage"); } }
        public bool IsAccess_IpFiltering { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Access_IpFiltering"); } }
        public bool IsTheme_WindowIcon { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Theme_WindowIcon"); } }
        /// <summary>
        /// Theme_TreeViewIconSize and IconSize_Size both contain "IconSize", but at different
        /// places in the string. Neither test is true for the other's name.
        /// </summary>
        public bool IsTheme_TreeViewIconSize { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Theme_TreeViewIconSize"); } }
        public bool IsTheme_TreeViewFontFamily { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Theme_TreeViewFontFamily"); } }
        public bool IsTheme_TreeViewBackgroundColor { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Theme_TreeViewBackgroundColor"); } }
        public bool IsTheme_TreeViewDefaultForegroundColor { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Theme_TreeViewDefaultForegroundColor"); } }
        public bool IsTheme_TreeViewDefaultFontStyle { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Theme_TreeViewDefaultFontStyle"); } }
        /// <summary>
        /// This is the longer of the two GridBackgroundImage names. A key string of
        /// "Theme_GridBackgroundImage" stops short of "Layout", so the lengths differ and the
        /// comparison fails here while IsTheme_GridBackgroundImage holds.
        /// </summary>
        public bool IsTheme_GridBackgroundImageLayout { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Theme_GridBackgroundImageLayout"); } }
        /// <summary>
        /// The PropertyGrid tests here, together with Theme_PropertyGridFontSize near the top, form
        /// one family spread across the list. They are independent getters, and each is true only
        /// for its own exact name.
        /// </summary>
        public bool IsTheme_PropertyGridIconSize { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Theme_PropertyGridIconSize"); } }
        public bool IsTheme_PropertyGridFontFamily { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Theme_PropertyGridFontFamily"); } }
        /// <summary>
        /// As with every getter here, the result is recomputed on each access and never stored. The
        /// transaction exists only for the key-string read and is disposed before the boolean
        /// reaches the caller.
        /// </summary>
        public bool IsTheme_PropertyGridBackgroundColor { get { using (var transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) return (Node.GetStringFromKeys(transaction) == "Theme_PropertyGridBackgroundColor"); } }
        #endregion
    }

    #endregion
}
