/*
 * Exposes named, typed rule-set fields as lazily created, cached properties of PropertyGlobal.
 * Each getter checks its own backing field. Only when that field is null does it ask the
 * typedRuleSet member for an object of the property's type (BoolField, IntField, DoubleField,
 * DecimalField, DateTimeField, RankField, IconField, ImageField or State), passing four strings.
 * The result is stored, and every later read returns it. The first and third strings are always
 * "Root()", the second is the part of the property name before the underscore and the fourth is
 * the part after it. No getter depends on another, so properties can be read in any order, but
 * typedRuleSet must be set before any first read.
 */
using System;
using System.Drawing;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    /// <summary>
    /// Provides the Global TypedRuleSet model.
    /// </summary>
    public partial class PropertyGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// The first read calls typedRuleSet.BoolField with group "Message" and member
        /// "OnlyTriggeredIfRelatedToAnUserIncomingEvent". The returned BoolField is then held in
        /// _Message_OnlyTriggeredIfRelatedToAnUserIncomingEvent and reused.
        /// </summary>
        public BoolField Message_OnlyTriggeredIfRelatedToAnUserIncomingEvent
        {
            get
            {
                // The null test is the only cache check. If BoolField returns null, the field
                // stays null and the next read calls BoolField again, so the call repeats until a
                // non-null object comes back.
                if (_Message_OnlyTriggeredIfRelatedToAnUserIncomingEvent == null) _Message_OnlyTriggeredIfRelatedToAnUserIncomingEvent = typedRuleSet.BoolField("Root()", "Message", "Root()", "OnlyTriggeredIfRelatedToAnUserIncomingEvent");
                return _Message_OnlyTriggeredIfRelatedToAnUserIncomingEvent;
            }
        }
        /// <summary>
        /// Shares the member string "SetOnlyOncePerTransaction" with
        /// OneToOneAttributeEvaluator_SetOnlyOncePerTransaction. The two differ only in the group
        /// string ("PropertyEvaluator" versus "OneToOneAttributeEvaluator") and keep separate
        /// cached objects.
        /// </summary>
        public BoolField PropertyEvaluator_SetOnlyOncePerTransaction
        {
            get
            {
                // Argument order matters: the group goes second and the member fourth. Swapping
                // them would pass "SetOnlyOncePerTransaction" as the group string.
                if (_PropertyEvaluator_SetOnlyOncePerTransaction == null) _PropertyEvaluator_SetOnlyOncePerTransaction = typedRuleSet.BoolField("Root()", "PropertyEvaluator", "Root()", "SetOnlyOncePerTransaction");
                return _PropertyEvaluator_SetOnlyOncePerTransaction;
            }
        }
        public BoolField OneToOneAttributeEvaluator_SetOnlyOncePerTransaction
        {
            get
            {
                if (_OneToOneAttributeEvaluator_SetOnlyOncePerTransaction == null) _OneToOneAttributeEvaluator_SetOnlyOncePerTransaction = typedRuleSet.BoolField("Root()", "OneToOneAttributeEvaluator", "Root()", "SetOnlyOncePerTransaction");
                return _OneToOneAttributeEvaluator_SetOnlyOncePerTransaction;
            }
        }
        /// <summary>
        /// Last of the BoolField properties here. Like the others, reading it creates nothing but
        /// its own object.
        /// </summary>
        public BoolField Printing_FileVersioning
        {
            get
            {
                if (_Printing_FileVersioning == null) _Printing_FileVersioning = typedRuleSet.BoolField("Root()", "Printing", "Root()", "FileVersioning");
                return _Printing_FileVersioning;
            }
        }
        /// <summary>
        /// First IntField property. It follows the same pattern as the BoolField ones, but the
        /// factory called is typedRuleSet.IntField and the cached type is IntField.
        /// </summary>
        public IntField Access_LastUsedPort
        {
            get
            {
                // Worked trace: on the first read _Access_LastUsedPort is null, so
                // IntField("Root()", "Access", "Root()", "LastUsedPort") runs and its result is
                // stored. A second read finds the field non-null and returns the same object
                // without calling IntField.
                if (_Access_LastUsedPort == null) _Access_LastUsedPort = typedRuleSet.IntField("Root()", "Access", "Root()", "LastUsedPort");
                return _Access_LastUsedPort;
            }
        }
        /// <summary>
        /// Color_Red, Color_Green and Color_Blue all use group "Color" and differ only in the
        /// member string. Reading one does not create the other two.
        /// </summary>
        public IntField Color_Red
        {
            get
            {
                if (_Color_Red == null) _Color_Red = typedRuleSet.IntField("Root()", "Color", "Root()", "Red");
                return _Color_Red;
            }
        }
        public IntField Color_Green
        {
            get
            {
                if (_Color_Green == null) _Color_Green = typedRuleSet.IntField("Root()", "Color", "Root()", "Green");
                return _Color_Green;
            }
        }
        public IntField Color_Blue
        {
            get
            {
                if (_Color_Blue == null) _Color_Blue = typedRuleSet.IntField("Root()", "Color", "Root()", "Blue");
                return _Color_Blue;
            }
        }
        public IntField IconSize_Size
        {
            get
            {
                if (_IconSize_Size == null) _IconSize_Size = typedRuleSet.IntField("Root()", "IconSize", "Root()", "Size");
                return _IconSize_Size;
            }
        }
        /// <summary>
        /// The "Theme" group appears across IntField, RankField, ImageField and State properties
        /// here. The group string does not pick the returned type; the factory method called does.
        /// </summary>
        public IntField Theme_TreeViewFontSize
        {
            get
            {
                if (_Theme_TreeViewFontSize == null) _Theme_TreeViewFontSize = typedRuleSet.IntField("Root()", "Theme", "Root()", "TreeViewFontSize");
                return _Theme_TreeViewFontSize;
            }
        }
        public IntField Theme_PropertyGridFontSize
        {
            get
            {
                if (_Theme_PropertyGridFontSize == null) _Theme_PropertyGridFontSize = typedRuleSet.IntField("Root()", "Theme", "Root()", "PropertyGridFontSize");
                return _Theme_PropertyGridFontSize;
            }
        }
        /// <summary>
        /// KeyMinLength and KeyMaxLength in group "BaseStringTreeKind" are built independently,
        /// each with its own null check and backing field.
        /// </summary>
        public IntField BaseStringTreeKind_KeyMinLength
        {
            get
            {
                if (_BaseStringTreeKind_KeyMinLength == null) _BaseStringTreeKind_KeyMinLength = typedRuleSet.IntField("Root()", "BaseStringTreeKind", "Root()", "KeyMinLength");
                return _BaseStringTreeKind_KeyMinLength;
            }
        }
        public IntField BaseStringTreeKind_KeyMaxLength
        {
            get
            {
                if (_BaseStringTreeKind_KeyMaxLength == null) _BaseStringTreeKind_KeyMaxLength = typedRuleSet.IntField("Root()", "BaseStringTreeKind", "Root()", "KeyMaxLength");
                return _BaseStringTreeKind_KeyMaxLength;
            }
        }
        /// <summary>
        /// Same min/max shape as the BaseStringTreeKind pair, under group "BaseIntTreeKind" with
        /// members "KeyMinValue" and "KeyMaxValue". The DecimalField and DateTimeField properties
        /// further down reuse these exact member strings under their own groups.
        /// </summary>
        public IntField BaseIntTreeKind_KeyMinValue
        {
            get
            {
                if (_BaseIntTreeKind_KeyMinValue == null) _BaseIntTreeKind_KeyMinValue = typedRuleSet.IntField("Root()", "BaseIntTreeKind", "Root()", "KeyMinValue");
                return _BaseIntTreeKind_KeyMinValue;
            }
        }
        public IntField BaseIntTreeKind_KeyMaxValue
        {
            get
            {
                if (_BaseIntTreeKind_KeyMaxValue == null) _BaseIntTreeKind_KeyMaxValue = typedRuleSet.IntField("Root()", "BaseIntTreeKind", "Root()", "KeyMaxValue");
                return _BaseIntTreeKind_KeyMaxValue;
            }
        }
        /// <summary>
        /// Only a get accessor is declared, as for every property here. The cached reference can
        /// therefore not be replaced through this property, and callers all receive the one object
        /// stored on the first read.
        /// </summary>
        public IntField AutoIncrementTreeKeyProperties_KeyLastValue
        {
            get
            {
                if (_AutoIncrementTreeKeyProperties_KeyLastValue == null) _AutoIncrementTreeKeyProperties_KeyLastValue = typedRuleSet.IntField("Root()", "AutoIncrementTreeKeyProperties", "Root()", "KeyLastValue");
                return _AutoIncrementTreeKeyProperties_KeyLastValue;
            }
        }
        /// <summary>
        /// StringField, IntField, DoubleField, DecimalField and DateTimeField appear here both as
        /// group strings and as return types. In IntField_MinValue, for example, "IntField" is the
        /// group passed as the second argument, and IntField is also the type returned.
        /// </summary>
        public IntField StringField_MinLength
        {
            get
            {
                if (_StringField_MinLength == null) _StringField_MinLength = typedRuleSet.IntField("Root()", "StringField", "Root()", "MinLength");
                return _StringField_MinLength;
            }
        }
        public IntField StringField_MaxLength
        {
            get
            {
                if (_StringField_MaxLength == null) _StringField_MaxLength = typedRuleSet.IntField("Root()", "StringField", "Root()", "MaxLength");
                return _StringField_MaxLength;
            }
        }
        /// <summary>
        /// TextBoxLinesCount joins MinLength and MaxLength under group "StringField", giving three
        /// separate caches for one group.
        /// </summary>
        public IntField StringField_TextBoxLinesCount
        {
            get
            {
                if (_StringField_TextBoxLinesCount == null) _StringField_TextBoxLinesCount = typedRuleSet.IntField("Root()", "StringField", "Root()", "TextBoxLinesCount");
                return _StringField_TextBoxLinesCount;
            }
        }
        /// <summary>
        /// MinValue and MaxValue under group "IntField" come from separate caches. A caller needing
        /// both reads two properties, which can trigger up to two factory calls on first use.
        /// </summary>
        public IntField IntField_MinValue
        {
            get
            {
                if (_IntField_MinValue == null) _IntField_MinValue = typedRuleSet.IntField("Root()", "IntField", "Root()", "MinValue");
                return _IntField_MinValue;
            }
        }
        public IntField IntField_MaxValue
        {
            get
            {
                if (_IntField_MaxValue == null) _IntField_MaxValue = typedRuleSet.IntField("Root()", "IntField", "Root()", "MaxValue");
                return _IntField_MaxValue;
            }
        }
        /// <summary>
        /// The "ImageField" group yields an IntField here (member "MaxSize"), not an ImageField.
        /// The return type follows the factory method, as with Theme_GridBackgroundImage below,
        /// which calls ImageField.
        /// </summary>
        public IntField ImageField_MaxSize
        {
            get
            {
                if (_ImageField_MaxSize == null) _ImageField_MaxSize = typedRuleSet.IntField("Root()", "ImageField", "Root()", "MaxSize");
                return _ImageField_MaxSize;
            }
        }
        /// <summary>
        /// First DoubleField property. The factory switches to typedRuleSet.DoubleField, while the
        /// four-string argument shape stays the same.
        /// </summary>
        public DoubleField DoubleField_MinValue
        {
            get
            {
                if (_DoubleField_MinValue == null) _DoubleField_MinValue = typedRuleSet.DoubleField("Root()", "DoubleField", "Root()", "MinValue");
                return _DoubleField_MinValue;
            }
        }
        public DoubleField DoubleField_MaxValue
        {
            get
            {
                if (_DoubleField_MaxValue == null) _DoubleField_MaxValue = typedRuleSet.DoubleField("Root()", "DoubleField", "Root()", "MaxValue");
                return _DoubleField_MaxValue;
            }
        }
        /// <summary>
        /// Period in group "PeriodBasedIncomingEvent" is the only DoubleField here outside the
        /// "DoubleField" group.
        /// </summary>
        public DoubleField PeriodBasedIncomingEvent_Period
        {
            get
            {
                if (_PeriodBasedIncomingEvent_Period == null) _PeriodBasedIncomingEvent_Period = typedRuleSet.DoubleField("Root()", "PeriodBasedIncomingEvent", "Root()", "Period");
                return _PeriodBasedIncomingEvent_Period;
            }
        }
        /// <summary>
        /// DecimalField properties follow. "KeyMinValue" and "KeyMaxValue" appear again, now under
        /// group "BaseDecimalTreeKind", cached in fields separate from the int pair above.
        /// </summary>
        public DecimalField BaseDecimalTreeKind_KeyMinValue
        {
            get
            {
                if (_BaseDecimalTreeKind_KeyMinValue == null) _BaseDecimalTreeKind_KeyMinValue = typedRuleSet.DecimalField("Root()", "BaseDecimalTreeKind", "Root()", "KeyMinValue");
                return _BaseDecimalTreeKind_KeyMinValue;
            }
        }
        public DecimalField BaseDecimalTreeKind_KeyMaxValue
        {
            get
            {
                if (_BaseDecimalTreeKind_KeyMaxValue == null) _BaseDecimalTreeKind_KeyMaxValue = typedRuleSet.DecimalField("Root()", "BaseDecimalTreeKind", "Root()", "KeyMaxValue");
                return _BaseDecimalTreeKind_KeyMaxValue;
            }
        }
        /// <summary>
        /// The "DecimalField" group mirrors the "IntField" and "DoubleField" min/max pairs, but
        /// each getter calls typedRuleSet.DecimalField and returns a DecimalField.
        /// </summary>
        public DecimalField DecimalField_MinValue
        {
            get
            {
                if (_DecimalField_MinValue == null) _DecimalField_MinValue = typedRuleSet.DecimalField("Root()", "DecimalField", "Root()", "MinValue");
                return _DecimalField_MinValue;
            }
        }
        public DecimalField DecimalField_MaxValue
        {
            get
            {
                if (_DecimalField_MaxValue == null) _DecimalField_MaxValue = typedRuleSet.DecimalField("Root()", "DecimalField", "Root()", "MaxValue");
                return _DecimalField_MaxValue;
            }
        }
        /// <summary>
        /// Four DateTimeField properties share group "Access" with Access_LastUsedPort and
        /// Access_IpFiltering. Each of these is still created by the factory method matching its
        /// own return type.
        /// </summary>
        public DateTimeField Access_GrantedOn
        {
            get
            {
                if (_Access_GrantedOn == null) _Access_GrantedOn = typedRuleSet.DateTimeField("Root()", "Access", "Root()", "GrantedOn");
                return _Access_GrantedOn;
            }
        }
        public DateTimeField Access_LastSessionIn
        {
            get
            {
                if (_Access_LastSessionIn == null) _Access_LastSessionIn = typedRuleSet.DateTimeField("Root()", "Access", "Root()", "LastSessionIn");
                return _Access_LastSessionIn;
            }
        }
        public DateTimeField Access_LastSessionOut
        {
            get
            {
                if (_Access_LastSessionOut == null) _Access_LastSessionOut = typedRuleSet.DateTimeField("Root()", "Access", "Root()", "LastSessionOut");
                return _Access_LastSessionOut;
            }
        }
        public DateTimeField Access_CreationDate
        {
            get
            {
                if (_Access_CreationDate == null) _Access_CreationDate = typedRuleSet.DateTimeField("Root()", "Access", "Root()", "CreationDate");
                return _Access_CreationDate;
            }
        }
        /// <summary>
        /// BaseDateTimeTreeKind repeats the KeyMinValue/KeyMaxValue pair a third time, this time as
        /// DateTimeField objects.
        /// </summary>
        public DateTimeField BaseDateTimeTreeKind_KeyMinValue
        {
            get
            {
                if (_BaseDateTimeTreeKind_KeyMinValue == null) _BaseDateTimeTreeKind_KeyMinValue = typedRuleSet.DateTimeField("Root()", "BaseDateTimeTreeKind", "Root()", "KeyMinValue");
                return _BaseDateTimeTreeKind_KeyMinValue;
            }
        }
        public DateTimeField BaseDateTimeTreeKind_KeyMaxValue
        {
            get
            {
                if (_BaseDateTimeTreeKind_KeyMaxValue == null) _BaseDateTimeTreeKind_KeyMaxValue = typedRuleSet.DateTimeField("Root()", "BaseDateTimeTreeKind", "Root()", "KeyMaxValue");
                return _BaseDateTimeTreeKind_KeyMaxValue;
            }
        }
        public DateTimeField DateTimeField_MinValue
        {
            get
            {
                if (_DateTimeField_MinValue == null) _DateTimeField_MinValue = typedRuleSet.DateTimeField("Root()", "DateTimeField", "Root()", "MinValue");
                return _DateTimeField_MinValue;
            }
        }
        public DateTimeField DateTimeField_MaxValue
        {
            get
            {
                if (_DateTimeField_MaxValue == null) _DateTimeField_MaxValue = typedRuleSet.DateTimeField("Root()", "DateTimeField", "Root()", "MaxValue");
                return _DateTimeField_MaxValue;
            }
        }
        /// <summary>
        /// CalendarIncomingEvent, CyclicalIncomingEvent and WeekBasedIncomingEvent each get their
        /// own group string.
        /// </summary>
        public DateTimeField CalendarIncomingEvent_DateTime
        {
            get
            {
                if (_CalendarIncomingEvent_DateTime == null) _CalendarIncomingEvent_DateTime = typedRuleSet.DateTimeField("Root()", "CalendarIncomingEvent", "Root()", "DateTime");
                return _CalendarIncomingEvent_DateTime;
            }
        }
        /// <summary>
        /// StartsOn and EndsOn share group "CyclicalIncomingEvent" but are created and cached
        /// separately, so reading StartsOn leaves _CyclicalIncomingEvent_EndsOn untouched.
        /// </summary>
        public DateTimeField CyclicalIncomingEvent_StartsOn
        {
            get
            {
                if (_CyclicalIncomingEvent_StartsOn == null) _CyclicalIncomingEvent_StartsOn = typedRuleSet.DateTimeField("Root()", "CyclicalIncomingEvent", "Root()", "StartsOn");
                return _CyclicalIncomingEvent_StartsOn;
            }
        }
        public DateTimeField CyclicalIncomingEvent_EndsOn
        {
            get
            {
                if (_CyclicalIncomingEvent_EndsOn == null) _CyclicalIncomingEvent_EndsOn = typedRuleSet.DateTimeField("Root()", "CyclicalIncomingEvent", "Root()", "EndsOn");
                return _CyclicalIncomingEvent_EndsOn;
            }
        }
        public DateTimeField WeekBasedIncomingEvent_Time
        {
            get
            {
                if (_WeekBasedIncomingEvent_Time == null) _WeekBasedIncomingEvent_Time = typedRuleSet.DateTimeField("Root()", "WeekBasedIncomingEvent", "Root()", "Time");
                return _WeekBasedIncomingEvent_Time;
            }
        }
        /// <summary>
        /// First RankField property. From here, eight properties use the member string "Rank" under
        /// different groups, so the group string is the only argument telling them apart.
        /// </summary>
        public RankField Theme_Rank
        {
            get
            {
                if (_Theme_Rank == null) _Theme_Rank = typedRuleSet.RankField("Root()", "Theme", "Root()", "Rank");
                return _Theme_Rank;
            }
        }
        /// <summary>
        /// The group "DateTimeTreeKindAccuracy" is used only here in this class; its one RankField
        /// has member "Rank".
        /// </summary>
        public RankField DateTimeTreeKindAccuracy_Rank
        {
            get
            {
                if (_DateTimeTreeKindAccuracy_Rank == null) _DateTimeTreeKindAccuracy_Rank = typedRuleSet.RankField("Root()", "DateTimeTreeKindAccuracy", "Root()", "Rank");
                return _DateTimeTreeKindAccuracy_Rank;
            }
        }
        public RankField KeyKind_Rank
        {
            get
            {
                if (_KeyKind_Rank == null) _KeyKind_Rank = typedRuleSet.RankField("Root()", "KeyKind", "Root()", "Rank");
                return _KeyKind_Rank;
            }
        }
        public RankField LinkBetweenModeAndCore_Rank
        {
            get
            {
                if (_LinkBetweenModeAndCore_Rank == null) _LinkBetweenModeAndCore_Rank = typedRuleSet.RankField("Root()", "LinkBetweenModeAndCore", "Root()", "Rank");
                return _LinkBetweenModeAndCore_Rank;
            }
        }
        public RankField ApplyingOfInheritance_Rank
        {
            get
            {
                if (_ApplyingOfInheritance_Rank == null) _ApplyingOfInheritance_Rank = typedRuleSet.RankField("Root()", "ApplyingOfInheritance", "Root()", "Rank");
                return _ApplyingOfInheritance_Rank;
            }
        }
        public RankField Property_Rank
        {
            get
            {
                if (_Property_Rank == null) _Property_Rank = typedRuleSet.RankField("Root()", "Property", "Root()", "Rank");
                return _Property_Rank;
            }
        }
        public RankField Edge_Rank
        {
            get
            {
                if (_Edge_Rank == null) _Edge_Rank = typedRuleSet.RankField("Root()", "Edge", "Root()", "Rank");
                return _Edge_Rank;
            }
        }
        public RankField Column_Rank
        {
            get
            {
                if (_Column_Rank == null) _Column_Rank = typedRuleSet.RankField("Root()", "Column", "Root()", "Rank");
                return _Column_Rank;
            }
        }
        /// <summary>
        /// The next four RankField properties use order-style member names instead of "Rank".
        /// "ValueSettingOrder" appears twice, under "PropertyEvaluator" and
        /// "OneToOneAttributeEvaluator".
        /// </summary>
        public RankField PropertyEvaluator_ValueSettingOrder
        {
            get
            {
                if (_PropertyEvaluator_ValueSettingOrder == null) _PropertyEvaluator_ValueSettingOrder = typedRuleSet.RankField("Root()", "PropertyEvaluator", "Root()", "ValueSettingOrder");
                return _PropertyEvaluator_ValueSettingOrder;
            }
        }
        /// <summary>
        /// "KeyKindEvaluator" is a different group from "KeyKind" above, so KeyKind_Rank and this
        /// property never share a cached object.
        /// </summary>
        public RankField KeyKindEvaluator_NodeSettingOrder
        {
            get
            {
                if (_KeyKindEvaluator_NodeSettingOrder == null) _KeyKindEvaluator_NodeSettingOrder = typedRuleSet.RankField("Root()", "KeyKindEvaluator", "Root()", "NodeSettingOrder");
                return _KeyKindEvaluator_NodeSettingOrder;
            }
        }
        public RankField OneToOneEvaluator_InsertingOrder
        {
            get
            {
                if (_OneToOneEvaluator_InsertingOrder == null) _OneToOneEvaluator_InsertingOrder = typedRuleSet.RankField("Root()", "OneToOneEvaluator", "Root()", "InsertingOrder");
                return _OneToOneEvaluator_InsertingOrder;
            }
        }
        public RankField OneToOneAttributeEvaluator_ValueSettingOrder
        {
            get
            {
                if (_OneToOneAttributeEvaluator_ValueSettingOrder == null) _OneToOneAttributeEvaluator_ValueSettingOrder = typedRuleSet.RankField("Root()", "OneToOneAttributeEvaluator", "Root()", "ValueSettingOrder");
                return _OneToOneAttributeEvaluator_ValueSettingOrder;
            }
        }
        /// <summary>
        /// First IconField property, created by typedRuleSet.IconField. The five IconField getters
        /// differ only in their group and member strings.
        /// </summary>
        public IconField Color_Icon
        {
            get
            {
                if (_Color_Icon == null) _Color_Icon = typedRuleSet.IconField("Root()", "Color", "Root()", "Icon");
                return _Color_Icon;
            }
        }
        public IconField Icon_Image
        {
            get
            {
                if (_Icon_Image == null) _Icon_Image = typedRuleSet.IconField("Root()", "Icon", "Root()", "Image");
                return _Icon_Image;
            }
        }
        public IconField ServiceInformation_Icon
        {
            get
            {
                if (_ServiceInformation_Icon == null) _ServiceInformation_Icon = typedRuleSet.IconField("Root()", "ServiceInformation", "Root()", "Icon");
                return _ServiceInformation_Icon;
            }
        }
        /// <summary>
        /// ConditionalNodeIcon_ImageCopy and ViewConditionalNodeIcon_ImageCopy share the member
        /// "ImageCopy". Their groups differ only by the "View" prefix, and each keeps its own
        /// cached IconField.
        /// </summary>
        public IconField ConditionalNodeIcon_ImageCopy
        {
            get
            {
                if (_ConditionalNodeIcon_ImageCopy == null) _ConditionalNodeIcon_ImageCopy = typedRuleSet.IconField("Root()", "ConditionalNodeIcon", "Root()", "ImageCopy");
                return _ConditionalNodeIcon_ImageCopy;
            }
        }
        public IconField ViewConditionalNodeIcon_ImageCopy
        {
            get
            {
                if (_ViewConditionalNodeIcon_ImageCopy == null) _ViewConditionalNodeIcon_ImageCopy = typedRuleSet.IconField("Root()", "ViewConditionalNodeIcon", "Root()", "ImageCopy");
                return _ViewConditionalNodeIcon_ImageCopy;
            }
        }
        /// <summary>
        /// The only ImageField property here, made by typedRuleSet.ImageField. Compare
        /// ImageField_MaxSize above, where "ImageField" is a group string and the result is an
        /// IntField.
        /// </summary>
        public ImageField Theme_GridBackgroundImage
        {
            get
            {
                if (_Theme_GridBackgroundImage == null) _Theme_GridBackgroundImage = typedRuleSet.ImageField("Root()", "Theme", "Root()", "GridBackgroundImage");
                return _Theme_GridBackgroundImage;
            }
        }
        /// <summary>
        /// State properties follow, created by typedRuleSet.State. Every remaining getter in this
        /// class uses that one factory with the same four-string shape.
        /// </summary>
        public State Access_IpFiltering
        {
            get
            {
                if (_Access_IpFiltering == null) _Access_IpFiltering = typedRuleSet.State("Root()", "Access", "Root()", "IpFiltering");
                return _Access_IpFiltering;
            }
        }
        /// <summary>
        /// Twelve State properties sit in group "Theme". Ten of them come in TreeView/PropertyGrid
        /// pairs (IconSize, FontFamily, BackgroundColor, DefaultForegroundColor, DefaultFontStyle),
        /// and each member of a pair is a separately cached State.
        /// </summary>
        public State Theme_WindowIcon
        {
            get
            {
                if (_Theme_WindowIcon == null) _Theme_WindowIcon = typedRuleSet.State("Root()", "Theme", "Root()", "WindowIcon");
                return _Theme_WindowIcon;
            }
        }
        public State Theme_TreeViewIconSize
        {
            get
            {
                if (_Theme_TreeViewIconSize == null) _Theme_TreeViewIconSize = typedRuleSet.State("Root()", "Theme", "Root()", "TreeViewIconSize");
                return _Theme_TreeViewIconSize;
            }
        }
        public State Theme_TreeViewFontFamily
        {
            get
            {
                if (_Theme_TreeViewFontFamily == null) _Theme_TreeViewFontFamily = typedRuleSet.State("Root()", "Theme", "Root()", "TreeViewFontFamily");
                return _Theme_TreeViewFontFamily;
            }
        }
        public State Theme_TreeViewBackgroundColor
        {
            get
            {
                if (_Theme_TreeViewBackgroundColor == null) _Theme_TreeViewBackgroundColor = typedRuleSet.State("Root()", "Theme", "Root()", "TreeViewBackgroundColor");
                return _Theme_TreeViewBackgroundColor;
            }
        }
        public State Theme_TreeViewDefaultForegroundColor
        {
            get
            {
                if (_Theme_TreeViewDefaultForegroundColor == null) _Theme_TreeViewDefaultForegroundColor = typedRuleSet.State("Root()", "Theme", "Root()", "TreeViewDefaultForegroundColor");
                return _Theme_TreeViewDefaultForegroundColor;
            }
        }
        public State Theme_TreeViewDefaultFontStyle
        {
            get
            {
                if (_Theme_TreeViewDefaultFontStyle == null) _Theme_TreeViewDefaultFontStyle = typedRuleSet.State("Root()", "Theme", "Root()", "TreeViewDefaultFontStyle");
                return _Theme_TreeViewDefaultFontStyle;
            }
        }
        /// <summary>
        /// GridBackgroundImageLayout is a State, while Theme_GridBackgroundImage is an ImageField.
        /// The two are created and cached independently.
        /// </summary>
        public State Theme_GridBackgroundImageLayout
        {
            get
            {
                if (_Theme_GridBackgroundImageLayout == null) _Theme_GridBackgroundImageLayout = typedRuleSet.State("Root()", "Theme", "Root()", "GridBackgroundImageLayout");
                return _Theme_GridBackgroundImageLayout;
            }
        }
        public State Theme_PropertyGridIconSize
        {
            get
            {
                if (_Theme_PropertyGridIconSize == null) _Theme_PropertyGridIconSize = typedRuleSet.State("Root()", "Theme", "Root()", "PropertyGridIconSize");
                return _Theme_PropertyGridIconSize;
            }
        }
        public State Theme_PropertyGridFontFamily
        {
            get
            {
                if (_Theme_PropertyGridFontFamily == null) _Theme_PropertyGridFontFamily = typedRuleSet.State("Root()", "Theme", "Root()", "PropertyGridFontFamily");
                return _Theme_PropertyGridFontFamily;
            }
        }
        public State Theme_PropertyGridBackgroundColor
        {
            get
            {
                if (_Theme_PropertyGridBackgroundColor == null) _Theme_PropertyGridBackgroundColor = typedRuleSet.State("Root()", "Theme", "Root()", "PropertyGridBackgroundColor");
                return _Theme_PropertyGridBackgroundColor;
            }
        }
        public State Theme_PropertyGridDefaultForegroundColor
        {
            get
            {
                if (_Theme_PropertyGridDefaultForegroundColor == null) _Theme_PropertyGridDefaultForegroundColor = typedRuleSet.State("Root()", "Theme", "Root()", "PropertyGridDefaultForegroundColor");
                return _Theme_PropertyGridDefaultForegroundColor;
            }
        }
        public State Theme_PropertyGridDefaultFontStyle
        {
            get
            {
                if (_Theme_PropertyGridDefaultFontStyle == null) _Theme_PropertyGridDefaultFontStyle = typedRuleSet.State("Root()", "Theme", "Root()", "PropertyGridDefaultFontStyle");
                return _Theme_PropertyGridDefaultFontStyle;
            }
        }
        /// <summary>
        /// Role_Theme passes "Theme" as the member string rather than the group, so it is distinct
        /// from every Theme_ property.
        /// </summary>
        public State Role_Theme
        {
            get
            {
                if (_Role_Theme == null) _Role_Theme = typedRuleSet.State("Root()", "Role", "Root()", "Theme");
                return _Role_Theme;
            }
        }
        /// <summary>
        /// AppliArchitect_Config and ConfigPriority_Config share the member "Config" and are told
        /// apart only by their group.
        /// </summary>
        public State AppliArchitect_Config
        {
            get
            {
                if (_AppliArchitect_Config == null) _AppliArchitect_Config = typedRuleSet.State("Root()", "AppliArchitect", "Root()", "Config");
                return _AppliArchitect_Config;
            }
        }
        public State ConfigPriority_Config
        {
            get
            {
                if (_ConfigPriority_Config == null) _ConfigPriority_Config = typedRuleSet.State("Root()", "ConfigPriority", "Root()", "Config");
                return _ConfigPriority_Config;
            }
        }
        /// <summary>
        /// The four TextStyle properties use group "TextStyle". Kind_NodeLabelTextStyle and
        /// Kind_GroupingNodeLabelTextStyle below carry "TextStyle" only inside their member
        /// strings.
        /// </summary>
        public State TextStyle_ForegroundColor
        {
            get
            {
                if (_TextStyle_ForegroundColor == null) _TextStyle_ForegroundColor = typedRuleSet.State("Root()", "TextStyle", "Root()", "ForegroundColor");
                return _TextStyle_ForegroundColor;
            }
        }
        public State TextStyle_BackgroundColor
        {
            get
            {
                if (_TextStyle_BackgroundColor == null) _TextStyle_BackgroundColor = typedRuleSet.State("Root()", "TextStyle", "Root()", "BackgroundColor");
                return _TextStyle_BackgroundColor;
            }
        }
        public State TextStyle_FontStyle
        {
            get
            {
                if (_TextStyle_FontStyle == null) _TextStyle_FontStyle = typedRuleSet.State("Root()", "TextStyle", "Root()", "FontStyle");
                return _TextStyle_FontStyle;
            }
        }
        public State TextStyle_FontFamily
        {
            get
            {
                if (_TextStyle_FontFamily == null) _TextStyle_FontFamily = typedRuleSet.State("Root()", "TextStyle", "Root()", "FontFamily");
                return _TextStyle_FontFamily;
            }
        }
        /// <summary>
        /// The last four State properties share group "Kind". NodeIcon and NodeLabelTextStyle each
        /// have a GroupingNode counterpart, and all four are cached in their own fields.
        /// </summary>
        public State Kind_NodeIcon
        {
            get
            {
                if (_Kind_NodeIcon == null) _Kind_NodeIcon = typedRuleSet.State("Root()", "Kind", "Root()", "NodeIcon");
                return _Kind_NodeIcon;
            }
        }
        public State Kind_NodeLabelTextStyle
        {
            get
            {
                if (_Kind_NodeLabelTextStyle == null) _Kind_NodeLabelTextStyle = typedRuleSet.State("Root()", "Kind", "Root()", "NodeLabelTextStyle");
                return _Kind_NodeLabelTextStyle;
            }
        }
        public State Kind_GroupingNodeIcon
        {
            get
            {
                if (_Kind_GroupingNodeIcon == null) _Kind_GroupingNodeIcon = typedRuleSet.State("Root()", "Kind", "Root()", "GroupingNodeIcon");
                return _Kind_GroupingNodeIcon;
            }
        }
        /// <summary>
        /// Last getter in the class. A property added after it keeps one-time creation only if it
        /// copies the same null check, factory call, assignment and return against its own backing
        /// field.
        /// </summary>
        public State Kind_GroupingNodeLabelTextStyle
        {
            get
            {
                if (_Kind_GroupingNodeLabelTextStyle == null) _Kind_GroupingNodeLabelTextStyle = typedRuleSet.State("Root()", "Kind", "Root()", "GroupingNodeLabelTextStyle");
                return _Kind_GroupingNodeLabelTextStyle;
            }
        }
	}
}
