/*
 * Exposes named icons from a rule set as read-only Icon properties, each loaded once by a fixed
 * string key and then served from its own field. A read goes from the property to a null test on
 * its backing field, then to typedRuleSet.Icon with the key only while the field is null, then
 * back to the caller with the stored field. The only state the getters share is typedRuleSet,
 * which must be assigned before any icon property is read. No getter depends on any other, so the
 * properties can be read in any order.
 */
using System.Drawing;
using Norrizo.Ralvivia;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using _Dseta=Norrizo.Ralvivia;
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public partial class IconGlobal: __TypedRuleSetGlobal
	{
		/// <summary>
		/// Every icon lookup in this class goes through this rule set. Each getter dereferences it
		/// on its first read, so it must be set before any icon property is used, or that read
		/// throws NullReferenceException.
		/// </summary>
		TypedRuleSet typedRuleSet;
		/// <summary>
		/// There is one backing field per icon property. Each starts null and holds the first
		/// non-null lookup result for the life of this instance. The fields are per instance, so
		/// two IconGlobal objects each do their own lookups and hold their own references.
		/// </summary>
		Icon _ABC_C__ModePrefix;
		/// <summary>
		/// Declaration order of these fields has no effect on lookup or caching. Each field is
		/// reached only by its own name, so a new icon field can be added anywhere in this list
		/// without changing how the others behave.
		/// </summary>
		Icon _ABC_F1__HandMadeModeLinkKind;
		Icon _ABC_F2__ButtonGeneratedModeLinkKind;
		Icon _ABC_K__BusinessLogic;
		Icon _ABC_P__FilteringOfNodes;
		Icon _ABC_R__Colors;
		/// <summary>
		/// The run from _Access onward is sorted by name. No code here relies on that order; it
		/// only makes a given field easier to find.
		/// </summary>
		Icon _Access;
		Icon _Access_Denied;
		Icon _Access_Ip;
		Icon _Access_Logged;
		Icon _AccessingData;
		Icon _AddOn;
		Icon _Administrator;
		Icon _Alignment;
		Icon _AlignmentCenter;
		Icon _AlignmentLeft;
		Icon _AlignmentRight;
		Icon _AppliArchitect;
		Icon _ApplicationData;
		Icon _ApplyingOfInheritance;
		Icon _BackwardHeapEdge;
		Icon _BackwardLinkEdge;
		Icon _BackwardOnlyEdge;
		Icon _BackwardStateEdge;
		Icon _BackwardTreeEdge;
		Icon _BaseKind;
		Icon _BoolField;
		Icon _Button;
		Icon _CalendarIncomingEvent;
		/// <summary>
		/// Each _Color_ field holds its own icon. Near-identical names such as _Color_Navy and
		/// _Color_NavyBlue, or _Color_Violet and _Color_VioletRed, are distinct slots that never
		/// share a value.
		/// </summary>
		Icon _Color_AliceBlue;
		Icon _Color_AntiqueWhite;
		Icon _Color_Aquamarine;
		Icon _Color_Azure;
		Icon _Color_Beige;
		Icon _Color_Bisque;
		Icon _Color_Black;
		Icon _Color_BlanchedAlmond;
		Icon _Color_Blue;
		Icon _Color_BlueViolet;
		Icon _Color_Brown;
		Icon _Color_BurlyWood;
		Icon _Color_CadetBlue;
		Icon _Color_Chartreuse;
		Icon _Color_Chocolate;
		Icon _Color_Coral;
		Icon _Color_CornflowerBlue;
		Icon _Color_Cornsilk;
		Icon _Color_Cyan;
		Icon _Color_DarkGoldenrod;
		Icon _Color_DarkGreen;
		Icon _Color_DarkKhaki;
		Icon _Color_DarkOliveGreen;
		Icon _Color_DarkOrange;
		Icon _Color_DarkOrchid;
		Icon _Color_DarkSalmon;
		Icon _Color_DarkSeaGreen;
		Icon _Color_DarkSlateBlue;
		Icon _Color_DarkSlateGray;
		Icon _Color_DarkTurquoise;
		Icon _Color_DeepPink;
		Icon _Color_DeepSkyBlue;
		Icon _Color_DodgerBlue;
		Icon _Color_Firebrick;
		Icon _Color_FloralWhite;
		Icon _Color_ForestGreen;
		Icon _Color_Gainsboro;
		Icon _Color_GhostWhite;
		Icon _Color_Gold;
		Icon _Color_Goldenrod;
		Icon _Color_Green;
		Icon _Color_GreenYellow;
		Icon _Color_Honeydew;
		Icon _Color_HotPink;
		Icon _Color_IndianRed;
		Icon _Color_Ivory;
		Icon _Color_Khaki;
		Icon _Color_Lavender;
		Icon _Color_LavenderBlush;
		Icon _Color_Lawngreen;
		Icon _Color_LemonChiffon;
		Icon _Color_LightBlue;
		Icon _Color_LightCoral;
		Icon _Color_LightCyan;
		Icon _Color_LightGoldenrod;
		Icon _Color_LightGoldenrodYellow;
		Icon _Color_LightGray;
		Icon _Color_LightPink;
		Icon _Color_LightSalmon;
		Icon _Color_LightSeaGreen;
		Icon _Color_LightSkyBlue;
		Icon _Color_LightSlateBlue;
		Icon _Color_LightSlateGray;
		Icon _Color_LightSteelBlue;
		Icon _Color_LightYellow;
		Icon _Color_LimeGreen;
		Icon _Color_Linen;
		Icon _Color_Magenta;
		Icon _Color_Maroon;
		Icon _Color_MediumAquamarine;
		Icon _Color_MediumBlue;
		Icon _Color_MediumOrchid;
		Icon _Color_MediumPurple;
		Icon _Color_MediumSeaGreen;
		Icon _Color_MediumSlateBlue;
		Icon _Color_MediumSpringGreen;
		Icon _Color_MediumTurquoise;
		Icon _Color_MediumVioletRed;
		Icon _Color_MidnightBlue;
		Icon _Color_MintCream;
		Icon _Color_MistyRose;
		Icon _Color_Moccasin;
		Icon _Color_NavajoWhite;
		Icon _Color_Navy;
		Icon _Color_NavyBlue;
		Icon _Color_OldLace;
		Icon _Color_OliveDrab;
		Icon _Color_Orange;
		Icon _Color_OrangeRed;
		Icon _Color_Orchid;
		Icon _Color_PaleGoldenrod;
		Icon _Color_PaleGreen;
		Icon _Color_PaleTurquoise;
		Icon _Color_PaleVioletRed;
		Icon _Color_PapayaWhip;
		Icon _Color_PeachPuff;
		Icon _Color_Peru;
		Icon _Color_Pink;
		Icon _Color_Plum;
		Icon _Color_PowderBlue;
		Icon _Color_Purple;
		Icon _Color_Red;
		Icon _Color_RosyBrown;
		Icon _Color_RoyalBlue;
		Icon _Color_SaddleBrown;
		Icon _Color_Salmon;
		Icon _Color_SandyBrown;
		Icon _Color_SeaGreen;
		Icon _Color_SeaShell;
		Icon _Color_Sienna;
		Icon _Color_SkyBlue;
		Icon _Color_SlateBlue;
		Icon _Color_SlateGray;
		Icon _Color_Snow;
		Icon _Color_SpringGreen;
		Icon _Color_SteelBlue;
		Icon _Color_Tan;
		Icon _Color_Thistle;
		Icon _Color_Tomato;
		Icon _Color_Turquoise;
		Icon _Color_Violet;
		Icon _Color_VioletRed;
		Icon _Color_Wheat;
		Icon _Color_White;
		Icon _Color_WhiteSmoke;
		Icon _Color_Yellow;
		Icon _Color_YellowGreen;
		Icon _Column;
		Icon _ConditionalDisplaying;
		Icon _ConditionalNodeIcon;
		Icon _ConditionalNodeLabelStyle;
		Icon _ConditionalTextStyle;
		Icon _ConfigColumn;
		Icon _ConfigView;
		Icon _ContributorNodeColumn;
		Icon _DataSupervisor;
		Icon _DateTimeField;
		/// <summary>
		/// _Add starts a second alphabetical run after _DateTimeField. Declaration order has no
		/// effect on behaviour, so this change of sequence matters only when reading the list.
		/// </summary>
		Icon _Add;
		Icon _Attach;
		Icon _Bank;
		Icon _Barcode;
		Icon _Binoculars;
		Icon _Book;
		Icon _Briefcase;
		Icon _Cabinet;
		Icon _Calculator;
		Icon _Calendar;
		Icon _CalendarMonth;
		Icon _CalendarYear;
		Icon _Cancel;
		Icon _Caution;
		Icon _Chat;
		Icon _Clock;
		Icon _Close;
		Icon _Close_2;
		Icon _Company;
		Icon _Conciliation;
		Icon _Contract;
		Icon _Copy;
		Icon _Currency_dollar;
		Icon _Currency_euro;
		Icon _Currency_percent;
		Icon _Currency_pound;
		Icon _Currency_yen;
		Icon _Database;
		Icon _Diskette;
		Icon _Document;
		Icon _Door;
		Icon _Files;
		Icon _Firewall;
		Icon _First;
		Icon _Folder;
		Icon _Forward;
		Icon _Games;
		Icon _Gear;
		Icon _General_sphere_blue;
		Icon _General_sphere_bronze;
		Icon _General_sphere_green;
		Icon _General_sphere_purple;
		Icon _General_sphere_yellowgreen;
		Icon _General_square_bronze;
		Icon _General_square_darkred;
		Icon _General_square_green;
		Icon _General_square_purple;
		Icon _General_square_white;
		Icon _General_square_yellow;
		Icon _Graphics_degrade_white;
		Icon _Graphics_flash_red;
		Icon _Graphics_square_blue;
		Icon _Graphics_square_bronze;
		Icon _Graphics_square_grey;
		Icon _Graphics_square_purple;
		Icon _Graphics_square_red;
		Icon _Graphics_square_yellow;
		Icon _Graphics_star_blue;
		Icon _Graphics_star_bronze;
		Icon _Graphics_star_grey;
		Icon _Graphics_star_pink;
		Icon _Graphics_star_purple;
		Icon _Graphics_star_red;
		Icon _Graphics_star_yellow;
		Icon _Hand;
		Icon _Help;
		Icon _Home;
		Icon _Info;
		Icon _Key;
		Icon _Lamp;
		Icon _Last;
		Icon _Lock;
		Icon _Magic;
		Icon _Mail;
		Icon _Mailbox;
		Icon _Microphone;
		Icon _Monitor_2;
		Icon _Music;
		Icon _Net;
		Icon _Next;
		Icon _Notebook;
		Icon _Ok;
		Icon _Paint;
		Icon _Paper_Clip;
		Icon _Paste;
		Icon _Pause;
		Icon _Pen;
		Icon _Photo_Camera;
		Icon _Plane;
		Icon _Play;
		Icon _Preview;
		Icon _Printer;
		Icon _Pyramid;
		Icon _Refresh;
		Icon _Refresh_Window;
		Icon _Reload;
		Icon _Remove;
		Icon _Rewind;
		Icon _Sand_Clock;
		Icon _Scissors;
		Icon _Server;
		Icon _Shopping_Cart;
		/// <summary>
		/// Numbered fields follow string order, not numeric order, so _Sphere_Blue_10 sits between
		/// _Sphere_Blue_1 and _Sphere_Blue_2. By the same rule, a new _Sphere_Blue_11 would go
		/// after _10 and before _2.
		/// </summary>
		Icon _Sphere_Blue_1;
		Icon _Sphere_Blue_10;
		Icon _Sphere_Blue_2;
		Icon _Sphere_Blue_3;
		Icon _Sphere_Blue_4;
		Icon _Sphere_Blue_5;
		Icon _Sphere_Blue_6;
		Icon _Sphere_Blue_7;
		Icon _Sphere_Blue_8;
		Icon _Sphere_Blue_9;
		/// <summary>
		/// The numbered Bronze, Green and Red sphere runs below, and the numbered Square_ runs,
		/// repeat this layout: 1, 10, 2 to 9, then Level.
		/// </summary>
		Icon _Sphere_Blue_Level;
		Icon _Sphere_Bronze_1;
		Icon _Sphere_Bronze_10;
		Icon _Sphere_Bronze_2;
		Icon _Sphere_Bronze_3;
		Icon _Sphere_Bronze_4;
		Icon _Sphere_Bronze_5;
		Icon _Sphere_Bronze_6;
		Icon _Sphere_Bronze_7;
		Icon _Sphere_Bronze_8;
		Icon _Sphere_Bronze_9;
		Icon _Sphere_Bronze_Level;
		Icon _Sphere_gold;
		Icon _Sphere_Green_1;
		Icon _Sphere_Green_10;
		Icon _Sphere_Green_2;
		Icon _Sphere_Green_3;
		Icon _Sphere_Green_4;
		Icon _Sphere_Green_5;
		Icon _Sphere_Green_6;
		Icon _Sphere_Green_7;
		Icon _Sphere_Green_8;
		Icon _Sphere_Green_9;
		Icon _Sphere_Green_Level;
		Icon _Sphere_Grey;
		Icon _Sphere_Grey_Level;
		Icon _Sphere_Red_1;
		Icon _Sphere_Red_10;
		Icon _Sphere_Red_2;
		Icon _Sphere_Red_3;
		Icon _Sphere_Red_4;
		Icon _Sphere_Red_5;
		Icon _Sphere_Red_6;
		Icon _Sphere_Red_7;
		Icon _Sphere_Red_8;
		Icon _Sphere_Red_9;
		Icon _Sphere_Red_Level;
		Icon _Square_Blue_1;
		Icon _Square_Blue_10;
		Icon _Square_Blue_2;
		Icon _Square_Blue_3;
		Icon _Square_Blue_4;
		Icon _Square_Blue_5;
		Icon _Square_Blue_6;
		Icon _Square_Blue_7;
		Icon _Square_Blue_8;
		Icon _Square_Blue_9;
		Icon _Square_Blue_Level;
		Icon _Square_Bronze_1;
		Icon _Square_Bronze_10;
		Icon _Square_Bronze_2;
		Icon _Square_Bronze_3;
		Icon _Square_Bronze_4;
		Icon _Square_Bronze_5;
		Icon _Square_Bronze_6;
		Icon _Square_Bronze_7;
		Icon _Square_Bronze_8;
		Icon _Square_Bronze_9;
		Icon _Square_Bronze_Level;
		Icon _Square_Green_1;
		Icon _Square_Green_10;
		Icon _Square_Green_2;
		Icon _Square_Green_3;
		Icon _Square_Green_4;
		Icon _Square_Green_5;
		Icon _Square_Green_6;
		Icon _Square_Green_7;
		Icon _Square_Green_8;
		Icon _Square_Green_9;
		Icon _Square_Green_Level;
		Icon _Square_Grey;
		Icon _Square_Grey_Level;
		Icon _Square_Red_1;
		Icon _Square_Red_10;
		Icon _Square_Red_2;
		Icon _Square_Red_3;
		Icon _Square_Red_4;
		Icon _Square_Red_5;
		Icon _Square_Red_6;
		Icon _Square_Red_7;
		Icon _Square_Red_8;
		Icon _Square_Red_9;
		Icon _Square_Red_Level;
		Icon _Star;
		Icon _Statistic;
		Icon _Stop;
		Icon _System;
		Icon _Telephone;
		Icon _Text_Bubble;
		Icon _Trash;
		Icon _Triangle_Blue;
		Icon _Triangle_Green;
		Icon _Triangle_Orange;
		Icon _Triangle_Pink;
		Icon _Triangle_Purple;
		Icon _Triangle_Red;
		Icon _Triangle_Yellow;
		Icon _Unlock;
		/// <summary>
		/// _User_N and _User_N_Fav are separate fields. Filling one member of a pair leaves the
		/// other untouched.
		/// </summary>
		Icon _User_1;
		Icon _User_1_Fav;
		Icon _User_10;
		Icon _User_10_Fav;
		Icon _User_11;
		Icon _User_11_Fav;
		Icon _User_12;
		Icon _User_12_Fav;
		Icon _User_13;
		Icon _User_13_Fav;
		Icon _User_14;
		Icon _User_14_Fav;
		Icon _User_2;
		Icon _User_2_Fav;
		Icon _User_3;
		Icon _User_3_Fav;
		Icon _User_4;
		Icon _User_4_Fav;
		Icon _User_5_Fav;
		Icon _User_6;
		Icon _User_6_Fav;
		Icon _User_7;
		Icon _User_7_Fav;
		Icon _User_8;
		Icon _User_8_Fav;
		Icon _User_9;
		Icon _User_9_Fav;
		Icon _User15;
		Icon _User15Fav;
		Icon _UserList_Fav;
		Icon _Users_2_Fav;
		Icon _Users_3;
		Icon _Users_3_Fav;
		Icon _Users_4;
		Icon _Users_4_Fav;
		Icon _Users_5;
		Icon _Users_Fav;
		Icon _Users06;
		Icon _Users06Fav;
		Icon _Users2;
		Icon _Webcam;
		Icon _Window;
		Icon _Windows;
		Icon _Workstation;
		Icon _World;
		Icon _Zoom;
		Icon _DeletingIncomingEvent;
		Icon _DeletingInDse;
		Icon _DeletingOutDse;
		Icon _DeletingOutgoingNodeAction;
		Icon _doubleField;
		Icon _Editor;
		Icon _ErrorMessage;
		Icon _ErrorOutDse;
		Icon _ExpressionGetterColumn;
		Icon _ExternalService;
		Icon _Field;
		Icon _FieldColumn;
		Icon _FieldEvaluator;
		Icon _FontFamily;
		Icon _FontStyle;
		Icon _FontStyleBold;
		Icon _FontStyleBoldItalic;
		Icon _FontStyleItalic;
		Icon _FontStyleRegular;
		Icon _ForbiddenIp;
		Icon _ForwardEdge;
		Icon _ForwardHeapEdge;
		Icon _ForwardLinkEdge;
		Icon _ForwardOnlyEdge;
		Icon _ForwardStateEdge;
		Icon _ForwardTreeEdge;
		Icon _GetterExpression;
		Icon _HeapGuiVertex;
		Icon _HeapInsertingOutDse;
		Icon _HeapKind;
		Icon _HeapKind_Contributor;
		Icon _HeapOutDse;
		Icon _HeapUpdatingOutDse;
		Icon _HeapView;
		Icon _HeapWayVertex;
		Icon _Icon;
		Icon _IconSize;
		Icon _ImageField;
		Icon _IncomingEvent;
		Icon _IncomingEventCyclical;
		Icon _IncomingEventInserting;
		Icon _IncomingEventTimeBased;
		Icon _InfoMessage;
		Icon _InheritanceLayer;
		Icon _InsertingOutDse;
		Icon _InsertingOutgoing_NodeAction;
		Icon _InsertingOutgoingHeapNodeAction;
		Icon _InsertingOutgoingLinkNodeAction;
		Icon _InsertingOutgoingNodeAction;
		Icon _InsertingOutgoingOnlyNodeAction;
		Icon _InsertingOutgoingTreeNodeAction;
		Icon _InsertingUpdatingOutDse;
		Icon _InsertingUpdatingOutgoingNodeAction;
		Icon _IntField;
		Icon _IP;
		Icon _IpSpecification_Allow;
		Icon _IpSpecification_Deny;
		Icon _KeyKindConstraint;
		Icon _KeyKindDetails;
		Icon _KeyKindEvaluator;
		Icon _KeyKindOutDse;
		Icon _KeyKindParentColumn;
		Icon _KeyKindsOfLinkKinds;
		Icon _KeyParentNodeColumn;
		Icon _KeyUpdatingIncomingEvent;
		Icon _KeyUpdatingInDse;
		Icon _LinkBetweenCoreAndMode;
		Icon _LinkBetweenLoginAndAccess;
		Icon _LinkBetweenModeAndCore;
		Icon _LinkBetweenModeAndCore_MonoParent;
		Icon _LinkGuiVertex;
		Icon _LinkInsertingOutDse;
		Icon _LinkKind;
		Icon _LinkKind_Constrained;
		Icon _LinkKind_Constrained_dis;
		Icon _LinkKind_dis;
		Icon _LinkKind_KeyKind;
		Icon _LinkKindConstraint;
		Icon _LinkKindKeyKinds;
		Icon _LinkModeCores;
		Icon _LinkOutDse;
		Icon _LinkUpdatingOutDse;
		Icon _LinkView;
		Icon _LinkWayVertex;
		Icon _Login;
		Icon _Login_Logged;
		Icon _Login_WithoutAccess;
		Icon _MailGroup;
		Icon _MailHeader;
		Icon _MailPerson;
		Icon _Mails;
		Icon _MandatoryOnlyKind;
		Icon _MandatoryOnlyKind_dis;
		Icon _MessageOutDse;
		Icon _Modal_OnlyKind_dis;
		Icon _ModalOnlyKind;
		Icon _ModeGenesis;
		Icon _ModePrefix;
		Icon _MonoParentKind;
		Icon _MonoParentKind_dis;
		Icon _OneShotInDse;
		Icon _OnlyGuiVertex;
		Icon _OnlyKind;
		Icon _OnlyKind_dis;
		Icon _OnlyKind_Mandatory;
		Icon _OnlyKind_Mandatory_Abstract;
		Icon _OnlyKind_Mandatory_Abstract_dis;
		Icon _OnlyKind_Mandatory_dis;
		Icon _OnlyKind_Modal;
		Icon _OnlyKind_Modal_Abstract;
		Icon _OnlyKind_Modal_Abstract_dis;
		Icon _OnlyKind_Modal_dis;
		Icon _OnlyKind_Optional;
		Icon _OnlyKind_Optional_Abstract;
		Icon _OnlyKind_Optionnal_Abstract_dis;
		Icon _OnlyKind_Optionnal_dis;
		Icon _OnlyOutDse;
		Icon _OnlyParentNodeColumn;
		Icon _OnlyUpdatingOutDse;
		Icon _OnlyView;
		Icon _OnlyWayVertex;
		Icon _OptionalOnlyKinButtonds;
		Icon _OptionalOnlyKind;
		Icon _OptionalOnlyKind1;
		Icon _OutDse;
		Icon _OutgoingAction;
		Icon _Printing;
		Icon _PrintingPageTable;
		Icon _PrintingPageTableColumn;
		Icon _PrintingPageText;
		Icon _Property;
		Icon _PropertyColumn;
		Icon _PropertyEvaluator;
		Icon _PropertyGroup;
		Icon _PropertyOutDse;
		Icon _PropertyUpdatingIncomingEvent;
		Icon _PropertyUpdatingInDse;
		Icon _RankedConfig;
		Icon _RankField;
		Icon _Role;
		Icon _RoleContributor;
		Icon _Service;
		Icon _SortColumn;
		Icon _Sorting;
		Icon _SortingFiltering;
		Icon _SqlProcedureNonQuery;
		Icon _SqlProcedureReader;
		Icon _SqlScriptNonQuery;
		Icon _SqlScriptReader;
		Icon _SqlService;
		Icon _State;
		Icon _StateColumn;
		Icon _StateEvaluator;
		Icon _StringField;
		Icon _Synthesis;
		Icon _SystemIncomingEvent;
		Icon _TextStyle;
		Icon _Theme;
		Icon _TreeGuiVertex;
		Icon _TreeKey;
		Icon _TreeKeyColumn;
		Icon _TreeKeyEvaluator;
		Icon _TreeKeyOutDse;
		Icon _TreeKind;
		Icon _TreeKind_AutoIncrementKey;
		Icon _TreeKind_AutoIncrementKey_Abstract;
		Icon _TreeKind_AutoIncrementKey_dis;
		Icon _TreeKind_dis;
		Icon _TreeKind_IntKey;
		Icon _TreeKind_IntKey_Abstract;
		Icon _TreeKind_IntKey_Abstract_dis;
		Icon _TreeKind_IntKey_dis;
		Icon _TreeKind_StringKey;
		Icon _TreeKind_StringKey_A_dis;
		Icon _TreeKind_StringKey_Abstract;
		Icon _TreeKind_StringKey_dis;
		Icon _TreeKindKeyDetails;
		Icon _TreeKindKeys;
		Icon _TreeOutDse;
		Icon _TreeParentColumn;
		Icon _TreeParentNodeColumn;
		Icon _TreeUpdatingOutDse;
		Icon _TreeView;
		Icon _TreeWayVertex;
		Icon _TriggerColumn;
		Icon _TriggerEvaluator;
		Icon _UnderlyingMarket3_32;
		Icon _UniqueChildMergedViewColumn;
		Icon _UpdatingIncomingEvent;
		Icon _UpdatingInDse;
		Icon _UpdatingOutgoingHeapNodeAction;
		Icon _UpdatingOutgoingLinkNodeAction;
		Icon _UpdatingOutgoingNodeAction;
		Icon _UpdatingOutgoingOnlyNodeAction;
		Icon _UpdatingOutgoingTreeNodeAction;
		Icon _UpdatingTreeOutDse;
		Icon _View;
		Icon _ViewConditionalNodeIcon;
		Icon _ViewConditionalNodeLabelStyle;
		Icon _WarningMessage;
		Icon _WayVertex;
		/// <summary>
		/// Unlike the fields above, these hold BoolSourceExpression values rather than icons. The
		/// lazy icon getters in this class neither read nor write them.
		/// </summary>
		BoolSourceExpression isRuleSetIconExpression;
		BoolSourceExpression isAccessingIconExpression;
		BoolSourceExpression isDualIconExpression;
		BoolSourceExpression isApplicationIconExpression;
		
		/// <summary>
		/// Every icon property has the same shape. It checks its backing field, looks the icon up
		/// by name only while the field is still null, and then returns the field. Adding an icon
		/// means adding a field, a property and a key string that all agree.
		/// </summary>
		public Icon ABC_C__ModePrefix
		{
			// Only a getter is declared, so callers cannot assign an icon through this property.
			// The cached value changes only when code inside the class writes the backing field.
			get
			{
				// A null field means the icon has not been looked up yet. If a lookup returns
				// null, that result is not kept, and every later read of this property repeats the
				// lookup until it yields an icon.
				if (_ABC_C__ModePrefix == null )
				{
					// The key string must match the icon's name in the loaded rule set exactly.
					// Renaming the property does not change the key, so the two must be edited
					// together. For example, property ABC_C__ModePrefix reads key
					// "ABC_C__ModePrefix".
					_ABC_C__ModePrefix = typedRuleSet.Icon("ABC_C__ModePrefix");
				}
				// After the first non-null lookup, this returns the same Icon reference on every
				// call and never asks the rule set again. Through this instance, a later change to
				// that icon in the rule set is not seen.
				return _ABC_C__ModePrefix;
			}
		}
		
		/// <summary>
		/// ABC_F1__HandMadeModeLinkKind and ABC_F2__ButtonGeneratedModeLinkKind differ only in
		/// field and key. For example, reading F1 twice and F2 once, with both keys found, calls
		/// typedRuleSet.Icon exactly twice: once per property, and not at all on F1's second read.
		/// </summary>
		public Icon ABC_F1__HandMadeModeLinkKind
		{
			get
			{
				// The test looks only at the field, not at typedRuleSet. If typedRuleSet is
				// pointed at another rule set after this field is filled, this property keeps
				// returning the icon from the earlier rule set.
				if (_ABC_F1__HandMadeModeLinkKind == null )
				{
					// The call completes before the assignment. If typedRuleSet.Icon throws, the
					// field stays null, the exception reaches the caller, and the next read tries
					// the lookup again.
					_ABC_F1__HandMadeModeLinkKind = typedRuleSet.Icon("ABC_F1__HandMadeModeLinkKind");
				}
				// When the lookup returned null, this hands null to the caller on that read, so
				// code that uses the icon must allow for null.
				return _ABC_F1__HandMadeModeLinkKind;
			}
		}
		
		public Icon ABC_F2__ButtonGeneratedModeLinkKind
		{
			get
			{
				// No lock guards the check and the assignment. Two threads that read this property
				// while the field is null can both call the lookup, and the field keeps whichever
				// assignment runs last, so the two callers may receive different references.
				if (_ABC_F2__ButtonGeneratedModeLinkKind == null )
				{
					_ABC_F2__ButtonGeneratedModeLinkKind = typedRuleSet.Icon("ABC_F2__ButtonGeneratedModeLinkKind");
				}
				// System.Drawing.Icon is IDisposable, and the same cached object goes to every
				// caller. A caller that disposes the returned icon disposes the one this field
				// still holds, so later reads return that disposed object.
				return _ABC_F2__ButtonGeneratedModeLinkKind;
			}
		}
		
		public Icon ABC_K__BusinessLogic
		{
			get
			{
				if (_ABC_K__BusinessLogic == null )
				{
					// The key is passed as a single literal, with the double underscore included.
					// The lookup receives exactly these characters, and nothing is built or
					// trimmed here.
					_ABC_K__BusinessLogic = typedRuleSet.Icon("ABC_K__BusinessLogic");
				}
				return _ABC_K__BusinessLogic;
			}
		}
		
		public Icon ABC_P__FilteringOfNodes
		{
			get
			{
				if (_ABC_P__FilteringOfNodes == null )
				{
					// Ten reads of this property cost one lookup when the rule set returns an icon
					// for this key. When it returns null, ten reads cost ten lookups and return
					// null ten times.
					_ABC_P__FilteringOfNodes = typedRuleSet.Icon("ABC_P__FilteringOfNodes");
				}
				return _ABC_P__FilteringOfNodes;
			}
		}
		
		public Icon ABC_R__Colors
		{
			get
			{
				if (_ABC_R__Colors == null )
				{
					// This key is separate from the _Color_ fields. Filling _ABC_R__Colors does
					// not fill any of them, and none of them fills this one.
					_ABC_R__Colors = typedRuleSet.Icon("ABC_R__Colors");
				}
				return _ABC_R__Colors;
			}
		}
		
		/// <summary>
		/// Access, Access_Denied, Access_Ip and Access_Logged are separate keys with separate
		/// cached fields. Reading one of them never loads the others.
		/// </summary>
		public Icon Access
		{
			get
			{
				if (_Access == null )
				{
					// The key here is the bare "Access". The suffixed names are separate string
					// literals in their own getters, so this call never passes any of them.
					_Access = typedRuleSet.Icon("Access");
				}
				return _Access;
			}
		}
		
		public Icon Access_Denied
		{
			get
			{
				if (_Access_Denied == null )
				{
					// "Access_Denied" is one literal, not "Access" plus a suffix. Changing the
					// Access key leaves this lookup unaffected.
					_Access_Denied = typedRuleSet.Icon("Access_Denied");
				}
				return _Access_Denied;
			}
		}
		
		public Icon Access_Ip
		{
			get
			{
				if (_Access_Ip == null )
				{
					_Access_Ip = typedRuleSet.Icon("Access_Ip");
				}
				return _Access_Ip;
			}
		}
		
		public Icon Access_Logged
		{
			get
			{
				if (_Access_Logged == null )
				{
					_Access_Logged = typedRuleSet.Icon("Access_Logged");
				}
				return _Access_Logged;
			}
		}
		
		public Icon AccessingData
		{
			get
			{
				if (_AccessingData == null )
				{
					_AccessingData = typedRuleSet.Icon("AccessingData");
				}
				return _AccessingData;
			}
		}
		
		public Icon AddOn
		{
			get
			{
				if (_AddOn == null )
				{
					_AddOn = typedRuleSet.Icon("AddOn");
				}
				return _AddOn;
			}
		}
		
		public Icon Administrator
		{
			get
			{
				if (_Administrator == null )
				{
					_Administrator = typedRuleSet.Icon("Administrator");
				}
				return _Administrator;
			}
		}
		
		/// <summary>
		/// The four alignment getters each cache their own icon. Reading Alignment, AlignmentLeft,
		/// AlignmentCenter and AlignmentRight once each, with all keys found, makes four lookups;
		/// reading all four again makes none.
		/// </summary>
		public Icon Alignment
		{
			get
			{
				if (_Alignment == null )
				{
					_Alignment = typedRuleSet.Icon("Alignment");
				}
				return _Alignment;
			}
		}
		
		public Icon AlignmentCenter
		{
			get
			{
				if (_AlignmentCenter == null )
				{
					_AlignmentCenter = typedRuleSet.Icon("AlignmentCenter");
				}
				return _AlignmentCenter;
			}
		}
		
		public Icon AlignmentLeft
		{
			get
			{
				if (_AlignmentLeft == null )
				{
					_AlignmentLeft = typedRuleSet.Icon("AlignmentLeft");
				}
				return _AlignmentLeft;
			}
		}
		
		public Icon AlignmentRight
		{
			get
			{
				if (_AlignmentRight == null )
				{
					_AlignmentRight = typedRuleSet.Icon("AlignmentRight");
				}
				return _AlignmentRight;
			}
		}
		
		public Icon AppliArchitect
		{
			get
			{
				if (_AppliArchitect == null )
				{
					_AppliArchitect = typedRuleSet.Icon("AppliArchitect");
				}
				return _AppliArchitect;
			}
		}
		
		public Icon ApplicationData
		{
			get
			{
				if (_ApplicationData == null )
				{
					_ApplicationData = typedRuleSet.Icon("ApplicationData");
				}
				return _ApplicationData;
			}
		}
		
		public Icon ApplyingOfInheritance
		{
			get
			{
				if (_ApplyingOfInheritance == null )
				{
					// As with every getter in this class, the first successful read writes
					// _ApplyingOfInheritance. A plain property read therefore changes the
					// instance's state once.
					_ApplyingOfInheritance = typedRuleSet.Icon("ApplyingOfInheritance");
				}
				return _ApplyingOfInheritance;
			}
		}
		
		/// <summary>
		/// The Backward*Edge icons are also fetched one key at a time. The first read of each
		/// property costs one lookup, and later reads return its own cached field.
		/// </summary>
		public Icon BackwardHeapEdge
		{
			get
			{
				if (_BackwardHeapEdge == null )
				{
					// typedRuleSet is dereferenced only inside the null branch. A field that is
					// already filled keeps returning its icon even if typedRuleSet is later set to
					// null; only fields still null throw on their next read.
					_BackwardHeapEdge = typedRuleSet.Icon("BackwardHeapEdge");
				}
				return _BackwardHeapEdge;
			}
		}
		
		public Icon BackwardLinkEdge
		{
			get
			{
				if (_BackwardLinkEdge == null )
				{
					_BackwardLinkEdge = typedRuleSet.Icon("BackwardLinkEdge");
				}
				return _BackwardLinkEdge;
			}
		}
		
		public Icon BackwardOnlyEdge
		{
			get
			{
				if (_BackwardOnlyEdge == null )
				{
					_BackwardOnlyEdge = typedRuleSet.Icon("BackwardOnlyEdge");
				}
				return _BackwardOnlyEdge;
			}
		}
		
		public Icon BackwardStateEdge
		{
			get
			{
				if (_BackwardStateEdge == null )
				{
					_BackwardStateEdge = typedRuleSet.Icon("BackwardStateEdge");
				}
				// The value returned is the stored field rather than the call result, so this read
				// and every later read return the same reference once an icon has been found.
				return _BackwardStateEdge;
			}
		}
		
		public Icon BackwardTreeEdge
		{
			get
			{
				if (_BackwardTreeEdge == null )
				{
					// Each getter touches only its own field and the shared typedRuleSet, so
					// reading BackwardTreeEdge has no effect on the other Backward*Edge
					// properties.
					_BackwardTreeEdge = typedRuleSet.Icon("BackwardTreeEdge");
				}
				return _BackwardTreeEdge;
			}
		}
		
	}
}
