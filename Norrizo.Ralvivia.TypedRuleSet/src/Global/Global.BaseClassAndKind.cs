/*
 * Gives each rule set one place to reach the model's node kinds, parsed expressions over Kind
 * nodes, and typed events for Kind nodes. A kind accessor calls a wrapper factory on the rule set
 * with parent "Root()" and the kind's name, then keeps the result. An expression accessor parses a
 * "sourceKind." text once with the rule set's parser and keeps it. Events hook a convertor onto
 * node-set members under typedRuleSet.Structure, and the convertor builds a typed Kind with
 * _InterfaceManager.KindNew at each firing. All of it shares the rule set stored by the
 * constructor. Warning 0612 is silenced for the whole file.
 */
using System;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
#pragma warning disable 0612
#region Typed rule set global
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	#region Base Class
	/// <summary>
	/// Common base for the typed global access classes. It has no members.
	/// </summary>
	public abstract class __TypedRuleSetGlobal
	{}
	#endregion Base Class
	#region Structure
	#region Typed model structure

	#region Kind structure
	#region Specific kinds

	///<summary><img src="Kind.png"/> Gives global access to the node kinds, <see cref="Kind"/> expressions and <see cref="Kind"/> events</summary>
	public class KindGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Every kind, expression and event below is resolved through this rule set. It must stay
		/// the same for the object's lifetime, or cached values would mix rule sets.
		/// </summary>
		TypedRuleSet typedRuleSet;
		/// <summary>
		/// No null check is made. A null rule set only fails on the first access to a kind,
		/// expression or event.
		/// </summary>
		public KindGlobal(TypedRuleSet typedRuleSet)
		{
			// Only the reference is stored. Every cache field starts null, so building a
			// KindGlobal runs no lookup, parse or subscription; all of that waits for the first
			// use of a member.
			this.typedRuleSet = typedRuleSet;
		}

		#region Typed global accessors

//UserCodeInsertion-BeginningGlobalAccessorsInsertion-support to add user operation in this area if necessary


//UserCodeInsertion-EndGlobalAccessorsInsertion-support to add user operation in this area if necessary

		#endregion Typed global accessors

		#region Specific node kinds

		private BaseStringTreeKind _Root;

		/// <summary>
		/// Each kind accessor resolves its kind by name under "Root()" on first read and keeps it.
		/// Later reads return the stored instance and do not look it up again. If the lookup
		/// returns null, nothing is cached and every read repeats the lookup.
		/// </summary>
		public BaseStringTreeKind Root
		{
			get
			{
				// Worked count: if the factory returns a kind, ten reads of Root make one factory
				// call and nine reads of the field. If it returns null, all ten reads call the
				// factory.
				if (_Root == null)
				{
					// The first argument is the parent path, the same for all kinds here. The
					// second must match the kind name in the model exactly, or the lookup will not
					// find it.
					_Root = typedRuleSet.BaseStringTreeKind("Root()", "Root");
				}
				// Nothing checks the value on the way out, so a caller can receive null here when
				// the kind is not found.
				return _Root;
			}
		}

		/// <summary>
		/// Nothing in this class clears or overwrites a backing field once it holds a kind. A later
		/// change to the model is therefore not picked up by an accessor that has already been
		/// read.
		/// </summary>
		private BaseStringTreeKind _Editor;

		/// <summary>
		/// The property name, the backing field and the string "Editor" are independent. Renaming
		/// the property leaves the lookup alone, while changing the string changes which kind is
		/// fetched.
		/// </summary>
		public BaseStringTreeKind Editor
		{
			get
			{
				if (_Editor == null)
				{
					_Editor = typedRuleSet.BaseStringTreeKind("Root()", "Editor");
				}
				return _Editor;
			}
		}

		private BaseStringTreeKind _IpFiltering;

		/// <summary>
		/// IpFiltering is a string-tree kind, unlike Ip, which is a rank-tree kind, and IpAddress,
		/// IpRange and IpSubnet, which are mode-tree kinds further down. Each name is its own
		/// lookup with its own cache.
		/// </summary>
		public BaseStringTreeKind IpFiltering
		{
			get
			{
				if (_IpFiltering == null)
				{
					_IpFiltering = typedRuleSet.BaseStringTreeKind("Root()", "IpFiltering");
				}
				return _IpFiltering;
			}
		}

		private BaseStringTreeKind _Access;

		public BaseStringTreeKind Access
		{
			get
			{
				if (_Access == null)
				{
					_Access = typedRuleSet.BaseStringTreeKind("Root()", "Access");
				}
				return _Access;
			}
		}

		private BaseStringTreeKind _TextAlignment;

		public BaseStringTreeKind TextAlignment
		{
			get
			{
				if (_TextAlignment == null)
				{
					_TextAlignment = typedRuleSet.BaseStringTreeKind("Root()", "TextAlignment");
				}
				return _TextAlignment;
			}
		}

		private BaseStringTreeKind _FontStyle;

		public BaseStringTreeKind FontStyle
		{
			get
			{
				if (_FontStyle == null)
				{
					_FontStyle = typedRuleSet.BaseStringTreeKind("Root()", "FontStyle");
				}
				return _FontStyle;
			}
		}

		private BaseStringTreeKind _FontFamily;

		/// <summary>
		/// FontFamilyGlobal does not use this accessor. It reaches the kind through
		/// typedRuleSet.Structure.FontFamily and casts it to the node-set Kind.
		/// </summary>
		public BaseStringTreeKind FontFamily
		{
			get
			{
				if (_FontFamily == null)
				{
					// Fetched with the string-tree factory, which fits the TreeNode cast that
					// FontFamilyGlobal applies to this kind's nodes.
					_FontFamily = typedRuleSet.BaseStringTreeKind("Root()", "FontFamily");
				}
				return _FontFamily;
			}
		}

		private BaseStringTreeKind _Color;

		public BaseStringTreeKind Color
		{
			get
			{
				if (_Color == null)
				{
					_Color = typedRuleSet.BaseStringTreeKind("Root()", "Color");
				}
				return _Color;
			}
		}

		private BaseStringTreeKind _ImageLayout;

		public BaseStringTreeKind ImageLayout
		{
			get
			{
				if (_ImageLayout == null)
				{
					_ImageLayout = typedRuleSet.BaseStringTreeKind("Root()", "ImageLayout");
				}
				return _ImageLayout;
			}
		}

		private BaseStringTreeKind _IconSize;

		public BaseStringTreeKind IconSize
		{
			get
			{
				if (_IconSize == null)
				{
					_IconSize = typedRuleSet.BaseStringTreeKind("Root()", "IconSize");
				}
				return _IconSize;
			}
		}

		private BaseStringTreeKind _Icon;

		/// <summary>
		/// Icon is a string-tree kind. IconField and IconFieldEditor are mode-tree kinds,
		/// IconFiltering is a base link kind, and IconFilter below is another string-tree kind.
		/// Each name caches on its own.
		/// </summary>
		public BaseStringTreeKind Icon
		{
			get
			{
				if (_Icon == null)
				{
					_Icon = typedRuleSet.BaseStringTreeKind("Root()", "Icon");
				}
				return _Icon;
			}
		}

		private BaseStringTreeKind _Theme;

		public BaseStringTreeKind Theme
		{
			get
			{
				if (_Theme == null)
				{
					_Theme = typedRuleSet.BaseStringTreeKind("Root()", "Theme");
				}
				return _Theme;
			}
		}

		private BaseStringTreeKind _Administrator;

		/// <summary>
		/// Administrator, AppliArchitect and DataSupervisor are looked up one by one. Nothing here
		/// groups them, and each has its own null-checked field.
		/// </summary>
		public BaseStringTreeKind Administrator
		{
			get
			{
				if (_Administrator == null)
				{
					_Administrator = typedRuleSet.BaseStringTreeKind("Root()", "Administrator");
				}
				return _Administrator;
			}
		}

		private BaseStringTreeKind _AppliArchitect;

		public BaseStringTreeKind AppliArchitect
		{
			get
			{
				if (_AppliArchitect == null)
				{
					_AppliArchitect = typedRuleSet.BaseStringTreeKind("Root()", "AppliArchitect");
				}
				return _AppliArchitect;
			}
		}

		private BaseStringTreeKind _DataSupervisor;

		public BaseStringTreeKind DataSupervisor
		{
			get
			{
				if (_DataSupervisor == null)
				{
					_DataSupervisor = typedRuleSet.BaseStringTreeKind("Root()", "DataSupervisor");
				}
				return _DataSupervisor;
			}
		}

		private BaseStringTreeKind _TextStyle;

		/// <summary>
		/// TextStyle is looked up apart from LabelColumnTextStyle and ContentColumnTextStyle, which
		/// are rank-tree kinds. None of them reads another's field.
		/// </summary>
		public BaseStringTreeKind TextStyle
		{
			get
			{
				if (_TextStyle == null)
				{
					_TextStyle = typedRuleSet.BaseStringTreeKind("Root()", "TextStyle");
				}
				return _TextStyle;
			}
		}

		private BaseStringTreeKind _IconFilter;

		public BaseStringTreeKind IconFilter
		{
			get
			{
				if (_IconFilter == null)
				{
					_IconFilter = typedRuleSet.BaseStringTreeKind("Root()", "IconFilter");
				}
				return _IconFilter;
			}
		}

		private BaseStringTreeKind _LazyLoading;

		public BaseStringTreeKind LazyLoading
		{
			get
			{
				if (_LazyLoading == null)
				{
					_LazyLoading = typedRuleSet.BaseStringTreeKind("Root()", "LazyLoading");
				}
				return _LazyLoading;
			}
		}

		private BaseStringTreeKind _StorageMode;

		/// <summary>
		/// This kind accessor is separate from the Kind__StorageMode property events further down,
		/// which go through typedRuleSet.Structure and do not read this field.
		/// </summary>
		public BaseStringTreeKind StorageMode
		{
			get
			{
				if (_StorageMode == null)
				{
					_StorageMode = typedRuleSet.BaseStringTreeKind("Root()", "StorageMode");
				}
				return _StorageMode;
			}
		}

		private BaseStringTreeKind _MigrationBehaviour;

		public BaseStringTreeKind MigrationBehaviour
		{
			get
			{
				if (_MigrationBehaviour == null)
				{
					_MigrationBehaviour = typedRuleSet.BaseStringTreeKind("Root()", "MigrationBehaviour");
				}
				return _MigrationBehaviour;
			}
		}

		private BaseStringTreeKind _DateTimeTreeKindAccuracy;

		public BaseStringTreeKind DateTimeTreeKindAccuracy
		{
			get
			{
				if (_DateTimeTreeKindAccuracy == null)
				{
					_DateTimeTreeKindAccuracy = typedRuleSet.BaseStringTreeKind("Root()", "DateTimeTreeKindAccuracy");
				}
				return _DateTimeTreeKindAccuracy;
			}
		}

		private BaseStringTreeKind _Kind;

		/// <summary>
		/// This property is named Kind, like the type in the EventDelegate signature below. A C#
		/// type position looks only at types, so the delegates still mean the typed Kind. The
		/// events do not use this property either; they go through typedRuleSet.Structure.Kind.
		/// </summary>
		public BaseStringTreeKind Kind
		{
			get
			{
				if (_Kind == null)
				{
					// The expression accessors also pass the name "Kind" to
					// WritableNodeSet.FindKind. That is a separate lookup on the writable node
					// set, and this cached wrapper is not handed to it.
					_Kind = typedRuleSet.BaseStringTreeKind("Root()", "Kind");
				}
				return _Kind;
			}
		}

		private BaseStringTreeKind _InheritanceLayer;

		public BaseStringTreeKind InheritanceLayer
		{
			get
			{
				if (_InheritanceLayer == null)
				{
					_InheritanceLayer = typedRuleSet.BaseStringTreeKind("Root()", "InheritanceLayer");
				}
				return _InheritanceLayer;
			}
		}

		/// <summary>
		/// This is not the DsetaClassFiltering kind further down, which uses the BaseLinkKind
		/// factory. DsetaClassFilteringGlobal subscribes through Structure.DsetaClassFiltering, the
		/// link kind, not through this one.
		/// </summary>
		private BaseStringTreeKind _DsetaClassFilter;

		public BaseStringTreeKind DsetaClassFilter
		{
			get
			{
				if (_DsetaClassFilter == null)
				{
					_DsetaClassFilter = typedRuleSet.BaseStringTreeKind("Root()", "DsetaClassFilter");
				}
				return _DsetaClassFilter;
			}
		}

		private BaseStringTreeKind _KeyKind;

		/// <summary>
		/// KeyKind has the related link kinds KeyKindConstraint and KeyKindEvaluator, both fetched
		/// with BaseLinkKind. Reading this accessor resolves neither of them.
		/// </summary>
		public BaseStringTreeKind KeyKind
		{
			get
			{
				if (_KeyKind == null)
				{
					_KeyKind = typedRuleSet.BaseStringTreeKind("Root()", "KeyKind");
				}
				return _KeyKind;
			}
		}

		private BaseStringTreeKind _DataType;

		public BaseStringTreeKind DataType
		{
			get
			{
				if (_DataType == null)
				{
					_DataType = typedRuleSet.BaseStringTreeKind("Root()", "DataType");
				}
				return _DataType;
			}
		}

		private BaseStringTreeKind _Property;

		/// <summary>
		/// GetAllPropertiesExpression names the Property kind with FindKind("Property") on the
		/// writable node set and does not read this cache.
		/// </summary>
		public BaseStringTreeKind Property
		{
			get
			{
				if (_Property == null)
				{
					_Property = typedRuleSet.BaseStringTreeKind("Root()", "Property");
				}
				return _Property;
			}
		}

		private BaseStringTreeKind _PlugIn;

		/// <summary>
		/// PlugInRoleKind, further down, is a separate link kind. This accessor returns only the
		/// string-tree PlugIn kind.
		/// </summary>
		public BaseStringTreeKind PlugIn
		{
			get
			{
				if (_PlugIn == null)
				{
					_PlugIn = typedRuleSet.BaseStringTreeKind("Root()", "PlugIn");
				}
				return _PlugIn;
			}
		}

		private BaseStringTreeKind _Vertex;

		public BaseStringTreeKind Vertex
		{
			get
			{
				if (_Vertex == null)
				{
					_Vertex = typedRuleSet.BaseStringTreeKind("Root()", "Vertex");
				}
				return _Vertex;
			}
		}

		private BaseStringTreeKind _ComboBoxBehavior;

		public BaseStringTreeKind ComboBoxBehavior
		{
			get
			{
				if (_ComboBoxBehavior == null)
				{
					_ComboBoxBehavior = typedRuleSet.BaseStringTreeKind("Root()", "ComboBoxBehavior");
				}
				return _ComboBoxBehavior;
			}
		}

		private BaseStringTreeKind _NodeFiltering;

		public BaseStringTreeKind NodeFiltering
		{
			get
			{
				if (_NodeFiltering == null)
				{
					_NodeFiltering = typedRuleSet.BaseStringTreeKind("Root()", "NodeFiltering");
				}
				return _NodeFiltering;
			}
		}

		private BaseStringTreeKind _NodeSorting;

		public BaseStringTreeKind NodeSorting
		{
			get
			{
				if (_NodeSorting == null)
				{
					_NodeSorting = typedRuleSet.BaseStringTreeKind("Root()", "NodeSorting");
				}
				return _NodeSorting;
			}
		}

		private BaseStringTreeKind _SystemIncomingEvent;

		/// <summary>
		/// SystemIncomingEvent and TimeBasedIncomingEvent use the string-tree factory.
		/// CalendarIncomingEvent, CyclicalIncomingEvent and the other timed events use
		/// ModeTreeKind, and IncomingEvent uses BaseHeapKind.
		/// </summary>
		public BaseStringTreeKind SystemIncomingEvent
		{
			get
			{
				if (_SystemIncomingEvent == null)
				{
					_SystemIncomingEvent = typedRuleSet.BaseStringTreeKind("Root()", "SystemIncomingEvent");
				}
				return _SystemIncomingEvent;
			}
		}

		private BaseStringTreeKind _TimeBasedIncomingEvent;

		public BaseStringTreeKind TimeBasedIncomingEvent
		{
			get
			{
				if (_TimeBasedIncomingEvent == null)
				{
					_TimeBasedIncomingEvent = typedRuleSet.BaseStringTreeKind("Root()", "TimeBasedIncomingEvent");
				}
				return _TimeBasedIncomingEvent;
			}
		}

		private BaseStringTreeKind _DataProcessingLocation;

		public BaseStringTreeKind DataProcessingLocation
		{
			get
			{
				if (_DataProcessingLocation == null)
				{
					_DataProcessingLocation = typedRuleSet.BaseStringTreeKind("Root()", "DataProcessingLocation");
				}
				return _DataProcessingLocation;
			}
		}

		private BaseStringTreeKind _ExternalServiceBase;

		public BaseStringTreeKind ExternalServiceBase
		{
			get
			{
				if (_ExternalServiceBase == null)
				{
					_ExternalServiceBase = typedRuleSet.BaseStringTreeKind("Root()", "ExternalServiceBase");
				}
				return _ExternalServiceBase;
			}
		}

		private BaseStringTreeKind _Function;

		public BaseStringTreeKind Function
		{
			get
			{
				if (_Function == null)
				{
					_Function = typedRuleSet.BaseStringTreeKind("Root()", "Function");
				}
				return _Function;
			}
		}

		private BaseStringTreeKind _SqlArgument;

		/// <summary>
		/// SqlArgumentInfo is a base link kind looked up on its own. This accessor returns only the
		/// string-tree SqlArgument.
		/// </summary>
		public BaseStringTreeKind SqlArgument
		{
			get
			{
				if (_SqlArgument == null)
				{
					_SqlArgument = typedRuleSet.BaseStringTreeKind("Root()", "SqlArgument");
				}
				return _SqlArgument;
			}
		}

		private BaseStringTreeKind _Printing;

		/// <summary>
		/// Last accessor of the string-tree group. A new kind added here needs a factory whose
		/// return type fits the field's type, or the assignment will not compile.
		/// </summary>
		public BaseStringTreeKind Printing
		{
			get
			{
				if (_Printing == null)
				{
					_Printing = typedRuleSet.BaseStringTreeKind("Root()", "Printing");
				}
				return _Printing;
			}
		}

		/// <summary>
		/// From here the accessors use BaseRankTreeKind. The property type must match the factory
		/// method, or the typed wrapper will not fit the kind.
		/// </summary>
		private BaseRankTreeKind _Ip;

		/// <summary>
		/// Ip is a different kind from IpFiltering, IpAddress, IpRange and IpSubnet. Each name is a
		/// separate lookup, and Ip is the only one that goes through the rank-tree factory.
		/// </summary>
		public BaseRankTreeKind Ip
		{
			get
			{
				if (_Ip == null)
				{
					// The parent path is the same as for every other accessor. Only the factory
					// and the name differ from the string-tree getters above.
					_Ip = typedRuleSet.BaseRankTreeKind("Root()", "Ip");
				}
				return _Ip;
			}
		}

		private BaseRankTreeKind _ConfigPriority;

		public BaseRankTreeKind ConfigPriority
		{
			get
			{
				if (_ConfigPriority == null)
				{
					_ConfigPriority = typedRuleSet.BaseRankTreeKind("Root()", "ConfigPriority");
				}
				return _ConfigPriority;
			}
		}

		private BaseRankTreeKind _ServerAddOn;

		/// <summary>
		/// ServerAddOn and ClientAddOn are rank-tree kinds. ClientAddOnRoleKind and AddOnManager
		/// come from the link and mandatory-only factories, and these two accessors do not reach
		/// them.
		/// </summary>
		public BaseRankTreeKind ServerAddOn
		{
			get
			{
				if (_ServerAddOn == null)
				{
					_ServerAddOn = typedRuleSet.BaseRankTreeKind("Root()", "ServerAddOn");
				}
				return _ServerAddOn;
			}
		}

		private BaseRankTreeKind _ClientAddOn;

		public BaseRankTreeKind ClientAddOn
		{
			get
			{
				if (_ClientAddOn == null)
				{
					_ClientAddOn = typedRuleSet.BaseRankTreeKind("Root()", "ClientAddOn");
				}
				return _ClientAddOn;
			}
		}

		private BaseRankTreeKind _ConditionalNodeIcon;

		/// <summary>
		/// ConditionalNodeIcon and ViewConditionalNodeIcon are separate kinds, and so are the two
		/// label-style kinds. Each is fetched under its full name, and none fills another's field.
		/// </summary>
		public BaseRankTreeKind ConditionalNodeIcon
		{
			get
			{
				if (_ConditionalNodeIcon == null)
				{
					_ConditionalNodeIcon = typedRuleSet.BaseRankTreeKind("Root()", "ConditionalNodeIcon");
				}
				return _ConditionalNodeIcon;
			}
		}

		private BaseRankTreeKind _ConditionalNodeLabelStyle;

		public BaseRankTreeKind ConditionalNodeLabelStyle
		{
			get
			{
				if (_ConditionalNodeLabelStyle == null)
				{
					_ConditionalNodeLabelStyle = typedRuleSet.BaseRankTreeKind("Root()", "ConditionalNodeLabelStyle");
				}
				return _ConditionalNodeLabelStyle;
			}
		}

		private BaseRankTreeKind _ViewConditionalNodeIcon;

		public BaseRankTreeKind ViewConditionalNodeIcon
		{
			get
			{
				if (_ViewConditionalNodeIcon == null)
				{
					_ViewConditionalNodeIcon = typedRuleSet.BaseRankTreeKind("Root()", "ViewConditionalNodeIcon");
				}
				return _ViewConditionalNodeIcon;
			}
		}

		private BaseRankTreeKind _ViewConditionalNodeLabelStyle;

		public BaseRankTreeKind ViewConditionalNodeLabelStyle
		{
			get
			{
				if (_ViewConditionalNodeLabelStyle == null)
				{
					_ViewConditionalNodeLabelStyle = typedRuleSet.BaseRankTreeKind("Root()", "ViewConditionalNodeLabelStyle");
				}
				return _ViewConditionalNodeLabelStyle;
			}
		}

		private BaseRankTreeKind _ConfiguredColumn;

		public BaseRankTreeKind ConfiguredColumn
		{
			get
			{
				if (_ConfiguredColumn == null)
				{
					_ConfiguredColumn = typedRuleSet.BaseRankTreeKind("Root()", "ConfiguredColumn");
				}
				return _ConfiguredColumn;
			}
		}

		private BaseRankTreeKind _SortingColumn;

		public BaseRankTreeKind SortingColumn
		{
			get
			{
				if (_SortingColumn == null)
				{
					_SortingColumn = typedRuleSet.BaseRankTreeKind("Root()", "SortingColumn");
				}
				return _SortingColumn;
			}
		}

		private BaseRankTreeKind _LabelColumnTextStyle;

		public BaseRankTreeKind LabelColumnTextStyle
		{
			get
			{
				if (_LabelColumnTextStyle == null)
				{
					_LabelColumnTextStyle = typedRuleSet.BaseRankTreeKind("Root()", "LabelColumnTextStyle");
				}
				return _LabelColumnTextStyle;
			}
		}

		private BaseRankTreeKind _ContentColumnTextStyle;

		public BaseRankTreeKind ContentColumnTextStyle
		{
			get
			{
				if (_ContentColumnTextStyle == null)
				{
					_ContentColumnTextStyle = typedRuleSet.BaseRankTreeKind("Root()", "ContentColumnTextStyle");
				}
				return _ContentColumnTextStyle;
			}
		}

		private BaseRankTreeKind _OutgoingAction;

		/// <summary>
		/// OutgoingAction is a rank-tree kind. OutgoingNodeAction and its Inserting, Updating and
		/// Deleting forms further down are mode-tree kinds with names of their own.
		/// </summary>
		public BaseRankTreeKind OutgoingAction
		{
			get
			{
				if (_OutgoingAction == null)
				{
					_OutgoingAction = typedRuleSet.BaseRankTreeKind("Root()", "OutgoingAction");
				}
				return _OutgoingAction;
			}
		}

		/// <summary>
		/// Kinds from here to RootPrivate are typed as ModeTreeKind and created through the
		/// matching factory.
		/// </summary>
		private ModeTreeKind _AttributeEditor;

		/// <summary>
		/// Each editor kind from AttributeEditor to ImageFieldEditor has a matching kind without
		/// the Editor suffix further down, such as Attribute and StringField. Each pair is two
		/// lookups and two caches.
		/// </summary>
		public ModeTreeKind AttributeEditor
		{
			get
			{
				if (_AttributeEditor == null)
				{
					_AttributeEditor = typedRuleSet.ModeTreeKind("Root()", "AttributeEditor");
				}
				return _AttributeEditor;
			}
		}

		private ModeTreeKind _TriggerEditor;

		public ModeTreeKind TriggerEditor
		{
			get
			{
				if (_TriggerEditor == null)
				{
					_TriggerEditor = typedRuleSet.ModeTreeKind("Root()", "TriggerEditor");
				}
				return _TriggerEditor;
			}
		}

		private ModeTreeKind _StateEditor;

		public ModeTreeKind StateEditor
		{
			get
			{
				if (_StateEditor == null)
				{
					_StateEditor = typedRuleSet.ModeTreeKind("Root()", "StateEditor");
				}
				return _StateEditor;
			}
		}

		private ModeTreeKind _FieldEditor;

		public ModeTreeKind FieldEditor
		{
			get
			{
				if (_FieldEditor == null)
				{
					_FieldEditor = typedRuleSet.ModeTreeKind("Root()", "FieldEditor");
				}
				return _FieldEditor;
			}
		}

		private ModeTreeKind _StringFieldEditor;

		public ModeTreeKind StringFieldEditor
		{
			get
			{
				if (_StringFieldEditor == null)
				{
					_StringFieldEditor = typedRuleSet.ModeTreeKind("Root()", "StringFieldEditor");
				}
				return _StringFieldEditor;
			}
		}

		private ModeTreeKind _BoolFieldEditor;

		public ModeTreeKind BoolFieldEditor
		{
			get
			{
				if (_BoolFieldEditor == null)
				{
					_BoolFieldEditor = typedRuleSet.ModeTreeKind("Root()", "BoolFieldEditor");
				}
				return _BoolFieldEditor;
			}
		}

		private ModeTreeKind _IntFieldEditor;

		public ModeTreeKind IntFieldEditor
		{
			get
			{
				if (_IntFieldEditor == null)
				{
					_IntFieldEditor = typedRuleSet.ModeTreeKind("Root()", "IntFieldEditor");
				}
				return _IntFieldEditor;
			}
		}

		private ModeTreeKind _DoubleFieldEditor;

		public ModeTreeKind DoubleFieldEditor
		{
			get
			{
				if (_DoubleFieldEditor == null)
				{
					_DoubleFieldEditor = typedRuleSet.ModeTreeKind("Root()", "DoubleFieldEditor");
				}
				return _DoubleFieldEditor;
			}
		}

		private ModeTreeKind _DecimalFieldEditor;

		public ModeTreeKind DecimalFieldEditor
		{
			get
			{
				if (_DecimalFieldEditor == null)
				{
					_DecimalFieldEditor = typedRuleSet.ModeTreeKind("Root()", "DecimalFieldEditor");
				}
				return _DecimalFieldEditor;
			}
		}

		private ModeTreeKind _DateTimeFieldEditor;

		public ModeTreeKind DateTimeFieldEditor
		{
			get
			{
				if (_DateTimeFieldEditor == null)
				{
					_DateTimeFieldEditor = typedRuleSet.ModeTreeKind("Root()", "DateTimeFieldEditor");
				}
				return _DateTimeFieldEditor;
			}
		}

		private ModeTreeKind _RankFieldEditor;

		public ModeTreeKind RankFieldEditor
		{
			get
			{
				if (_RankFieldEditor == null)
				{
					_RankFieldEditor = typedRuleSet.ModeTreeKind("Root()", "RankFieldEditor");
				}
				return _RankFieldEditor;
			}
		}

		private ModeTreeKind _IconFieldEditor;

		public ModeTreeKind IconFieldEditor
		{
			get
			{
				if (_IconFieldEditor == null)
				{
					_IconFieldEditor = typedRuleSet.ModeTreeKind("Root()", "IconFieldEditor");
				}
				return _IconFieldEditor;
			}
		}

		private ModeTreeKind _ImageFieldEditor;

		public ModeTreeKind ImageFieldEditor
		{
			get
			{
				if (_ImageFieldEditor == null)
				{
					_ImageFieldEditor = typedRuleSet.ModeTreeKind("Root()", "ImageFieldEditor");
				}
				return _ImageFieldEditor;
			}
		}

		private ModeTreeKind _IpAddress;

		public ModeTreeKind IpAddress
		{
			get
			{
				if (_IpAddress == null)
				{
					_IpAddress = typedRuleSet.ModeTreeKind("Root()", "IpAddress");
				}
				return _IpAddress;
			}
		}

		private ModeTreeKind _IpRange;

		public ModeTreeKind IpRange
		{
			get
			{
				if (_IpRange == null)
				{
					_IpRange = typedRuleSet.ModeTreeKind("Root()", "IpRange");
				}
				return _IpRange;
			}
		}

		private ModeTreeKind _IpSubnet;

		public ModeTreeKind IpSubnet
		{
			get
			{
				if (_IpSubnet == null)
				{
					_IpSubnet = typedRuleSet.ModeTreeKind("Root()", "IpSubnet");
				}
				return _IpSubnet;
			}
		}

		private ModeTreeKind _MonoParentKind;

		/// <summary>
		/// MonoParentKind, LinkKind, HeapKind, TreeKind and OnlyKind are model kinds whose names
		/// echo the wrapper families. All of them are still fetched with the ModeTreeKind factory
		/// and typed as ModeTreeKind.
		/// </summary>
		public ModeTreeKind MonoParentKind
		{
			get
			{
				if (_MonoParentKind == null)
				{
					_MonoParentKind = typedRuleSet.ModeTreeKind("Root()", "MonoParentKind");
				}
				return _MonoParentKind;
			}
		}

		private ModeTreeKind _LinkKind;

		/// <summary>
		/// Reading LinkKind returns the mode-tree wrapper for the kind named "LinkKind", not a
		/// BaseLinkKind or ModeLinkKind wrapper. In this class those two factories are used only
		/// for the link kinds lower down.
		/// </summary>
		public ModeTreeKind LinkKind
		{
			get
			{
				if (_LinkKind == null)
				{
					_LinkKind = typedRuleSet.ModeTreeKind("Root()", "LinkKind");
				}
				return _LinkKind;
			}
		}

		private ModeTreeKind _HeapKind;

		/// <summary>
		/// GetHeapChildhoodExpression also names "HeapKind", but through WritableNodeSet.FindKind.
		/// That call neither reads nor fills this cache.
		/// </summary>
		public ModeTreeKind HeapKind
		{
			get
			{
				if (_HeapKind == null)
				{
					_HeapKind = typedRuleSet.ModeTreeKind("Root()", "HeapKind");
				}
				return _HeapKind;
			}
		}

		private ModeTreeKind _TreeKind;

		public ModeTreeKind TreeKind
		{
			get
			{
				if (_TreeKind == null)
				{
					_TreeKind = typedRuleSet.ModeTreeKind("Root()", "TreeKind");
				}
				return _TreeKind;
			}
		}

		private ModeTreeKind _OnlyKind;

		/// <summary>
		/// GetOnlyChildhoodExpression types its results with FindKind("OnlyKind"). This accessor
		/// and that lookup run independently.
		/// </summary>
		public ModeTreeKind OnlyKind
		{
			get
			{
				if (_OnlyKind == null)
				{
					_OnlyKind = typedRuleSet.ModeTreeKind("Root()", "OnlyKind");
				}
				return _OnlyKind;
			}
		}

		private ModeTreeKind _StringTreeKind;

		/// <summary>
		/// StringTreeKind, IntTreeKind, RankTreeKind, AutoIncrementTreeKind, DecimalTreeKind and
		/// DateTimeTreeKind each have a Base counterpart lower down, such as BaseStringTreeKind.
		/// The members of each pair are separate kinds with separate caches.
		/// </summary>
		public ModeTreeKind StringTreeKind
		{
			get
			{
				if (_StringTreeKind == null)
				{
					_StringTreeKind = typedRuleSet.ModeTreeKind("Root()", "StringTreeKind");
				}
				return _StringTreeKind;
			}
		}

		private ModeTreeKind _IntTreeKind;

		public ModeTreeKind IntTreeKind
		{
			get
			{
				if (_IntTreeKind == null)
				{
					_IntTreeKind = typedRuleSet.ModeTreeKind("Root()", "IntTreeKind");
				}
				return _IntTreeKind;
			}
		}

		private ModeTreeKind _RankTreeKind;

		public ModeTreeKind RankTreeKind
		{
			get
			{
				if (_RankTreeKind == null)
				{
					_RankTreeKind = typedRuleSet.ModeTreeKind("Root()", "RankTreeKind");
				}
				return _RankTreeKind;
			}
		}

		private ModeTreeKind _AutoIncrementTreeKind;

		public ModeTreeKind AutoIncrementTreeKind
		{
			get
			{
				if (_AutoIncrementTreeKind == null)
				{
					_AutoIncrementTreeKind = typedRuleSet.ModeTreeKind("Root()", "AutoIncrementTreeKind");
				}
				return _AutoIncrementTreeKind;
			}
		}

		private ModeTreeKind _DecimalTreeKind;

		public ModeTreeKind DecimalTreeKind
		{
			get
			{
				if (_DecimalTreeKind == null)
				{
					_DecimalTreeKind = typedRuleSet.ModeTreeKind("Root()", "DecimalTreeKind");
				}
				return _DecimalTreeKind;
			}
		}

		private ModeTreeKind _DateTimeTreeKind;

		/// <summary>
		/// This is distinct from DateTimeTreeKindAccuracy, which sits in the string-tree group
		/// above as a separate kind with its own lookup and its own factory.
		/// </summary>
		public ModeTreeKind DateTimeTreeKind
		{
			get
			{
				if (_DateTimeTreeKind == null)
				{
					_DateTimeTreeKind = typedRuleSet.ModeTreeKind("Root()", "DateTimeTreeKind");
				}
				return _DateTimeTreeKind;
			}
		}

		private ModeTreeKind _MandatoryOnlyKind;

		/// <summary>
		/// GetChildOnlyMandatoryKindsExpression uses the same name through
		/// FindKind("MandatoryOnlyKind") to type its result list. That lookup is independent of
		/// this cache.
		/// </summary>
		public ModeTreeKind MandatoryOnlyKind
		{
			get
			{
				if (_MandatoryOnlyKind == null)
				{
					_MandatoryOnlyKind = typedRuleSet.ModeTreeKind("Root()", "MandatoryOnlyKind");
				}
				return _MandatoryOnlyKind;
			}
		}

		private ModeTreeKind _OptionalOnlyKind;

		public ModeTreeKind OptionalOnlyKind
		{
			get
			{
				if (_OptionalOnlyKind == null)
				{
					_OptionalOnlyKind = typedRuleSet.ModeTreeKind("Root()", "OptionalOnlyKind");
				}
				return _OptionalOnlyKind;
			}
		}

		private ModeTreeKind _BaseKind;

		/// <summary>
		/// GetBaseKindExpression names its result kind "BaseKind" through FindKind and does not
		/// read this accessor.
		/// </summary>
		public ModeTreeKind BaseKind
		{
			get
			{
				if (_BaseKind == null)
				{
					_BaseKind = typedRuleSet.ModeTreeKind("Root()", "BaseKind");
				}
				return _BaseKind;
			}
		}

		private ModeTreeKind _ModeKind;

		/// <summary>
		/// GetModeKindsExpression types its results with FindKind("ModeKind"), while
		/// GetAllModeKindsExpression uses "Kind". Neither touches this cache.
		/// </summary>
		public ModeTreeKind ModeKind
		{
			get
			{
				if (_ModeKind == null)
				{
					_ModeKind = typedRuleSet.ModeTreeKind("Root()", "ModeKind");
				}
				return _ModeKind;
			}
		}

		private ModeTreeKind _BaseMonoParentKind;

		/// <summary>
		/// The Base* kinds from here to BaseOptionalOnlyKind echo the unprefixed kinds above, and
		/// several have Mode* counterparts after them. Each name is its own lookup.
		/// </summary>
		public ModeTreeKind BaseMonoParentKind
		{
			get
			{
				if (_BaseMonoParentKind == null)
				{
					_BaseMonoParentKind = typedRuleSet.ModeTreeKind("Root()", "BaseMonoParentKind");
				}
				return _BaseMonoParentKind;
			}
		}

		private ModeTreeKind _BaseLinkKind;

		/// <summary>
		/// This property shares its name with the BaseLinkKind type and factory used by
		/// LinkBetweenAccessAndRole and the rest of that group. The type positions there still mean
		/// the type, because C# looks only at types in a type position.
		/// typedRuleSet.BaseLinkKind(...) is a call on the rule set, not on this property.
		/// </summary>
		public ModeTreeKind BaseLinkKind
		{
			get
			{
				if (_BaseLinkKind == null)
				{
					_BaseLinkKind = typedRuleSet.ModeTreeKind("Root()", "BaseLinkKind");
				}
				return _BaseLinkKind;
			}
		}

		private ModeTreeKind _BaseHeapKind;

		/// <summary>
		/// Same name as the BaseHeapKind type and factory of the Config group. This property
		/// returns the mode-tree wrapper of the kind named "BaseHeapKind", while
		/// GetChildHeapKindsExpression looks that name up with FindKind.
		/// </summary>
		public ModeTreeKind BaseHeapKind
		{
			get
			{
				if (_BaseHeapKind == null)
				{
					_BaseHeapKind = typedRuleSet.ModeTreeKind("Root()", "BaseHeapKind");
				}
				return _BaseHeapKind;
			}
		}

		private ModeTreeKind _BaseTreeKind;

		public ModeTreeKind BaseTreeKind
		{
			get
			{
				if (_BaseTreeKind == null)
				{
					_BaseTreeKind = typedRuleSet.ModeTreeKind("Root()", "BaseTreeKind");
				}
				return _BaseTreeKind;
			}
		}

		private ModeTreeKind _BaseOnlyKind;

		public ModeTreeKind BaseOnlyKind
		{
			get
			{
				if (_BaseOnlyKind == null)
				{
					_BaseOnlyKind = typedRuleSet.ModeTreeKind("Root()", "BaseOnlyKind");
				}
				return _BaseOnlyKind;
			}
		}

		private ModeTreeKind _BaseStringTreeKind;

		/// <summary>
		/// This property is named like the factory method BaseStringTreeKind, but it returns the
		/// metadata kind of that name, typed as a ModeTreeKind. Inside the getters,
		/// typedRuleSet.BaseStringTreeKind(...) still means the method on the rule set.
		/// </summary>
		public ModeTreeKind BaseStringTreeKind
		{
			get
			{
				if (_BaseStringTreeKind == null)
				{
					_BaseStringTreeKind = typedRuleSet.ModeTreeKind("Root()", "BaseStringTreeKind");
				}
				return _BaseStringTreeKind;
			}
		}

		private ModeTreeKind _BaseIntTreeKind;

		public ModeTreeKind BaseIntTreeKind
		{
			get
			{
				if (_BaseIntTreeKind == null)
				{
					_BaseIntTreeKind = typedRuleSet.ModeTreeKind("Root()", "BaseIntTreeKind");
				}
				return _BaseIntTreeKind;
			}
		}

		private ModeTreeKind _BaseRankTreeKind;

		/// <summary>
		/// Named like the type of Ip, ConfigPriority and the other rank-tree accessors above.
		/// Declaring it does not change what those declarations mean, because a type position
		/// resolves to the type.
		/// </summary>
		public ModeTreeKind BaseRankTreeKind
		{
			get
			{
				if (_BaseRankTreeKind == null)
				{
					_BaseRankTreeKind = typedRuleSet.ModeTreeKind("Root()", "BaseRankTreeKind");
				}
				return _BaseRankTreeKind;
			}
		}

		private ModeTreeKind _BaseAutoIncrementTreeKind;

		public ModeTreeKind BaseAutoIncrementTreeKind
		{
			get
			{
				if (_BaseAutoIncrementTreeKind == null)
				{
					_BaseAutoIncrementTreeKind = typedRuleSet.ModeTreeKind("Root()", "BaseAutoIncrementTreeKind");
				}
				return _BaseAutoIncrementTreeKind;
			}
		}

		private ModeTreeKind _BaseDecimalTreeKind;

		public ModeTreeKind BaseDecimalTreeKind
		{
			get
			{
				if (_BaseDecimalTreeKind == null)
				{
					_BaseDecimalTreeKind = typedRuleSet.ModeTreeKind("Root()", "BaseDecimalTreeKind");
				}
				return _BaseDecimalTreeKind;
			}
		}

		private ModeTreeKind _BaseDateTimeTreeKind;

		public ModeTreeKind BaseDateTimeTreeKind
		{
			get
			{
				if (_BaseDateTimeTreeKind == null)
				{
					_BaseDateTimeTreeKind = typedRuleSet.ModeTreeKind("Root()", "BaseDateTimeTreeKind");
				}
				return _BaseDateTimeTreeKind;
			}
		}

		private ModeTreeKind _BaseMandatoryOnlyKind;

		/// <summary>
		/// Returns a ModeTreeKind, although the wrappers of RootPrivate and its group are typed
		/// BaseMandatoryOnlyKind. The name here is the kind's name; the factory that is called sets
		/// the type.
		/// </summary>
		public ModeTreeKind BaseMandatoryOnlyKind
		{
			get
			{
				if (_BaseMandatoryOnlyKind == null)
				{
					_BaseMandatoryOnlyKind = typedRuleSet.ModeTreeKind("Root()", "BaseMandatoryOnlyKind");
				}
				return _BaseMandatoryOnlyKind;
			}
		}

		private ModeTreeKind _BaseOptionalOnlyKind;

		/// <summary>
		/// Like BaseMandatoryOnlyKind above, this is a mode-tree kind whose name matches the
		/// wrapper type of the ServiceInformation group. It is not an instance of that type.
		/// </summary>
		public ModeTreeKind BaseOptionalOnlyKind
		{
			get
			{
				if (_BaseOptionalOnlyKind == null)
				{
					_BaseOptionalOnlyKind = typedRuleSet.ModeTreeKind("Root()", "BaseOptionalOnlyKind");
				}
				return _BaseOptionalOnlyKind;
			}
		}

		private ModeTreeKind _ModeMonoParentKind;

		public ModeTreeKind ModeMonoParentKind
		{
			get
			{
				if (_ModeMonoParentKind == null)
				{
					_ModeMonoParentKind = typedRuleSet.ModeTreeKind("Root()", "ModeMonoParentKind");
				}
				return _ModeMonoParentKind;
			}
		}

		private ModeTreeKind _ModeLinkKind;

		/// <summary>
		/// The name matches the ModeLinkKind type and factory used from
		/// LinkBetweenModeAndCore_Tree_Tree onward. typedRuleSet.ModeLinkKind(...) there still
		/// calls the rule set's method.
		/// </summary>
		public ModeTreeKind ModeLinkKind
		{
			get
			{
				if (_ModeLinkKind == null)
				{
					_ModeLinkKind = typedRuleSet.ModeTreeKind("Root()", "ModeLinkKind");
				}
				return _ModeLinkKind;
			}
		}

		private ModeTreeKind _ModeTreeKind;

		/// <summary>
		/// Here too, the property has the same name as the ModeTreeKind type and factory. Calls
		/// through typedRuleSet resolve to the factory, not to this property.
		/// </summary>
		public ModeTreeKind ModeTreeKind
		{
			get
			{
				if (_ModeTreeKind == null)
				{
					_ModeTreeKind = typedRuleSet.ModeTreeKind("Root()", "ModeTreeKind");
				}
				return _ModeTreeKind;
			}
		}

		private ModeTreeKind _ModeOnlyKind;

		public ModeTreeKind ModeOnlyKind
		{
			get
			{
				if (_ModeOnlyKind == null)
				{
					_ModeOnlyKind = typedRuleSet.ModeTreeKind("Root()", "ModeOnlyKind");
				}
				return _ModeOnlyKind;
			}
		}

		private ModeTreeKind _ModeMandatoryOnlyKind;

		public ModeTreeKind ModeMandatoryOnlyKind
		{
			get
			{
				if (_ModeMandatoryOnlyKind == null)
				{
					_ModeMandatoryOnlyKind = typedRuleSet.ModeTreeKind("Root()", "ModeMandatoryOnlyKind");
				}
				return _ModeMandatoryOnlyKind;
			}
		}

		private ModeTreeKind _ModeOptionalOnlyKind;

		/// <summary>
		/// Matches the type name of the TreeEdge group. This property is a ModeTreeKind and does
		/// not feed that group.
		/// </summary>
		public ModeTreeKind ModeOptionalOnlyKind
		{
			get
			{
				if (_ModeOptionalOnlyKind == null)
				{
					_ModeOptionalOnlyKind = typedRuleSet.ModeTreeKind("Root()", "ModeOptionalOnlyKind");
				}
				return _ModeOptionalOnlyKind;
			}
		}

		private ModeTreeKind _Attribute;

		public ModeTreeKind Attribute
		{
			get
			{
				if (_Attribute == null)
				{
					_Attribute = typedRuleSet.ModeTreeKind("Root()", "Attribute");
				}
				return _Attribute;
			}
		}

		private ModeTreeKind _Trigger;

		public ModeTreeKind Trigger
		{
			get
			{
				if (_Trigger == null)
				{
					_Trigger = typedRuleSet.ModeTreeKind("Root()", "Trigger");
				}
				return _Trigger;
			}
		}

		private ModeTreeKind _Field;

		/// <summary>
		/// Field, FieldEditor and the link kind FieldColumn are three separate kinds.
		/// FieldColumnGlobal works on FieldColumn through Structure, not on this one.
		/// </summary>
		public ModeTreeKind Field
		{
			get
			{
				if (_Field == null)
				{
					_Field = typedRuleSet.ModeTreeKind("Root()", "Field");
				}
				return _Field;
			}
		}

		private ModeTreeKind _State;

		/// <summary>
		/// State, StateEditor, StateEdge, StateColumn and StateEvaluator are separate names and
		/// separate lookups, spread over three wrapper families.
		/// </summary>
		public ModeTreeKind State
		{
			get
			{
				if (_State == null)
				{
					_State = typedRuleSet.ModeTreeKind("Root()", "State");
				}
				return _State;
			}
		}

		private ModeTreeKind _StringField;

		public ModeTreeKind StringField
		{
			get
			{
				if (_StringField == null)
				{
					_StringField = typedRuleSet.ModeTreeKind("Root()", "StringField");
				}
				return _StringField;
			}
		}

		private ModeTreeKind _BoolField;

		public ModeTreeKind BoolField
		{
			get
			{
				if (_BoolField == null)
				{
					_BoolField = typedRuleSet.ModeTreeKind("Root()", "BoolField");
				}
				return _BoolField;
			}
		}

		private ModeTreeKind _IntField;

		public ModeTreeKind IntField
		{
			get
			{
				if (_IntField == null)
				{
					_IntField = typedRuleSet.ModeTreeKind("Root()", "IntField");
				}
				return _IntField;
			}
		}

		private ModeTreeKind _DoubleField;

		public ModeTreeKind DoubleField
		{
			get
			{
				if (_DoubleField == null)
				{
					_DoubleField = typedRuleSet.ModeTreeKind("Root()", "DoubleField");
				}
				return _DoubleField;
			}
		}

		private ModeTreeKind _DecimalField;

		public ModeTreeKind DecimalField
		{
			get
			{
				if (_DecimalField == null)
				{
					_DecimalField = typedRuleSet.ModeTreeKind("Root()", "DecimalField");
				}
				return _DecimalField;
			}
		}

		private ModeTreeKind _DateTimeField;

		public ModeTreeKind DateTimeField
		{
			get
			{
				if (_DateTimeField == null)
				{
					_DateTimeField = typedRuleSet.ModeTreeKind("Root()", "DateTimeField");
				}
				return _DateTimeField;
			}
		}

		private ModeTreeKind _RankField;

		public ModeTreeKind RankField
		{
			get
			{
				if (_RankField == null)
				{
					_RankField = typedRuleSet.ModeTreeKind("Root()", "RankField");
				}
				return _RankField;
			}
		}

		private ModeTreeKind _IconField;

		public ModeTreeKind IconField
		{
			get
			{
				if (_IconField == null)
				{
					_IconField = typedRuleSet.ModeTreeKind("Root()", "IconField");
				}
				return _IconField;
			}
		}

		private ModeTreeKind _ImageField;

		public ModeTreeKind ImageField
		{
			get
			{
				if (_ImageField == null)
				{
					_ImageField = typedRuleSet.ModeTreeKind("Root()", "ImageField");
				}
				return _ImageField;
			}
		}

		private ModeTreeKind _GetterExpression;

		/// <summary>
		/// GetterExpression and the getter kinds after it are model kinds fetched as mode trees.
		/// They are not the BoolSourceExpression or NodeListSourceExpression objects built further
		/// down.
		/// </summary>
		public ModeTreeKind GetterExpression
		{
			get
			{
				if (_GetterExpression == null)
				{
					_GetterExpression = typedRuleSet.ModeTreeKind("Root()", "GetterExpression");
				}
				return _GetterExpression;
			}
		}

		private ModeTreeKind _NodeGetter;

		public ModeTreeKind NodeGetter
		{
			get
			{
				if (_NodeGetter == null)
				{
					_NodeGetter = typedRuleSet.ModeTreeKind("Root()", "NodeGetter");
				}
				return _NodeGetter;
			}
		}

		private ModeTreeKind _DataTypeGetter;

		/// <summary>
		/// DataTypeGetter, SingleNodeGetter and NodeListGetter each pair with a
		/// *GetterExpressionColumn link kind lower down, which is fetched with ModeLinkKind.
		/// </summary>
		public ModeTreeKind DataTypeGetter
		{
			get
			{
				if (_DataTypeGetter == null)
				{
					_DataTypeGetter = typedRuleSet.ModeTreeKind("Root()", "DataTypeGetter");
				}
				return _DataTypeGetter;
			}
		}

		private ModeTreeKind _SingleNodeGetter;

		public ModeTreeKind SingleNodeGetter
		{
			get
			{
				if (_SingleNodeGetter == null)
				{
					_SingleNodeGetter = typedRuleSet.ModeTreeKind("Root()", "SingleNodeGetter");
				}
				return _SingleNodeGetter;
			}
		}

		private ModeTreeKind _NodeListGetter;

		public ModeTreeKind NodeListGetter
		{
			get
			{
				if (_NodeListGetter == null)
				{
					_NodeListGetter = typedRuleSet.ModeTreeKind("Root()", "NodeListGetter");
				}
				return _NodeListGetter;
			}
		}

		private ModeTreeKind _WayVertex;

		/// <summary>
		/// WayVertex and GuiVertex, with their MonoParent, Link, Heap, Tree and Only forms below,
		/// are all mode-tree kinds. Vertex itself is a string-tree kind in the first group.
		/// </summary>
		public ModeTreeKind WayVertex
		{
			get
			{
				if (_WayVertex == null)
				{
					_WayVertex = typedRuleSet.ModeTreeKind("Root()", "WayVertex");
				}
				return _WayVertex;
			}
		}

		private ModeTreeKind _GuiVertex;

		public ModeTreeKind GuiVertex
		{
			get
			{
				if (_GuiVertex == null)
				{
					_GuiVertex = typedRuleSet.ModeTreeKind("Root()", "GuiVertex");
				}
				return _GuiVertex;
			}
		}

		private ModeTreeKind _MonoParentVertex;

		public ModeTreeKind MonoParentVertex
		{
			get
			{
				if (_MonoParentVertex == null)
				{
					_MonoParentVertex = typedRuleSet.ModeTreeKind("Root()", "MonoParentVertex");
				}
				return _MonoParentVertex;
			}
		}

		private ModeTreeKind _LinkVertex;

		public ModeTreeKind LinkVertex
		{
			get
			{
				if (_LinkVertex == null)
				{
					_LinkVertex = typedRuleSet.ModeTreeKind("Root()", "LinkVertex");
				}
				return _LinkVertex;
			}
		}

		private ModeTreeKind _HeapVertex;

		public ModeTreeKind HeapVertex
		{
			get
			{
				if (_HeapVertex == null)
				{
					_HeapVertex = typedRuleSet.ModeTreeKind("Root()", "HeapVertex");
				}
				return _HeapVertex;
			}
		}

		private ModeTreeKind _TreeVertex;

		public ModeTreeKind TreeVertex
		{
			get
			{
				if (_TreeVertex == null)
				{
					_TreeVertex = typedRuleSet.ModeTreeKind("Root()", "TreeVertex");
				}
				return _TreeVertex;
			}
		}

		private ModeTreeKind _OnlyVertex;

		public ModeTreeKind OnlyVertex
		{
			get
			{
				if (_OnlyVertex == null)
				{
					_OnlyVertex = typedRuleSet.ModeTreeKind("Root()", "OnlyVertex");
				}
				return _OnlyVertex;
			}
		}

		private ModeTreeKind _MonoParentWayVertex;

		public ModeTreeKind MonoParentWayVertex
		{
			get
			{
				if (_MonoParentWayVertex == null)
				{
					_MonoParentWayVertex = typedRuleSet.ModeTreeKind("Root()", "MonoParentWayVertex");
				}
				return _MonoParentWayVertex;
			}
		}

		private ModeTreeKind _LinkWayVertex;

		public ModeTreeKind LinkWayVertex
		{
			get
			{
				if (_LinkWayVertex == null)
				{
					_LinkWayVertex = typedRuleSet.ModeTreeKind("Root()", "LinkWayVertex");
				}
				return _LinkWayVertex;
			}
		}

		private ModeTreeKind _HeapWayVertex;

		public ModeTreeKind HeapWayVertex
		{
			get
			{
				if (_HeapWayVertex == null)
				{
					_HeapWayVertex = typedRuleSet.ModeTreeKind("Root()", "HeapWayVertex");
				}
				return _HeapWayVertex;
			}
		}

		private ModeTreeKind _TreeWayVertex;

		public ModeTreeKind TreeWayVertex
		{
			get
			{
				if (_TreeWayVertex == null)
				{
					_TreeWayVertex = typedRuleSet.ModeTreeKind("Root()", "TreeWayVertex");
				}
				return _TreeWayVertex;
			}
		}

		private ModeTreeKind _OnlyWayVertex;

		public ModeTreeKind OnlyWayVertex
		{
			get
			{
				if (_OnlyWayVertex == null)
				{
					_OnlyWayVertex = typedRuleSet.ModeTreeKind("Root()", "OnlyWayVertex");
				}
				return _OnlyWayVertex;
			}
		}

		private ModeTreeKind _MonoParentGuiVertex;

		public ModeTreeKind MonoParentGuiVertex
		{
			get
			{
				if (_MonoParentGuiVertex == null)
				{
					_MonoParentGuiVertex = typedRuleSet.ModeTreeKind("Root()", "MonoParentGuiVertex");
				}
				return _MonoParentGuiVertex;
			}
		}

		private ModeTreeKind _LinkGuiVertex;

		public ModeTreeKind LinkGuiVertex
		{
			get
			{
				if (_LinkGuiVertex == null)
				{
					_LinkGuiVertex = typedRuleSet.ModeTreeKind("Root()", "LinkGuiVertex");
				}
				return _LinkGuiVertex;
			}
		}

		private ModeTreeKind _HeapGuiVertex;

		public ModeTreeKind HeapGuiVertex
		{
			get
			{
				if (_HeapGuiVertex == null)
				{
					_HeapGuiVertex = typedRuleSet.ModeTreeKind("Root()", "HeapGuiVertex");
				}
				return _HeapGuiVertex;
			}
		}

		private ModeTreeKind _TreeGuiVertex;

		public ModeTreeKind TreeGuiVertex
		{
			get
			{
				if (_TreeGuiVertex == null)
				{
					_TreeGuiVertex = typedRuleSet.ModeTreeKind("Root()", "TreeGuiVertex");
				}
				return _TreeGuiVertex;
			}
		}

		private ModeTreeKind _OnlyGuiVertex;

		public ModeTreeKind OnlyGuiVertex
		{
			get
			{
				if (_OnlyGuiVertex == null)
				{
					_OnlyGuiVertex = typedRuleSet.ModeTreeKind("Root()", "OnlyGuiVertex");
				}
				return _OnlyGuiVertex;
			}
		}

		private ModeTreeKind _DisplayedColumn;

		/// <summary>
		/// DisplayedColumn, HidingColumn, BasicColumn and ModifyingColumn are mode-tree kinds.
		/// Column itself is fetched with the BaseHeapKind factory near the end of the kind list.
		/// </summary>
		public ModeTreeKind DisplayedColumn
		{
			get
			{
				if (_DisplayedColumn == null)
				{
					_DisplayedColumn = typedRuleSet.ModeTreeKind("Root()", "DisplayedColumn");
				}
				return _DisplayedColumn;
			}
		}

		private ModeTreeKind _HidingColumn;

		public ModeTreeKind HidingColumn
		{
			get
			{
				if (_HidingColumn == null)
				{
					_HidingColumn = typedRuleSet.ModeTreeKind("Root()", "HidingColumn");
				}
				return _HidingColumn;
			}
		}

		private ModeTreeKind _BasicColumn;

		public ModeTreeKind BasicColumn
		{
			get
			{
				if (_BasicColumn == null)
				{
					_BasicColumn = typedRuleSet.ModeTreeKind("Root()", "BasicColumn");
				}
				return _BasicColumn;
			}
		}

		private ModeTreeKind _ModifyingColumn;

		public ModeTreeKind ModifyingColumn
		{
			get
			{
				if (_ModifyingColumn == null)
				{
					_ModifyingColumn = typedRuleSet.ModeTreeKind("Root()", "ModifyingColumn");
				}
				return _ModifyingColumn;
			}
		}

		private ModeTreeKind _CalendarIncomingEvent;

		public ModeTreeKind CalendarIncomingEvent
		{
			get
			{
				if (_CalendarIncomingEvent == null)
				{
					_CalendarIncomingEvent = typedRuleSet.ModeTreeKind("Root()", "CalendarIncomingEvent");
				}
				return _CalendarIncomingEvent;
			}
		}

		private ModeTreeKind _CyclicalIncomingEvent;

		/// <summary>
		/// CyclicalIncomingEventGlobal does not read this accessor. It casts
		/// typedRuleSet.Structure.CyclicalIncomingEvent to the node-set Kind and treats fired nodes
		/// as TreeNode, which is consistent with this mode-tree factory.
		/// </summary>
		public ModeTreeKind CyclicalIncomingEvent
		{
			get
			{
				if (_CyclicalIncomingEvent == null)
				{
					_CyclicalIncomingEvent = typedRuleSet.ModeTreeKind("Root()", "CyclicalIncomingEvent");
				}
				return _CyclicalIncomingEvent;
			}
		}

		private ModeTreeKind _PeriodBasedIncomingEvent;

		public ModeTreeKind PeriodBasedIncomingEvent
		{
			get
			{
				if (_PeriodBasedIncomingEvent == null)
				{
					_PeriodBasedIncomingEvent = typedRuleSet.ModeTreeKind("Root()", "PeriodBasedIncomingEvent");
				}
				return _PeriodBasedIncomingEvent;
			}
		}

		private ModeTreeKind _WeekBasedIncomingEvent;

		public ModeTreeKind WeekBasedIncomingEvent
		{
			get
			{
				if (_WeekBasedIncomingEvent == null)
				{
					_WeekBasedIncomingEvent = typedRuleSet.ModeTreeKind("Root()", "WeekBasedIncomingEvent");
				}
				return _WeekBasedIncomingEvent;
			}
		}

		private ModeTreeKind _ExternalService;

		/// <summary>
		/// ExternalService and SqlService are mode-tree kinds, ExternalServiceBase is a string-tree
		/// kind, and SqlServiceInfo is a heap kind. Similar names do not share a lookup.
		/// </summary>
		public ModeTreeKind ExternalService
		{
			get
			{
				if (_ExternalService == null)
				{
					_ExternalService = typedRuleSet.ModeTreeKind("Root()", "ExternalService");
				}
				return _ExternalService;
			}
		}

		private ModeTreeKind _SqlService;

		public ModeTreeKind SqlService
		{
			get
			{
				if (_SqlService == null)
				{
					_SqlService = typedRuleSet.ModeTreeKind("Root()", "SqlService");
				}
				return _SqlService;
			}
		}

		private ModeTreeKind _ExternalFunction;

		public ModeTreeKind ExternalFunction
		{
			get
			{
				if (_ExternalFunction == null)
				{
					_ExternalFunction = typedRuleSet.ModeTreeKind("Root()", "ExternalFunction");
				}
				return _ExternalFunction;
			}
		}

		private ModeTreeKind _SqlFunction;

		/// <summary>
		/// SqlFunction is a mode-tree kind. SqlFunctionNonQuery and SqlFunctionReader are heap
		/// kinds and SqlFunctionInfo is a base link kind, each fetched by its own factory.
		/// </summary>
		public ModeTreeKind SqlFunction
		{
			get
			{
				if (_SqlFunction == null)
				{
					_SqlFunction = typedRuleSet.ModeTreeKind("Root()", "SqlFunction");
				}
				return _SqlFunction;
			}
		}

		private ModeTreeKind _SqlScript;

		/// <summary>
		/// The SqlScript and SqlProcedure kinds and their Reader and NonQuery forms each have an
		/// *Info link kind lower down, which is fetched with ModeLinkKind.
		/// </summary>
		public ModeTreeKind SqlScript
		{
			get
			{
				if (_SqlScript == null)
				{
					_SqlScript = typedRuleSet.ModeTreeKind("Root()", "SqlScript");
				}
				return _SqlScript;
			}
		}

		private ModeTreeKind _SqlProcedure;

		public ModeTreeKind SqlProcedure
		{
			get
			{
				if (_SqlProcedure == null)
				{
					_SqlProcedure = typedRuleSet.ModeTreeKind("Root()", "SqlProcedure");
				}
				return _SqlProcedure;
			}
		}

		private ModeTreeKind _SqlScriptReader;

		public ModeTreeKind SqlScriptReader
		{
			get
			{
				if (_SqlScriptReader == null)
				{
					_SqlScriptReader = typedRuleSet.ModeTreeKind("Root()", "SqlScriptReader");
				}
				return _SqlScriptReader;
			}
		}

		private ModeTreeKind _SqlScriptNonQuery;

		public ModeTreeKind SqlScriptNonQuery
		{
			get
			{
				if (_SqlScriptNonQuery == null)
				{
					_SqlScriptNonQuery = typedRuleSet.ModeTreeKind("Root()", "SqlScriptNonQuery");
				}
				return _SqlScriptNonQuery;
			}
		}

		private ModeTreeKind _SqlProcedureNonQuery;

		public ModeTreeKind SqlProcedureNonQuery
		{
			get
			{
				if (_SqlProcedureNonQuery == null)
				{
					_SqlProcedureNonQuery = typedRuleSet.ModeTreeKind("Root()", "SqlProcedureNonQuery");
				}
				return _SqlProcedureNonQuery;
			}
		}

		private ModeTreeKind _SqlProcedureReader;

		public ModeTreeKind SqlProcedureReader
		{
			get
			{
				if (_SqlProcedureReader == null)
				{
					_SqlProcedureReader = typedRuleSet.ModeTreeKind("Root()", "SqlProcedureReader");
				}
				return _SqlProcedureReader;
			}
		}

		private ModeTreeKind _OutgoingNodeAction;

		public ModeTreeKind OutgoingNodeAction
		{
			get
			{
				if (_OutgoingNodeAction == null)
				{
					_OutgoingNodeAction = typedRuleSet.ModeTreeKind("Root()", "OutgoingNodeAction");
				}
				return _OutgoingNodeAction;
			}
		}

		private ModeTreeKind _DeletingOutgoingNodeAction;

		public ModeTreeKind DeletingOutgoingNodeAction
		{
			get
			{
				if (_DeletingOutgoingNodeAction == null)
				{
					_DeletingOutgoingNodeAction = typedRuleSet.ModeTreeKind("Root()", "DeletingOutgoingNodeAction");
				}
				return _DeletingOutgoingNodeAction;
			}
		}

		private ModeTreeKind _InsertingUpdatingOutgoingNodeAction;

		/// <summary>
		/// InsertingUpdatingOutgoingNodeAction is a name in its own right, not a combination of
		/// InsertingOutgoingNodeAction and UpdatingOutgoingNodeAction. Reading one does not fill
		/// the others.
		/// </summary>
		public ModeTreeKind InsertingUpdatingOutgoingNodeAction
		{
			get
			{
				if (_InsertingUpdatingOutgoingNodeAction == null)
				{
					_InsertingUpdatingOutgoingNodeAction = typedRuleSet.ModeTreeKind("Root()", "InsertingUpdatingOutgoingNodeAction");
				}
				return _InsertingUpdatingOutgoingNodeAction;
			}
		}

		private ModeTreeKind _InsertingOutgoingNodeAction;

		public ModeTreeKind InsertingOutgoingNodeAction
		{
			get
			{
				if (_InsertingOutgoingNodeAction == null)
				{
					_InsertingOutgoingNodeAction = typedRuleSet.ModeTreeKind("Root()", "InsertingOutgoingNodeAction");
				}
				return _InsertingOutgoingNodeAction;
			}
		}

		private ModeTreeKind _UpdatingOutgoingNodeAction;

		public ModeTreeKind UpdatingOutgoingNodeAction
		{
			get
			{
				if (_UpdatingOutgoingNodeAction == null)
				{
					_UpdatingOutgoingNodeAction = typedRuleSet.ModeTreeKind("Root()", "UpdatingOutgoingNodeAction");
				}
				return _UpdatingOutgoingNodeAction;
			}
		}

		private ModeTreeKind _Message;

		/// <summary>
		/// Message, ErrorMessage, WarningMessage and InfoMessage are four separate lookups. Nothing
		/// here relates the specific message kinds to Message.
		/// </summary>
		public ModeTreeKind Message
		{
			get
			{
				if (_Message == null)
				{
					_Message = typedRuleSet.ModeTreeKind("Root()", "Message");
				}
				return _Message;
			}
		}

		private ModeTreeKind _ErrorMessage;

		public ModeTreeKind ErrorMessage
		{
			get
			{
				if (_ErrorMessage == null)
				{
					_ErrorMessage = typedRuleSet.ModeTreeKind("Root()", "ErrorMessage");
				}
				return _ErrorMessage;
			}
		}

		private ModeTreeKind _WarningMessage;

		public ModeTreeKind WarningMessage
		{
			get
			{
				if (_WarningMessage == null)
				{
					_WarningMessage = typedRuleSet.ModeTreeKind("Root()", "WarningMessage");
				}
				return _WarningMessage;
			}
		}

		private ModeTreeKind _InfoMessage;

		public ModeTreeKind InfoMessage
		{
			get
			{
				if (_InfoMessage == null)
				{
					_InfoMessage = typedRuleSet.ModeTreeKind("Root()", "InfoMessage");
				}
				return _InfoMessage;
			}
		}

		private ModeTreeKind _ExternalCall;

		public ModeTreeKind ExternalCall
		{
			get
			{
				if (_ExternalCall == null)
				{
					_ExternalCall = typedRuleSet.ModeTreeKind("Root()", "ExternalCall");
				}
				return _ExternalCall;
			}
		}

		private ModeTreeKind _SqlCall;

		/// <summary>
		/// The SqlCall kinds carry Call in names that otherwise follow the Sql kinds above. They
		/// are separate kinds with separate caches.
		/// </summary>
		public ModeTreeKind SqlCall
		{
			get
			{
				if (_SqlCall == null)
				{
					_SqlCall = typedRuleSet.ModeTreeKind("Root()", "SqlCall");
				}
				return _SqlCall;
			}
		}

		private ModeTreeKind _SqlCallScript;

		public ModeTreeKind SqlCallScript
		{
			get
			{
				if (_SqlCallScript == null)
				{
					_SqlCallScript = typedRuleSet.ModeTreeKind("Root()", "SqlCallScript");
				}
				return _SqlCallScript;
			}
		}

		private ModeTreeKind _SqlCallProcedure;

		public ModeTreeKind SqlCallProcedure
		{
			get
			{
				if (_SqlCallProcedure == null)
				{
					_SqlCallProcedure = typedRuleSet.ModeTreeKind("Root()", "SqlCallProcedure");
				}
				return _SqlCallProcedure;
			}
		}

		private ModeTreeKind _SqlCallScriptReader;

		public ModeTreeKind SqlCallScriptReader
		{
			get
			{
				if (_SqlCallScriptReader == null)
				{
					_SqlCallScriptReader = typedRuleSet.ModeTreeKind("Root()", "SqlCallScriptReader");
				}
				return _SqlCallScriptReader;
			}
		}

		private ModeTreeKind _SqlCallScriptNonQuery;

		public ModeTreeKind SqlCallScriptNonQuery
		{
			get
			{
				if (_SqlCallScriptNonQuery == null)
				{
					_SqlCallScriptNonQuery = typedRuleSet.ModeTreeKind("Root()", "SqlCallScriptNonQuery");
				}
				return _SqlCallScriptNonQuery;
			}
		}

		private ModeTreeKind _SqlCallProcedureNonQuery;

		public ModeTreeKind SqlCallProcedureNonQuery
		{
			get
			{
				if (_SqlCallProcedureNonQuery == null)
				{
					_SqlCallProcedureNonQuery = typedRuleSet.ModeTreeKind("Root()", "SqlCallProcedureNonQuery");
				}
				return _SqlCallProcedureNonQuery;
			}
		}

		private ModeTreeKind _SqlCallProcedureReader;

		public ModeTreeKind SqlCallProcedureReader
		{
			get
			{
				if (_SqlCallProcedureReader == null)
				{
					_SqlCallProcedureReader = typedRuleSet.ModeTreeKind("Root()", "SqlCallProcedureReader");
				}
				return _SqlCallProcedureReader;
			}
		}

		/// <summary>
		/// Kinds from here use the BaseMandatoryOnlyKind wrapper.
		/// </summary>
		private BaseMandatoryOnlyKind _RootPrivate;

		/// <summary>
		/// RootPrivate is not Root. Root uses the string-tree factory in the first group,
		/// RootPrivate uses the mandatory-only factory here, and both are under the same "Root()"
		/// parent path.
		/// </summary>
		public BaseMandatoryOnlyKind RootPrivate
		{
			get
			{
				if (_RootPrivate == null)
				{
					_RootPrivate = typedRuleSet.BaseMandatoryOnlyKind("Root()", "RootPrivate");
				}
				return _RootPrivate;
			}
		}

		private BaseMandatoryOnlyKind _RsaPublicKey;

		/// <summary>
		/// Only the kind is resolved here. This accessor reads and checks no key material.
		/// </summary>
		public BaseMandatoryOnlyKind RsaPublicKey
		{
			get
			{
				if (_RsaPublicKey == null)
				{
					_RsaPublicKey = typedRuleSet.BaseMandatoryOnlyKind("Root()", "RsaPublicKey");
				}
				return _RsaPublicKey;
			}
		}

		private BaseMandatoryOnlyKind _AutoIncrementTreeKeyProperties;

		public BaseMandatoryOnlyKind AutoIncrementTreeKeyProperties
		{
			get
			{
				if (_AutoIncrementTreeKeyProperties == null)
				{
					_AutoIncrementTreeKeyProperties = typedRuleSet.BaseMandatoryOnlyKind("Root()", "AutoIncrementTreeKeyProperties");
				}
				return _AutoIncrementTreeKeyProperties;
			}
		}

		private BaseMandatoryOnlyKind _AddOnManager;

		public BaseMandatoryOnlyKind AddOnManager
		{
			get
			{
				if (_AddOnManager == null)
				{
					_AddOnManager = typedRuleSet.BaseMandatoryOnlyKind("Root()", "AddOnManager");
				}
				return _AddOnManager;
			}
		}

		private BaseMandatoryOnlyKind _WebServer;

		public BaseMandatoryOnlyKind WebServer
		{
			get
			{
				if (_WebServer == null)
				{
					_WebServer = typedRuleSet.BaseMandatoryOnlyKind("Root()", "WebServer");
				}
				return _WebServer;
			}
		}

		/// <summary>
		/// Kinds from here use the BaseOptionalOnlyKind wrapper.
		/// </summary>
		private BaseOptionalOnlyKind _ServiceInformation;

		public BaseOptionalOnlyKind ServiceInformation
		{
			get
			{
				if (_ServiceInformation == null)
				{
					_ServiceInformation = typedRuleSet.BaseOptionalOnlyKind("Root()", "ServiceInformation");
				}
				return _ServiceInformation;
			}
		}

		private BaseOptionalOnlyKind _WayBuilder;

		public BaseOptionalOnlyKind WayBuilder
		{
			get
			{
				if (_WayBuilder == null)
				{
					_WayBuilder = typedRuleSet.BaseOptionalOnlyKind("Root()", "WayBuilder");
				}
				return _WayBuilder;
			}
		}

		private BaseOptionalOnlyKind _GuiWayBuilder;

		public BaseOptionalOnlyKind GuiWayBuilder
		{
			get
			{
				if (_GuiWayBuilder == null)
				{
					_GuiWayBuilder = typedRuleSet.BaseOptionalOnlyKind("Root()", "GuiWayBuilder");
				}
				return _GuiWayBuilder;
			}
		}

		private BaseOptionalOnlyKind _HugeEdge;

		/// <summary>
		/// HugeEdge and TypedEdge are optional-only kinds, Edge is a base link kind, and TreeEdge,
		/// OnlyEdge and the directed edges are mode optional-only kinds. Each edge name uses the
		/// factory of its own family.
		/// </summary>
		public BaseOptionalOnlyKind HugeEdge
		{
			get
			{
				if (_HugeEdge == null)
				{
					_HugeEdge = typedRuleSet.BaseOptionalOnlyKind("Root()", "HugeEdge");
				}
				return _HugeEdge;
			}
		}

		private BaseOptionalOnlyKind _TypedEdge;

		public BaseOptionalOnlyKind TypedEdge
		{
			get
			{
				if (_TypedEdge == null)
				{
					_TypedEdge = typedRuleSet.BaseOptionalOnlyKind("Root()", "TypedEdge");
				}
				return _TypedEdge;
			}
		}

		private BaseOptionalOnlyKind _TreeParentNodeColumn;

		/// <summary>
		/// TreeParentNodeColumn, TreeKeyColumn, OnlyParentNodeColumn and ContributorNodeColumn use
		/// BaseOptionalOnlyKind. KeyParentNodeColumn, ChildLinkNodesColumn and
		/// ContributorNodeColumnContributor use BaseLinkKind.
		/// </summary>
		public BaseOptionalOnlyKind TreeParentNodeColumn
		{
			get
			{
				if (_TreeParentNodeColumn == null)
				{
					_TreeParentNodeColumn = typedRuleSet.BaseOptionalOnlyKind("Root()", "TreeParentNodeColumn");
				}
				return _TreeParentNodeColumn;
			}
		}

		private BaseOptionalOnlyKind _TreeKeyColumn;

		public BaseOptionalOnlyKind TreeKeyColumn
		{
			get
			{
				if (_TreeKeyColumn == null)
				{
					_TreeKeyColumn = typedRuleSet.BaseOptionalOnlyKind("Root()", "TreeKeyColumn");
				}
				return _TreeKeyColumn;
			}
		}

		private BaseOptionalOnlyKind _OnlyParentNodeColumn;

		public BaseOptionalOnlyKind OnlyParentNodeColumn
		{
			get
			{
				if (_OnlyParentNodeColumn == null)
				{
					_OnlyParentNodeColumn = typedRuleSet.BaseOptionalOnlyKind("Root()", "OnlyParentNodeColumn");
				}
				return _OnlyParentNodeColumn;
			}
		}

		private BaseOptionalOnlyKind _ContributorNodeColumn;

		public BaseOptionalOnlyKind ContributorNodeColumn
		{
			get
			{
				if (_ContributorNodeColumn == null)
				{
					_ContributorNodeColumn = typedRuleSet.BaseOptionalOnlyKind("Root()", "ContributorNodeColumn");
				}
				return _ContributorNodeColumn;
			}
		}

		private BaseOptionalOnlyKind _InsertingIncomingEvent;

		/// <summary>
		/// InsertingIncomingEvent, DeletingIncomingEvent, UpdatingIncomingEvent and
		/// KeyUpdatingIncomingEvent are optional-only kinds. They are separate from the heap kind
		/// IncomingEvent and from the timed mode-tree events.
		/// </summary>
		public BaseOptionalOnlyKind InsertingIncomingEvent
		{
			get
			{
				if (_InsertingIncomingEvent == null)
				{
					_InsertingIncomingEvent = typedRuleSet.BaseOptionalOnlyKind("Root()", "InsertingIncomingEvent");
				}
				return _InsertingIncomingEvent;
			}
		}

		private BaseOptionalOnlyKind _DeletingIncomingEvent;

		public BaseOptionalOnlyKind DeletingIncomingEvent
		{
			get
			{
				if (_DeletingIncomingEvent == null)
				{
					_DeletingIncomingEvent = typedRuleSet.BaseOptionalOnlyKind("Root()", "DeletingIncomingEvent");
				}
				return _DeletingIncomingEvent;
			}
		}

		private BaseOptionalOnlyKind _UpdatingIncomingEvent;

		public BaseOptionalOnlyKind UpdatingIncomingEvent
		{
			get
			{
				if (_UpdatingIncomingEvent == null)
				{
					_UpdatingIncomingEvent = typedRuleSet.BaseOptionalOnlyKind("Root()", "UpdatingIncomingEvent");
				}
				return _UpdatingIncomingEvent;
			}
		}

		private BaseOptionalOnlyKind _KeyUpdatingIncomingEvent;

		public BaseOptionalOnlyKind KeyUpdatingIncomingEvent
		{
			get
			{
				if (_KeyUpdatingIncomingEvent == null)
				{
					_KeyUpdatingIncomingEvent = typedRuleSet.BaseOptionalOnlyKind("Root()", "KeyUpdatingIncomingEvent");
				}
				return _KeyUpdatingIncomingEvent;
			}
		}

		private BaseOptionalOnlyKind _TypedNodeAction;

		public BaseOptionalOnlyKind TypedNodeAction
		{
			get
			{
				if (_TypedNodeAction == null)
				{
					_TypedNodeAction = typedRuleSet.BaseOptionalOnlyKind("Root()", "TypedNodeAction");
				}
				return _TypedNodeAction;
			}
		}

		private BaseOptionalOnlyKind _TreeKeyEvaluator;

		/// <summary>
		/// TreeKeyEvaluator is optional-only. PropertyEvaluator, KeyKindEvaluator,
		/// OneToOneEvaluator and OneToOneAttributeEvaluator are base link kinds, and
		/// FieldEvaluator, StateEvaluator, TriggerEvaluator and the rest are mode link kinds.
		/// </summary>
		public BaseOptionalOnlyKind TreeKeyEvaluator
		{
			get
			{
				if (_TreeKeyEvaluator == null)
				{
					_TreeKeyEvaluator = typedRuleSet.BaseOptionalOnlyKind("Root()", "TreeKeyEvaluator");
				}
				return _TreeKeyEvaluator;
			}
		}

		/// <summary>
		/// Edge and node-action kinds from here use the ModeOptionalOnlyKind wrapper.
		/// </summary>
		private ModeOptionalOnlyKind _TreeEdge;

		public ModeOptionalOnlyKind TreeEdge
		{
			get
			{
				if (_TreeEdge == null)
				{
					_TreeEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "TreeEdge");
				}
				return _TreeEdge;
			}
		}

		private ModeOptionalOnlyKind _OnlyEdge;

		public ModeOptionalOnlyKind OnlyEdge
		{
			get
			{
				if (_OnlyEdge == null)
				{
					_OnlyEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "OnlyEdge");
				}
				return _OnlyEdge;
			}
		}

		private ModeOptionalOnlyKind _LinkEdge;

		public ModeOptionalOnlyKind LinkEdge
		{
			get
			{
				if (_LinkEdge == null)
				{
					_LinkEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "LinkEdge");
				}
				return _LinkEdge;
			}
		}

		private ModeOptionalOnlyKind _HeapEdge;

		public ModeOptionalOnlyKind HeapEdge
		{
			get
			{
				if (_HeapEdge == null)
				{
					_HeapEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "HeapEdge");
				}
				return _HeapEdge;
			}
		}

		private ModeOptionalOnlyKind _StateEdge;

		public ModeOptionalOnlyKind StateEdge
		{
			get
			{
				if (_StateEdge == null)
				{
					_StateEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "StateEdge");
				}
				return _StateEdge;
			}
		}

		private ModeOptionalOnlyKind _ForwardEdge;

		/// <summary>
		/// ForwardEdge and BackwardEdge form a pair, and the pattern repeats for tree, only, link,
		/// heap and state edges. Each direction is its own kind and cache, so code that needs both
		/// directions reads both accessors.
		/// </summary>
		public ModeOptionalOnlyKind ForwardEdge
		{
			get
			{
				if (_ForwardEdge == null)
				{
					_ForwardEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "ForwardEdge");
				}
				return _ForwardEdge;
			}
		}

		private ModeOptionalOnlyKind _BackwardEdge;

		public ModeOptionalOnlyKind BackwardEdge
		{
			get
			{
				if (_BackwardEdge == null)
				{
					_BackwardEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "BackwardEdge");
				}
				return _BackwardEdge;
			}
		}

		private ModeOptionalOnlyKind _ForwardTreeEdge;

		public ModeOptionalOnlyKind ForwardTreeEdge
		{
			get
			{
				if (_ForwardTreeEdge == null)
				{
					_ForwardTreeEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "ForwardTreeEdge");
				}
				return _ForwardTreeEdge;
			}
		}

		private ModeOptionalOnlyKind _BackwardTreeEdge;

		public ModeOptionalOnlyKind BackwardTreeEdge
		{
			get
			{
				if (_BackwardTreeEdge == null)
				{
					_BackwardTreeEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "BackwardTreeEdge");
				}
				return _BackwardTreeEdge;
			}
		}

		private ModeOptionalOnlyKind _ForwardOnlyEdge;

		public ModeOptionalOnlyKind ForwardOnlyEdge
		{
			get
			{
				if (_ForwardOnlyEdge == null)
				{
					_ForwardOnlyEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "ForwardOnlyEdge");
				}
				return _ForwardOnlyEdge;
			}
		}

		private ModeOptionalOnlyKind _BackwardOnlyEdge;

		public ModeOptionalOnlyKind BackwardOnlyEdge
		{
			get
			{
				if (_BackwardOnlyEdge == null)
				{
					_BackwardOnlyEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "BackwardOnlyEdge");
				}
				return _BackwardOnlyEdge;
			}
		}

		private ModeOptionalOnlyKind _ForwardLinkEdge;

		public ModeOptionalOnlyKind ForwardLinkEdge
		{
			get
			{
				if (_ForwardLinkEdge == null)
				{
					_ForwardLinkEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "ForwardLinkEdge");
				}
				return _ForwardLinkEdge;
			}
		}

		private ModeOptionalOnlyKind _BackwardLinkEdge;

		public ModeOptionalOnlyKind BackwardLinkEdge
		{
			get
			{
				if (_BackwardLinkEdge == null)
				{
					_BackwardLinkEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "BackwardLinkEdge");
				}
				return _BackwardLinkEdge;
			}
		}

		private ModeOptionalOnlyKind _ForwardHeapEdge;

		public ModeOptionalOnlyKind ForwardHeapEdge
		{
			get
			{
				if (_ForwardHeapEdge == null)
				{
					_ForwardHeapEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "ForwardHeapEdge");
				}
				return _ForwardHeapEdge;
			}
		}

		private ModeOptionalOnlyKind _BackwardHeapEdge;

		public ModeOptionalOnlyKind BackwardHeapEdge
		{
			get
			{
				if (_BackwardHeapEdge == null)
				{
					_BackwardHeapEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "BackwardHeapEdge");
				}
				return _BackwardHeapEdge;
			}
		}

		private ModeOptionalOnlyKind _ForwardStateEdge;

		public ModeOptionalOnlyKind ForwardStateEdge
		{
			get
			{
				if (_ForwardStateEdge == null)
				{
					_ForwardStateEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "ForwardStateEdge");
				}
				return _ForwardStateEdge;
			}
		}

		private ModeOptionalOnlyKind _BackwardStateEdge;

		public ModeOptionalOnlyKind BackwardStateEdge
		{
			get
			{
				if (_BackwardStateEdge == null)
				{
					_BackwardStateEdge = typedRuleSet.ModeOptionalOnlyKind("Root()", "BackwardStateEdge");
				}
				return _BackwardStateEdge;
			}
		}

		private ModeOptionalOnlyKind _InsertingNodeAction;

		/// <summary>
		/// InsertingNodeAction and UpdatingNodeAction have Tree, Only, Link and Heap forms, with
		/// TreeNodeAction and its siblings between them. All of them use the mode optional-only
		/// factory, unlike TypedNodeAction above, which is base optional-only.
		/// </summary>
		public ModeOptionalOnlyKind InsertingNodeAction
		{
			get
			{
				if (_InsertingNodeAction == null)
				{
					_InsertingNodeAction = typedRuleSet.ModeOptionalOnlyKind("Root()", "InsertingNodeAction");
				}
				return _InsertingNodeAction;
			}
		}

		private ModeOptionalOnlyKind _UpdatingNodeAction;

		public ModeOptionalOnlyKind UpdatingNodeAction
		{
			get
			{
				if (_UpdatingNodeAction == null)
				{
					_UpdatingNodeAction = typedRuleSet.ModeOptionalOnlyKind("Root()", "UpdatingNodeAction");
				}
				return _UpdatingNodeAction;
			}
		}

		private ModeOptionalOnlyKind _TreeNodeAction;

		public ModeOptionalOnlyKind TreeNodeAction
		{
			get
			{
				if (_TreeNodeAction == null)
				{
					_TreeNodeAction = typedRuleSet.ModeOptionalOnlyKind("Root()", "TreeNodeAction");
				}
				return _TreeNodeAction;
			}
		}

		private ModeOptionalOnlyKind _OnlyNodeAction;

		public ModeOptionalOnlyKind OnlyNodeAction
		{
			get
			{
				if (_OnlyNodeAction == null)
				{
					_OnlyNodeAction = typedRuleSet.ModeOptionalOnlyKind("Root()", "OnlyNodeAction");
				}
				return _OnlyNodeAction;
			}
		}

		private ModeOptionalOnlyKind _LinkNodeAction;

		public ModeOptionalOnlyKind LinkNodeAction
		{
			get
			{
				if (_LinkNodeAction == null)
				{
					_LinkNodeAction = typedRuleSet.ModeOptionalOnlyKind("Root()", "LinkNodeAction");
				}
				return _LinkNodeAction;
			}
		}

		private ModeOptionalOnlyKind _HeapNodeAction;

		public ModeOptionalOnlyKind HeapNodeAction
		{
			get
			{
				if (_HeapNodeAction == null)
				{
					_HeapNodeAction = typedRuleSet.ModeOptionalOnlyKind("Root()", "HeapNodeAction");
				}
				return _HeapNodeAction;
			}
		}

		private ModeOptionalOnlyKind _InsertingTreeNodeAction;

		public ModeOptionalOnlyKind InsertingTreeNodeAction
		{
			get
			{
				if (_InsertingTreeNodeAction == null)
				{
					_InsertingTreeNodeAction = typedRuleSet.ModeOptionalOnlyKind("Root()", "InsertingTreeNodeAction");
				}
				return _InsertingTreeNodeAction;
			}
		}

		private ModeOptionalOnlyKind _InsertingOnlyNodeAction;

		public ModeOptionalOnlyKind InsertingOnlyNodeAction
		{
			get
			{
				if (_InsertingOnlyNodeAction == null)
				{
					_InsertingOnlyNodeAction = typedRuleSet.ModeOptionalOnlyKind("Root()", "InsertingOnlyNodeAction");
				}
				return _InsertingOnlyNodeAction;
			}
		}

		private ModeOptionalOnlyKind _InsertingLinkNodeAction;

		public ModeOptionalOnlyKind InsertingLinkNodeAction
		{
			get
			{
				if (_InsertingLinkNodeAction == null)
				{
					_InsertingLinkNodeAction = typedRuleSet.ModeOptionalOnlyKind("Root()", "InsertingLinkNodeAction");
				}
				return _InsertingLinkNodeAction;
			}
		}

		private ModeOptionalOnlyKind _InsertingHeapNodeAction;

		public ModeOptionalOnlyKind InsertingHeapNodeAction
		{
			get
			{
				if (_InsertingHeapNodeAction == null)
				{
					_InsertingHeapNodeAction = typedRuleSet.ModeOptionalOnlyKind("Root()", "InsertingHeapNodeAction");
				}
				return _InsertingHeapNodeAction;
			}
		}

		private ModeOptionalOnlyKind _UpdatingTreeNodeAction;

		public ModeOptionalOnlyKind UpdatingTreeNodeAction
		{
			get
			{
				if (_UpdatingTreeNodeAction == null)
				{
					_UpdatingTreeNodeAction = typedRuleSet.ModeOptionalOnlyKind("Root()", "UpdatingTreeNodeAction");
				}
				return _UpdatingTreeNodeAction;
			}
		}

		private ModeOptionalOnlyKind _UpdatingOnlyNodeAction;

		public ModeOptionalOnlyKind UpdatingOnlyNodeAction
		{
			get
			{
				if (_UpdatingOnlyNodeAction == null)
				{
					_UpdatingOnlyNodeAction = typedRuleSet.ModeOptionalOnlyKind("Root()", "UpdatingOnlyNodeAction");
				}
				return _UpdatingOnlyNodeAction;
			}
		}

		private ModeOptionalOnlyKind _UpdatingLinkNodeAction;

		public ModeOptionalOnlyKind UpdatingLinkNodeAction
		{
			get
			{
				if (_UpdatingLinkNodeAction == null)
				{
					_UpdatingLinkNodeAction = typedRuleSet.ModeOptionalOnlyKind("Root()", "UpdatingLinkNodeAction");
				}
				return _UpdatingLinkNodeAction;
			}
		}

		private ModeOptionalOnlyKind _UpdatingHeapNodeAction;

		public ModeOptionalOnlyKind UpdatingHeapNodeAction
		{
			get
			{
				if (_UpdatingHeapNodeAction == null)
				{
					_UpdatingHeapNodeAction = typedRuleSet.ModeOptionalOnlyKind("Root()", "UpdatingHeapNodeAction");
				}
				return _UpdatingHeapNodeAction;
			}
		}

		/// <summary>
		/// Kinds from here use the BaseLinkKind wrapper.
		/// </summary>
		private BaseLinkKind _LinkBetweenAccessAndRole;

		/// <summary>
		/// Link kinds from here on are fetched with BaseLinkKind. Access is a string-tree kind and
		/// Role is a heap kind, and this accessor resolves neither.
		/// </summary>
		public BaseLinkKind LinkBetweenAccessAndRole
		{
			get
			{
				if (_LinkBetweenAccessAndRole == null)
				{
					_LinkBetweenAccessAndRole = typedRuleSet.BaseLinkKind("Root()", "LinkBetweenAccessAndRole");
				}
				return _LinkBetweenAccessAndRole;
			}
		}

		private BaseLinkKind _IconFiltering;

		public BaseLinkKind IconFiltering
		{
			get
			{
				if (_IconFiltering == null)
				{
					_IconFiltering = typedRuleSet.BaseLinkKind("Root()", "IconFiltering");
				}
				return _IconFiltering;
			}
		}

		private BaseLinkKind _DsetaClassFiltering;

		/// <summary>
		/// DsetaClassFilteringGlobal attaches its handlers through Structure.DsetaClassFiltering
		/// and casts fired nodes to LinkNode, which agrees with the link factory used here.
		/// </summary>
		public BaseLinkKind DsetaClassFiltering
		{
			get
			{
				if (_DsetaClassFiltering == null)
				{
					_DsetaClassFiltering = typedRuleSet.BaseLinkKind("Root()", "DsetaClassFiltering");
				}
				return _DsetaClassFiltering;
			}
		}

		private BaseLinkKind _ContributionLink;

		public BaseLinkKind ContributionLink
		{
			get
			{
				if (_ContributionLink == null)
				{
					_ContributionLink = typedRuleSet.BaseLinkKind("Root()", "ContributionLink");
				}
				return _ContributionLink;
			}
		}

		private BaseLinkKind _LinkBetweenModeAndCore;

		/// <summary>
		/// The suffixed kinds such as LinkBetweenModeAndCore_Tree_Tree further down are mode link
		/// kinds. Reading this base link kind does not resolve any of them.
		/// </summary>
		public BaseLinkKind LinkBetweenModeAndCore
		{
			get
			{
				if (_LinkBetweenModeAndCore == null)
				{
					_LinkBetweenModeAndCore = typedRuleSet.BaseLinkKind("Root()", "LinkBetweenModeAndCore");
				}
				return _LinkBetweenModeAndCore;
			}
		}

		private BaseLinkKind _ApplyingOfInheritance;

		/// <summary>
		/// The mode link forms of ApplyingOfInheritance take one suffix (_Tree, _MandatoryOnly,
		/// _OptionalOnly), while those of LinkBetweenModeAndCore and ModeGenesis take two. Each
		/// string is passed exactly as written.
		/// </summary>
		public BaseLinkKind ApplyingOfInheritance
		{
			get
			{
				if (_ApplyingOfInheritance == null)
				{
					_ApplyingOfInheritance = typedRuleSet.BaseLinkKind("Root()", "ApplyingOfInheritance");
				}
				return _ApplyingOfInheritance;
			}
		}

		private BaseLinkKind _ModeGenesis;

		public BaseLinkKind ModeGenesis
		{
			get
			{
				if (_ModeGenesis == null)
				{
					_ModeGenesis = typedRuleSet.BaseLinkKind("Root()", "ModeGenesis");
				}
				return _ModeGenesis;
			}
		}

		private BaseLinkKind _KeyKindConstraint;

		public BaseLinkKind KeyKindConstraint
		{
			get
			{
				if (_KeyKindConstraint == null)
				{
					_KeyKindConstraint = typedRuleSet.BaseLinkKind("Root()", "KeyKindConstraint");
				}
				return _KeyKindConstraint;
			}
		}

		private BaseLinkKind _PropertyGroup;

		public BaseLinkKind PropertyGroup
		{
			get
			{
				if (_PropertyGroup == null)
				{
					_PropertyGroup = typedRuleSet.BaseLinkKind("Root()", "PropertyGroup");
				}
				return _PropertyGroup;
			}
		}

		private BaseLinkKind _ClientAddOnRoleKind;

		public BaseLinkKind ClientAddOnRoleKind
		{
			get
			{
				if (_ClientAddOnRoleKind == null)
				{
					_ClientAddOnRoleKind = typedRuleSet.BaseLinkKind("Root()", "ClientAddOnRoleKind");
				}
				return _ClientAddOnRoleKind;
			}
		}

		private BaseLinkKind _PlugInRoleKind;

		public BaseLinkKind PlugInRoleKind
		{
			get
			{
				if (_PlugInRoleKind == null)
				{
					_PlugInRoleKind = typedRuleSet.BaseLinkKind("Root()", "PlugInRoleKind");
				}
				return _PlugInRoleKind;
			}
		}

		private BaseLinkKind _PublicRoleKind;

		public BaseLinkKind PublicRoleKind
		{
			get
			{
				if (_PublicRoleKind == null)
				{
					_PublicRoleKind = typedRuleSet.BaseLinkKind("Root()", "PublicRoleKind");
				}
				return _PublicRoleKind;
			}
		}

		private BaseLinkKind _Edge;

		public BaseLinkKind Edge
		{
			get
			{
				if (_Edge == null)
				{
					_Edge = typedRuleSet.BaseLinkKind("Root()", "Edge");
				}
				return _Edge;
			}
		}

		private BaseLinkKind _View;

		/// <summary>
		/// View is a base link kind, and so is ConfiguredView. TreeView, OnlyView, LinkView and
		/// HeapView are mode link kinds.
		/// </summary>
		public BaseLinkKind View
		{
			get
			{
				if (_View == null)
				{
					_View = typedRuleSet.BaseLinkKind("Root()", "View");
				}
				return _View;
			}
		}

		private BaseLinkKind _PropertyColumn;

		public BaseLinkKind PropertyColumn
		{
			get
			{
				if (_PropertyColumn == null)
				{
					_PropertyColumn = typedRuleSet.BaseLinkKind("Root()", "PropertyColumn");
				}
				return _PropertyColumn;
			}
		}

		private BaseLinkKind _KeyParentNodeColumn;

		public BaseLinkKind KeyParentNodeColumn
		{
			get
			{
				if (_KeyParentNodeColumn == null)
				{
					_KeyParentNodeColumn = typedRuleSet.BaseLinkKind("Root()", "KeyParentNodeColumn");
				}
				return _KeyParentNodeColumn;
			}
		}

		private BaseLinkKind _ChildLinkNodesColumn;

		public BaseLinkKind ChildLinkNodesColumn
		{
			get
			{
				if (_ChildLinkNodesColumn == null)
				{
					_ChildLinkNodesColumn = typedRuleSet.BaseLinkKind("Root()", "ChildLinkNodesColumn");
				}
				return _ChildLinkNodesColumn;
			}
		}

		private BaseLinkKind _ContributorNodeColumnContributor;

		public BaseLinkKind ContributorNodeColumnContributor
		{
			get
			{
				if (_ContributorNodeColumnContributor == null)
				{
					_ContributorNodeColumnContributor = typedRuleSet.BaseLinkKind("Root()", "ContributorNodeColumnContributor");
				}
				return _ContributorNodeColumnContributor;
			}
		}

		private BaseLinkKind _UniqueChildMergedViewColumn;

		public BaseLinkKind UniqueChildMergedViewColumn
		{
			get
			{
				if (_UniqueChildMergedViewColumn == null)
				{
					_UniqueChildMergedViewColumn = typedRuleSet.BaseLinkKind("Root()", "UniqueChildMergedViewColumn");
				}
				return _UniqueChildMergedViewColumn;
			}
		}

		private BaseLinkKind _ConfiguredView;

		public BaseLinkKind ConfiguredView
		{
			get
			{
				if (_ConfiguredView == null)
				{
					_ConfiguredView = typedRuleSet.BaseLinkKind("Root()", "ConfiguredView");
				}
				return _ConfiguredView;
			}
		}

		private BaseLinkKind _SqlFunctionInfo;

		public BaseLinkKind SqlFunctionInfo
		{
			get
			{
				if (_SqlFunctionInfo == null)
				{
					_SqlFunctionInfo = typedRuleSet.BaseLinkKind("Root()", "SqlFunctionInfo");
				}
				return _SqlFunctionInfo;
			}
		}

		private BaseLinkKind _PropertyEvaluator;

		public BaseLinkKind PropertyEvaluator
		{
			get
			{
				if (_PropertyEvaluator == null)
				{
					_PropertyEvaluator = typedRuleSet.BaseLinkKind("Root()", "PropertyEvaluator");
				}
				return _PropertyEvaluator;
			}
		}

		private BaseLinkKind _KeyKindEvaluator;

		public BaseLinkKind KeyKindEvaluator
		{
			get
			{
				if (_KeyKindEvaluator == null)
				{
					_KeyKindEvaluator = typedRuleSet.BaseLinkKind("Root()", "KeyKindEvaluator");
				}
				return _KeyKindEvaluator;
			}
		}

		private BaseLinkKind _OneToOneEvaluator;

		public BaseLinkKind OneToOneEvaluator
		{
			get
			{
				if (_OneToOneEvaluator == null)
				{
					_OneToOneEvaluator = typedRuleSet.BaseLinkKind("Root()", "OneToOneEvaluator");
				}
				return _OneToOneEvaluator;
			}
		}

		private BaseLinkKind _OneToOneAttributeEvaluator;

		public BaseLinkKind OneToOneAttributeEvaluator
		{
			get
			{
				if (_OneToOneAttributeEvaluator == null)
				{
					_OneToOneAttributeEvaluator = typedRuleSet.BaseLinkKind("Root()", "OneToOneAttributeEvaluator");
				}
				return _OneToOneAttributeEvaluator;
			}
		}

		private BaseLinkKind _SqlArgumentInfo;

		public BaseLinkKind SqlArgumentInfo
		{
			get
			{
				if (_SqlArgumentInfo == null)
				{
					_SqlArgumentInfo = typedRuleSet.BaseLinkKind("Root()", "SqlArgumentInfo");
				}
				return _SqlArgumentInfo;
			}
		}

		/// <summary>
		/// Names with _Tree_Tree, _MandatoryOnly and similar suffixes are separate kinds in the
		/// model, each looked up by its full name.
		/// </summary>
		private ModeLinkKind _LinkBetweenModeAndCore_Tree_Tree;

		/// <summary>
		/// The underscores are part of the name that is looked up. The string is passed as written,
		/// and nothing here splits it.
		/// </summary>
		public ModeLinkKind LinkBetweenModeAndCore_Tree_Tree
		{
			get
			{
				if (_LinkBetweenModeAndCore_Tree_Tree == null)
				{
					_LinkBetweenModeAndCore_Tree_Tree = typedRuleSet.ModeLinkKind("Root()", "LinkBetweenModeAndCore_Tree_Tree");
				}
				return _LinkBetweenModeAndCore_Tree_Tree;
			}
		}

		private ModeLinkKind _LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly;

		public ModeLinkKind LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly
		{
			get
			{
				if (_LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly == null)
				{
					_LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly = typedRuleSet.ModeLinkKind("Root()", "LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly");
				}
				return _LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly;
			}
		}

		private ModeLinkKind _LinkBetweenModeAndCore_OptionalOnly_OptionalOnly;

		public ModeLinkKind LinkBetweenModeAndCore_OptionalOnly_OptionalOnly
		{
			get
			{
				if (_LinkBetweenModeAndCore_OptionalOnly_OptionalOnly == null)
				{
					_LinkBetweenModeAndCore_OptionalOnly_OptionalOnly = typedRuleSet.ModeLinkKind("Root()", "LinkBetweenModeAndCore_OptionalOnly_OptionalOnly");
				}
				return _LinkBetweenModeAndCore_OptionalOnly_OptionalOnly;
			}
		}

		private ModeLinkKind _LinkBetweenModeAndCore_Link_Link;

		public ModeLinkKind LinkBetweenModeAndCore_Link_Link
		{
			get
			{
				if (_LinkBetweenModeAndCore_Link_Link == null)
				{
					_LinkBetweenModeAndCore_Link_Link = typedRuleSet.ModeLinkKind("Root()", "LinkBetweenModeAndCore_Link_Link");
				}
				return _LinkBetweenModeAndCore_Link_Link;
			}
		}

		private ModeLinkKind _ApplyingOfInheritance_Tree;

		public ModeLinkKind ApplyingOfInheritance_Tree
		{
			get
			{
				if (_ApplyingOfInheritance_Tree == null)
				{
					_ApplyingOfInheritance_Tree = typedRuleSet.ModeLinkKind("Root()", "ApplyingOfInheritance_Tree");
				}
				return _ApplyingOfInheritance_Tree;
			}
		}

		private ModeLinkKind _ApplyingOfInheritance_MandatoryOnly;

		public ModeLinkKind ApplyingOfInheritance_MandatoryOnly
		{
			get
			{
				if (_ApplyingOfInheritance_MandatoryOnly == null)
				{
					_ApplyingOfInheritance_MandatoryOnly = typedRuleSet.ModeLinkKind("Root()", "ApplyingOfInheritance_MandatoryOnly");
				}
				return _ApplyingOfInheritance_MandatoryOnly;
			}
		}

		private ModeLinkKind _ApplyingOfInheritance_OptionalOnly;

		public ModeLinkKind ApplyingOfInheritance_OptionalOnly
		{
			get
			{
				if (_ApplyingOfInheritance_OptionalOnly == null)
				{
					_ApplyingOfInheritance_OptionalOnly = typedRuleSet.ModeLinkKind("Root()", "ApplyingOfInheritance_OptionalOnly");
				}
				return _ApplyingOfInheritance_OptionalOnly;
			}
		}

		private ModeLinkKind _ModeGenesis_Tree_Tree;

		public ModeLinkKind ModeGenesis_Tree_Tree
		{
			get
			{
				if (_ModeGenesis_Tree_Tree == null)
				{
					_ModeGenesis_Tree_Tree = typedRuleSet.ModeLinkKind("Root()", "ModeGenesis_Tree_Tree");
				}
				return _ModeGenesis_Tree_Tree;
			}
		}

		private ModeLinkKind _ModeGenesis_MandatoryOnly_MandatoryOnly;

		public ModeLinkKind ModeGenesis_MandatoryOnly_MandatoryOnly
		{
			get
			{
				if (_ModeGenesis_MandatoryOnly_MandatoryOnly == null)
				{
					_ModeGenesis_MandatoryOnly_MandatoryOnly = typedRuleSet.ModeLinkKind("Root()", "ModeGenesis_MandatoryOnly_MandatoryOnly");
				}
				return _ModeGenesis_MandatoryOnly_MandatoryOnly;
			}
		}

		private ModeLinkKind _ModeGenesis_OptionalOnly_OptionalOnly;

		public ModeLinkKind ModeGenesis_OptionalOnly_OptionalOnly
		{
			get
			{
				if (_ModeGenesis_OptionalOnly_OptionalOnly == null)
				{
					_ModeGenesis_OptionalOnly_OptionalOnly = typedRuleSet.ModeLinkKind("Root()", "ModeGenesis_OptionalOnly_OptionalOnly");
				}
				return _ModeGenesis_OptionalOnly_OptionalOnly;
			}
		}

		private ModeLinkKind _TreeView;

		public ModeLinkKind TreeView
		{
			get
			{
				if (_TreeView == null)
				{
					_TreeView = typedRuleSet.ModeLinkKind("Root()", "TreeView");
				}
				return _TreeView;
			}
		}

		private ModeLinkKind _OnlyView;

		public ModeLinkKind OnlyView
		{
			get
			{
				if (_OnlyView == null)
				{
					_OnlyView = typedRuleSet.ModeLinkKind("Root()", "OnlyView");
				}
				return _OnlyView;
			}
		}

		private ModeLinkKind _LinkView;

		public ModeLinkKind LinkView
		{
			get
			{
				if (_LinkView == null)
				{
					_LinkView = typedRuleSet.ModeLinkKind("Root()", "LinkView");
				}
				return _LinkView;
			}
		}

		private ModeLinkKind _HeapView;

		public ModeLinkKind HeapView
		{
			get
			{
				if (_HeapView == null)
				{
					_HeapView = typedRuleSet.ModeLinkKind("Root()", "HeapView");
				}
				return _HeapView;
			}
		}

		private ModeLinkKind _FieldColumn;

		/// <summary>
		/// FieldColumnGlobal goes through Structure.FieldColumn and casts fired nodes to LinkNode,
		/// which is in line with the mode link factory used here. FieldColumn, StateColumn and
		/// TriggerColumn form one set of mode link columns.
		/// </summary>
		public ModeLinkKind FieldColumn
		{
			get
			{
				if (_FieldColumn == null)
				{
					_FieldColumn = typedRuleSet.ModeLinkKind("Root()", "FieldColumn");
				}
				return _FieldColumn;
			}
		}

		private ModeLinkKind _StateColumn;

		public ModeLinkKind StateColumn
		{
			get
			{
				if (_StateColumn == null)
				{
					_StateColumn = typedRuleSet.ModeLinkKind("Root()", "StateColumn");
				}
				return _StateColumn;
			}
		}

		private ModeLinkKind _TriggerColumn;

		public ModeLinkKind TriggerColumn
		{
			get
			{
				if (_TriggerColumn == null)
				{
					_TriggerColumn = typedRuleSet.ModeLinkKind("Root()", "TriggerColumn");
				}
				return _TriggerColumn;
			}
		}

		private ModeLinkKind _DataTypeGetterExpressionColumn;

		public ModeLinkKind DataTypeGetterExpressionColumn
		{
			get
			{
				if (_DataTypeGetterExpressionColumn == null)
				{
					_DataTypeGetterExpressionColumn = typedRuleSet.ModeLinkKind("Root()", "DataTypeGetterExpressionColumn");
				}
				return _DataTypeGetterExpressionColumn;
			}
		}

		private ModeLinkKind _SingleNodeGetterExpressionColumn;

		public ModeLinkKind SingleNodeGetterExpressionColumn
		{
			get
			{
				if (_SingleNodeGetterExpressionColumn == null)
				{
					_SingleNodeGetterExpressionColumn = typedRuleSet.ModeLinkKind("Root()", "SingleNodeGetterExpressionColumn");
				}
				return _SingleNodeGetterExpressionColumn;
			}
		}

		private ModeLinkKind _NodeListGetterExpressionColumn;

		public ModeLinkKind NodeListGetterExpressionColumn
		{
			get
			{
				if (_NodeListGetterExpressionColumn == null)
				{
					_NodeListGetterExpressionColumn = typedRuleSet.ModeLinkKind("Root()", "NodeListGetterExpressionColumn");
				}
				return _NodeListGetterExpressionColumn;
			}
		}

		private ModeLinkKind _SqlScriptInfo;

		public ModeLinkKind SqlScriptInfo
		{
			get
			{
				if (_SqlScriptInfo == null)
				{
					_SqlScriptInfo = typedRuleSet.ModeLinkKind("Root()", "SqlScriptInfo");
				}
				return _SqlScriptInfo;
			}
		}

		private ModeLinkKind _SqlProcedureInfo;

		public ModeLinkKind SqlProcedureInfo
		{
			get
			{
				if (_SqlProcedureInfo == null)
				{
					_SqlProcedureInfo = typedRuleSet.ModeLinkKind("Root()", "SqlProcedureInfo");
				}
				return _SqlProcedureInfo;
			}
		}

		private ModeLinkKind _SqlScriptReaderInfo;

		public ModeLinkKind SqlScriptReaderInfo
		{
			get
			{
				if (_SqlScriptReaderInfo == null)
				{
					_SqlScriptReaderInfo = typedRuleSet.ModeLinkKind("Root()", "SqlScriptReaderInfo");
				}
				return _SqlScriptReaderInfo;
			}
		}

		private ModeLinkKind _SqlScriptNonQueryInfo;

		public ModeLinkKind SqlScriptNonQueryInfo
		{
			get
			{
				if (_SqlScriptNonQueryInfo == null)
				{
					_SqlScriptNonQueryInfo = typedRuleSet.ModeLinkKind("Root()", "SqlScriptNonQueryInfo");
				}
				return _SqlScriptNonQueryInfo;
			}
		}

		private ModeLinkKind _SqlProcedureNonQueryInfo;

		public ModeLinkKind SqlProcedureNonQueryInfo
		{
			get
			{
				if (_SqlProcedureNonQueryInfo == null)
				{
					_SqlProcedureNonQueryInfo = typedRuleSet.ModeLinkKind("Root()", "SqlProcedureNonQueryInfo");
				}
				return _SqlProcedureNonQueryInfo;
			}
		}

		private ModeLinkKind _SqlProcedureReaderInfo;

		public ModeLinkKind SqlProcedureReaderInfo
		{
			get
			{
				if (_SqlProcedureReaderInfo == null)
				{
					_SqlProcedureReaderInfo = typedRuleSet.ModeLinkKind("Root()", "SqlProcedureReaderInfo");
				}
				return _SqlProcedureReaderInfo;
			}
		}

		private ModeLinkKind _FieldEvaluator;

		public ModeLinkKind FieldEvaluator
		{
			get
			{
				if (_FieldEvaluator == null)
				{
					_FieldEvaluator = typedRuleSet.ModeLinkKind("Root()", "FieldEvaluator");
				}
				return _FieldEvaluator;
			}
		}

		private ModeLinkKind _StateEvaluator;

		public ModeLinkKind StateEvaluator
		{
			get
			{
				if (_StateEvaluator == null)
				{
					_StateEvaluator = typedRuleSet.ModeLinkKind("Root()", "StateEvaluator");
				}
				return _StateEvaluator;
			}
		}

		private ModeLinkKind _TriggerEvaluator;

		public ModeLinkKind TriggerEvaluator
		{
			get
			{
				if (_TriggerEvaluator == null)
				{
					_TriggerEvaluator = typedRuleSet.ModeLinkKind("Root()", "TriggerEvaluator");
				}
				return _TriggerEvaluator;
			}
		}

		private ModeLinkKind _OnlyEvaluator;

		public ModeLinkKind OnlyEvaluator
		{
			get
			{
				if (_OnlyEvaluator == null)
				{
					_OnlyEvaluator = typedRuleSet.ModeLinkKind("Root()", "OnlyEvaluator");
				}
				return _OnlyEvaluator;
			}
		}

		private ModeLinkKind _HeapEvaluator;

		public ModeLinkKind HeapEvaluator
		{
			get
			{
				if (_HeapEvaluator == null)
				{
					_HeapEvaluator = typedRuleSet.ModeLinkKind("Root()", "HeapEvaluator");
				}
				return _HeapEvaluator;
			}
		}

		private ModeLinkKind _OneToOneFieldEvaluator;

		public ModeLinkKind OneToOneFieldEvaluator
		{
			get
			{
				if (_OneToOneFieldEvaluator == null)
				{
					_OneToOneFieldEvaluator = typedRuleSet.ModeLinkKind("Root()", "OneToOneFieldEvaluator");
				}
				return _OneToOneFieldEvaluator;
			}
		}

		private ModeLinkKind _OneToOneStateEvaluator;

		public ModeLinkKind OneToOneStateEvaluator
		{
			get
			{
				if (_OneToOneStateEvaluator == null)
				{
					_OneToOneStateEvaluator = typedRuleSet.ModeLinkKind("Root()", "OneToOneStateEvaluator");
				}
				return _OneToOneStateEvaluator;
			}
		}

		private ModeLinkKind _OnlyFieldEvaluator;

		public ModeLinkKind OnlyFieldEvaluator
		{
			get
			{
				if (_OnlyFieldEvaluator == null)
				{
					_OnlyFieldEvaluator = typedRuleSet.ModeLinkKind("Root()", "OnlyFieldEvaluator");
				}
				return _OnlyFieldEvaluator;
			}
		}

		private ModeLinkKind _OnlyStateEvaluator;

		public ModeLinkKind OnlyStateEvaluator
		{
			get
			{
				if (_OnlyStateEvaluator == null)
				{
					_OnlyStateEvaluator = typedRuleSet.ModeLinkKind("Root()", "OnlyStateEvaluator");
				}
				return _OnlyStateEvaluator;
			}
		}

		private ModeLinkKind _HeapFieldEvaluator;

		public ModeLinkKind HeapFieldEvaluator
		{
			get
			{
				if (_HeapFieldEvaluator == null)
				{
					_HeapFieldEvaluator = typedRuleSet.ModeLinkKind("Root()", "HeapFieldEvaluator");
				}
				return _HeapFieldEvaluator;
			}
		}

		private ModeLinkKind _HeapStateEvaluator;

		public ModeLinkKind HeapStateEvaluator
		{
			get
			{
				if (_HeapStateEvaluator == null)
				{
					_HeapStateEvaluator = typedRuleSet.ModeLinkKind("Root()", "HeapStateEvaluator");
				}
				return _HeapStateEvaluator;
			}
		}

		/// <summary>
		/// Kinds from here use the BaseHeapKind wrapper.
		/// </summary>
		private BaseHeapKind _Config;

		/// <summary>
		/// Heap kinds from here on use BaseHeapKind. ConfigPriority is a different kind in the
		/// rank-tree group and is not reached through Config.
		/// </summary>
		public BaseHeapKind Config
		{
			get
			{
				if (_Config == null)
				{
					_Config = typedRuleSet.BaseHeapKind("Root()", "Config");
				}
				return _Config;
			}
		}

		private BaseHeapKind _ModePrefix;

		public BaseHeapKind ModePrefix
		{
			get
			{
				if (_ModePrefix == null)
				{
					_ModePrefix = typedRuleSet.BaseHeapKind("Root()", "ModePrefix");
				}
				return _ModePrefix;
			}
		}

		private BaseHeapKind _Role;

		public BaseHeapKind Role
		{
			get
			{
				if (_Role == null)
				{
					_Role = typedRuleSet.BaseHeapKind("Root()", "Role");
				}
				return _Role;
			}
		}

		private BaseHeapKind _DsetaClass;

		public BaseHeapKind DsetaClass
		{
			get
			{
				if (_DsetaClass == null)
				{
					_DsetaClass = typedRuleSet.BaseHeapKind("Root()", "DsetaClass");
				}
				return _DsetaClass;
			}
		}

		private BaseHeapKind _Column;

		public BaseHeapKind Column
		{
			get
			{
				if (_Column == null)
				{
					_Column = typedRuleSet.BaseHeapKind("Root()", "Column");
				}
				return _Column;
			}
		}

		private BaseHeapKind _IncomingEvent;

		/// <summary>
		/// IncomingEvent is a heap kind, while its concrete forms above use the string-tree,
		/// mode-tree and optional-only factories. Nothing here links them.
		/// </summary>
		public BaseHeapKind IncomingEvent
		{
			get
			{
				if (_IncomingEvent == null)
				{
					_IncomingEvent = typedRuleSet.BaseHeapKind("Root()", "IncomingEvent");
				}
				return _IncomingEvent;
			}
		}

		private BaseHeapKind _SqlFunctionNonQuery;

		public BaseHeapKind SqlFunctionNonQuery
		{
			get
			{
				if (_SqlFunctionNonQuery == null)
				{
					_SqlFunctionNonQuery = typedRuleSet.BaseHeapKind("Root()", "SqlFunctionNonQuery");
				}
				return _SqlFunctionNonQuery;
			}
		}

		private BaseHeapKind _SqlFunctionReader;

		public BaseHeapKind SqlFunctionReader
		{
			get
			{
				if (_SqlFunctionReader == null)
				{
					_SqlFunctionReader = typedRuleSet.BaseHeapKind("Root()", "SqlFunctionReader");
				}
				return _SqlFunctionReader;
			}
		}

		private BaseHeapKind _SqlServiceInfo;

		public BaseHeapKind SqlServiceInfo
		{
			get
			{
				if (_SqlServiceInfo == null)
				{
					_SqlServiceInfo = typedRuleSet.BaseHeapKind("Root()", "SqlServiceInfo");
				}
				return _SqlServiceInfo;
			}
		}

		#endregion Specific node kinds

		#region Global expressions

		/// <summary>
		/// Each expression is parsed once on first read and cached. The text is evaluated with
		/// sourceKind bound to a Kind node. The source kind is looked up as "Kind" in the writable
		/// node set when the expression is first built.
		/// </summary>
		private BoolSourceExpression isRuleSetKindExpression;

		/// <summary>
		/// These expressions are internal. They serve the typed Kind wrappers in this assembly, not
		/// outside callers.
		/// </summary>
		internal BoolSourceExpression IsRuleSetKindExpression
		{
			get
			{
				if (isRuleSetKindExpression == null)
				{
					// Parsing happens here, so a syntax or member error in the text surfaces on
					// first access, not at construction. A failed parse leaves the field null, so
					// the next read tries again.
					isRuleSetKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsRuleSetKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				// Every later read returns the same parsed object, so all typed wrappers share one
				// expression instance per KindGlobal.
				return isRuleSetKindExpression;
			}
		}

		/// <summary>
		/// Each Bool expression has its own field. Reading one of them for the first time does not
		/// build the others.
		/// </summary>
		private BoolSourceExpression isAccessingKindExpression;

		internal BoolSourceExpression IsAccessingKindExpression
		{
			get
			{
				if (isAccessingKindExpression == null)
				{
					// The text "sourceKind.IsAccessingKind" goes to the parser as written, and the
					// property's own name plays no part in evaluation. Renaming the property
					// leaves the query unchanged, but editing the text changes it.
					isAccessingKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsAccessingKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isAccessingKindExpression;
			}
		}

		private BoolSourceExpression isDualKindExpression;

		internal BoolSourceExpression IsDualKindExpression
		{
			get
			{
				if (isDualKindExpression == null)
				{
					// FindKind("Kind") runs again for this expression when it is first built. Once
					// all thirty Bool expressions have been built, "Kind" has been looked up
					// thirty times over the object's life, once per expression.
					isDualKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsDualKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isDualKindExpression;
			}
		}

		private BoolSourceExpression isApplicationKindExpression;

		internal BoolSourceExpression IsApplicationKindExpression
		{
			get
			{
				if (isApplicationKindExpression == null)
				{
					isApplicationKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationKindExpression;
			}
		}

		private BoolSourceExpression isSupervisedExpression;

		internal BoolSourceExpression IsSupervisedExpression
		{
			get
			{
				if (isSupervisedExpression == null)
				{
					isSupervisedExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsSupervised", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isSupervisedExpression;
			}
		}

		private BoolSourceExpression isApplicationTreeKindExpression;

		internal BoolSourceExpression IsApplicationTreeKindExpression
		{
			get
			{
				if (isApplicationTreeKindExpression == null)
				{
					// IsApplicationTreeKind and the narrower IsApplication*TreeKind tests after it
					// are separate parses. This class does not derive one result from another.
					isApplicationTreeKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationTreeKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationTreeKindExpression;
			}
		}

		private BoolSourceExpression isApplicationLinkKindExpression;

		internal BoolSourceExpression IsApplicationLinkKindExpression
		{
			get
			{
				if (isApplicationLinkKindExpression == null)
				{
					isApplicationLinkKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationLinkKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationLinkKindExpression;
			}
		}

		private BoolSourceExpression isApplicationOnlyKindExpression;

		internal BoolSourceExpression IsApplicationOnlyKindExpression
		{
			get
			{
				if (isApplicationOnlyKindExpression == null)
				{
					isApplicationOnlyKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationOnlyKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationOnlyKindExpression;
			}
		}

		private BoolSourceExpression isApplicationOptionalOnlyKindExpression;

		internal BoolSourceExpression IsApplicationOptionalOnlyKindExpression
		{
			get
			{
				if (isApplicationOptionalOnlyKindExpression == null)
				{
					isApplicationOptionalOnlyKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationOptionalOnlyKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationOptionalOnlyKindExpression;
			}
		}

		private BoolSourceExpression isApplicationStringTreeKindExpression;

		internal BoolSourceExpression IsApplicationStringTreeKindExpression
		{
			get
			{
				if (isApplicationStringTreeKindExpression == null)
				{
					isApplicationStringTreeKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationStringTreeKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationStringTreeKindExpression;
			}
		}

		private BoolSourceExpression isApplicationIntTreeKindExpression;

		internal BoolSourceExpression IsApplicationIntTreeKindExpression
		{
			get
			{
				if (isApplicationIntTreeKindExpression == null)
				{
					isApplicationIntTreeKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationIntTreeKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationIntTreeKindExpression;
			}
		}

		private BoolSourceExpression isApplicationRankTreeKindExpression;

		internal BoolSourceExpression IsApplicationRankTreeKindExpression
		{
			get
			{
				if (isApplicationRankTreeKindExpression == null)
				{
					isApplicationRankTreeKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationRankTreeKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationRankTreeKindExpression;
			}
		}

		private BoolSourceExpression isApplicationAutoIncrementTreeKindExpression;

		internal BoolSourceExpression IsApplicationAutoIncrementTreeKindExpression
		{
			get
			{
				if (isApplicationAutoIncrementTreeKindExpression == null)
				{
					isApplicationAutoIncrementTreeKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationAutoIncrementTreeKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationAutoIncrementTreeKindExpression;
			}
		}

		private BoolSourceExpression isApplicationBaseMonoParentKindExpression;

		internal BoolSourceExpression IsApplicationBaseMonoParentKindExpression
		{
			get
			{
				if (isApplicationBaseMonoParentKindExpression == null)
				{
					// The Base and Mode forms, such as IsApplicationBaseMonoParentKind and
					// IsApplicationModeMonoParentKind, are two texts and two cached objects. A
					// wrapper that needs both reads both.
					isApplicationBaseMonoParentKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationBaseMonoParentKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationBaseMonoParentKindExpression;
			}
		}

		private BoolSourceExpression isApplicationModeMonoParentKindExpression;

		internal BoolSourceExpression IsApplicationModeMonoParentKindExpression
		{
			get
			{
				if (isApplicationModeMonoParentKindExpression == null)
				{
					isApplicationModeMonoParentKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationModeMonoParentKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationModeMonoParentKindExpression;
			}
		}

		private BoolSourceExpression isApplicationBaseLinkKindExpression;

		internal BoolSourceExpression IsApplicationBaseLinkKindExpression
		{
			get
			{
				if (isApplicationBaseLinkKindExpression == null)
				{
					isApplicationBaseLinkKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationBaseLinkKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationBaseLinkKindExpression;
			}
		}

		private BoolSourceExpression isApplicationModeLinkKindExpression;

		internal BoolSourceExpression IsApplicationModeLinkKindExpression
		{
			get
			{
				if (isApplicationModeLinkKindExpression == null)
				{
					isApplicationModeLinkKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationModeLinkKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationModeLinkKindExpression;
			}
		}

		private BoolSourceExpression isApplicationBaseStringTreeKindExpression;

		internal BoolSourceExpression IsApplicationBaseStringTreeKindExpression
		{
			get
			{
				if (isApplicationBaseStringTreeKindExpression == null)
				{
					isApplicationBaseStringTreeKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationBaseStringTreeKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationBaseStringTreeKindExpression;
			}
		}

		private BoolSourceExpression isApplicationBaseIntTreeKindExpression;

		internal BoolSourceExpression IsApplicationBaseIntTreeKindExpression
		{
			get
			{
				if (isApplicationBaseIntTreeKindExpression == null)
				{
					isApplicationBaseIntTreeKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationBaseIntTreeKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationBaseIntTreeKindExpression;
			}
		}

		private BoolSourceExpression isApplicationBaseRankTreeKindExpression;

		internal BoolSourceExpression IsApplicationBaseRankTreeKindExpression
		{
			get
			{
				if (isApplicationBaseRankTreeKindExpression == null)
				{
					isApplicationBaseRankTreeKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationBaseRankTreeKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationBaseRankTreeKindExpression;
			}
		}

		private BoolSourceExpression isApplicationModeTreeKindExpression;

		internal BoolSourceExpression IsApplicationModeTreeKindExpression
		{
			get
			{
				if (isApplicationModeTreeKindExpression == null)
				{
					isApplicationModeTreeKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationModeTreeKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationModeTreeKindExpression;
			}
		}

		private BoolSourceExpression isApplicationBaseMandatoryOnlyKindExpression;

		internal BoolSourceExpression IsApplicationBaseMandatoryOnlyKindExpression
		{
			get
			{
				if (isApplicationBaseMandatoryOnlyKindExpression == null)
				{
					isApplicationBaseMandatoryOnlyKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationBaseMandatoryOnlyKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationBaseMandatoryOnlyKindExpression;
			}
		}

		private BoolSourceExpression isApplicationBaseOptionalOnlyKindExpression;

		internal BoolSourceExpression IsApplicationBaseOptionalOnlyKindExpression
		{
			get
			{
				if (isApplicationBaseOptionalOnlyKindExpression == null)
				{
					isApplicationBaseOptionalOnlyKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationBaseOptionalOnlyKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationBaseOptionalOnlyKindExpression;
			}
		}

		private BoolSourceExpression isApplicationModeMandatoryOnlyKindExpression;

		internal BoolSourceExpression IsApplicationModeMandatoryOnlyKindExpression
		{
			get
			{
				if (isApplicationModeMandatoryOnlyKindExpression == null)
				{
					isApplicationModeMandatoryOnlyKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationModeMandatoryOnlyKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationModeMandatoryOnlyKindExpression;
			}
		}

		private BoolSourceExpression isApplicationModeOptionalOnlyKindExpression;

		internal BoolSourceExpression IsApplicationModeOptionalOnlyKindExpression
		{
			get
			{
				if (isApplicationModeOptionalOnlyKindExpression == null)
				{
					isApplicationModeOptionalOnlyKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationModeOptionalOnlyKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationModeOptionalOnlyKindExpression;
			}
		}

		private BoolSourceExpression isApplicationBaseHeapKindExpression;

		internal BoolSourceExpression IsApplicationBaseHeapKindExpression
		{
			get
			{
				if (isApplicationBaseHeapKindExpression == null)
				{
					isApplicationBaseHeapKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsApplicationBaseHeapKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isApplicationBaseHeapKindExpression;
			}
		}

		private BoolSourceExpression isBaseKindWithoutModesExpression;

		internal BoolSourceExpression IsBaseKindWithoutModesExpression
		{
			get
			{
				if (isBaseKindWithoutModesExpression == null)
				{
					isBaseKindWithoutModesExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsBaseKindWithoutModes", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isBaseKindWithoutModesExpression;
			}
		}

		private BoolSourceExpression isModeKindExpression;

		internal BoolSourceExpression IsModeKindExpression
		{
			get
			{
				if (isModeKindExpression == null)
				{
					isModeKindExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsModeKind", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isModeKindExpression;
			}
		}

		private BoolSourceExpression isRootExpression;

		internal BoolSourceExpression IsRootExpression
		{
			get
			{
				if (isRootExpression == null)
				{
					// IsRoot is a test evaluated on a Kind node. It does not read the Root
					// accessor at the top of this class.
					isRootExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsRoot", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isRootExpression;
			}
		}

		private BoolSourceExpression isRoleExpression;

		internal BoolSourceExpression IsRoleExpression
		{
			get
			{
				if (isRoleExpression == null)
				{
					// IsRole is parsed from text. This getter does not read the Role heap kind
					// accessor.
					isRoleExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.IsRole", typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return isRoleExpression;
			}
		}

		/// <summary>
		/// List expressions take a second kind, which states the node kind of the returned items.
		/// Here both source and result are Kind.
		/// </summary>
		private NodeListSourceExpression neighborhoodKindsExpression;

		internal NodeListSourceExpression NeighborhoodKindsExpression
		{
			get
			{
				if (neighborhoodKindsExpression == null)
				{
					neighborhoodKindsExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.NeighborhoodKinds", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				// Building a list expression makes two FindKind calls, one for the source kind and
				// one for the result kind. A later read makes neither.
				return neighborhoodKindsExpression;
			}
		}

		private NodeListSourceExpression getAllPropertiesExpression;

		internal NodeListSourceExpression GetAllPropertiesExpression
		{
			get
			{
				if (getAllPropertiesExpression == null)
				{
					// The result kind is Property. The list holds property nodes, not kinds.
					getAllPropertiesExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.GetAllProperties", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("Property"));
				}
				return getAllPropertiesExpression;
			}
		}

		private NodeListSourceExpression getChildOnlyMandatoryKindsExpression;

		internal NodeListSourceExpression GetChildOnlyMandatoryKindsExpression
		{
			get
			{
				if (getChildOnlyMandatoryKindsExpression == null)
				{
					// The result kind is MandatoryOnlyKind, which is narrower than the Kind
					// source.
					getChildOnlyMandatoryKindsExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.GetChildOnlyMandatoryKinds", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("MandatoryOnlyKind"));
				}
				return getChildOnlyMandatoryKindsExpression;
			}
		}

		private NodeListSourceExpression getChildMandatoryKindsExpression;

		internal NodeListSourceExpression GetChildMandatoryKindsExpression
		{
			get
			{
				if (getChildMandatoryKindsExpression == null)
				{
					// Unlike GetChildOnlyMandatoryKinds just above, this expression declares Kind
					// as its result kind rather than MandatoryOnlyKind.
					getChildMandatoryKindsExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.GetChildMandatoryKinds", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return getChildMandatoryKindsExpression;
			}
		}

		private NodeListSourceExpression getMandatoryChildhoodExpression;

		internal NodeListSourceExpression GetMandatoryChildhoodExpression
		{
			get
			{
				if (getMandatoryChildhoodExpression == null)
				{
					// GetMandatoryChildhood declares Kind as its result kind, while
					// GetOnlyChildhood and GetHeapChildhood below declare OnlyKind and HeapKind.
					getMandatoryChildhoodExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.GetMandatoryChildhood", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return getMandatoryChildhoodExpression;
			}
		}

		private NodeListSourceExpression getOnlyChildhoodExpression;

		internal NodeListSourceExpression GetOnlyChildhoodExpression
		{
			get
			{
				if (getOnlyChildhoodExpression == null)
				{
					getOnlyChildhoodExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.GetOnlyChildhood", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("OnlyKind"));
				}
				return getOnlyChildhoodExpression;
			}
		}

		private NodeListSourceExpression getHeapChildhoodExpression;

		internal NodeListSourceExpression GetHeapChildhoodExpression
		{
			get
			{
				if (getHeapChildhoodExpression == null)
				{
					getHeapChildhoodExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.GetHeapChildhood", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("HeapKind"));
				}
				return getHeapChildhoodExpression;
			}
		}

		private NodeListSourceExpression getCoreKindsExpression;

		internal NodeListSourceExpression GetCoreKindsExpression
		{
			get
			{
				if (getCoreKindsExpression == null)
				{
					// GetCoreKinds and GetAllCoreKinds are two texts with the same source and
					// result kinds. They are parsed and cached separately.
					getCoreKindsExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.GetCoreKinds", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return getCoreKindsExpression;
			}
		}

		private NodeListSourceExpression getAllCoreKindsExpression;

		internal NodeListSourceExpression GetAllCoreKindsExpression
		{
			get
			{
				if (getAllCoreKindsExpression == null)
				{
					getAllCoreKindsExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.GetAllCoreKinds", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return getAllCoreKindsExpression;
			}
		}

		private NodeListSourceExpression getChildHeapKindsExpression;

		internal NodeListSourceExpression GetChildHeapKindsExpression
		{
			get
			{
				if (getChildHeapKindsExpression == null)
				{
					// The result kind is BaseHeapKind. Compare GetHeapChildhood, which returns
					// HeapKind.
					getChildHeapKindsExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.GetChildHeapKinds", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("BaseHeapKind"));
				}
				return getChildHeapKindsExpression;
			}
		}

		private NodeListSourceExpression getModeKindsExpression;

		internal NodeListSourceExpression GetModeKindsExpression
		{
			get
			{
				if (getModeKindsExpression == null)
				{
					getModeKindsExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.GetModeKinds", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("ModeKind"));
				}
				return getModeKindsExpression;
			}
		}

		private NodeListSourceExpression getAllModeKindsExpression;

		internal NodeListSourceExpression GetAllModeKindsExpression
		{
			get
			{
				if (getAllModeKindsExpression == null)
				{
					// The result kind here is Kind, not ModeKind as in GetModeKindsExpression
					// above, though both start from a Kind source.
					getAllModeKindsExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.GetAllModeKinds", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return getAllModeKindsExpression;
			}
		}

		/// <summary>
		/// This is a single-node expression, not a list. It yields at most one BaseKind for the
		/// source kind.
		/// </summary>
		private NodeSourceExpression getBaseKindExpression;

		internal NodeSourceExpression GetBaseKindExpression
		{
			get
			{
				if (getBaseKindExpression == null)
				{
					getBaseKindExpression = new NodeSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.GetBaseKind", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("BaseKind"));
				}
				return getBaseKindExpression;
			}
		}

		private NodeListSourceExpression getOnlyAndHeapKindsExpression;

		internal NodeListSourceExpression GetOnlyAndHeapKindsExpression
		{
			get
			{
				if (getOnlyAndHeapKindsExpression == null)
				{
					// The declared result kind is Kind, not OnlyKind or HeapKind as in
					// GetOnlyChildhood and GetHeapChildhood.
					getOnlyAndHeapKindsExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.GetOnlyAndHeapKinds", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return getOnlyAndHeapKindsExpression;
			}
		}

		private NodeListSourceExpression getOneToOneKindsExpression;

		internal NodeListSourceExpression GetOneToOneKindsExpression
		{
			get
			{
				if (getOneToOneKindsExpression == null)
				{
					// This is the last of the expression caches. Like every list expression here,
					// it takes Kind as its source and looks that kind up by name on first build.
					getOneToOneKindsExpression = new NodeListSourceExpression(typedRuleSet.ExpressionParser, "sourceKind.GetOneToOneKinds", typedRuleSet.WritableNodeSet.FindKind("Kind"), typedRuleSet.WritableNodeSet.FindKind("Kind"));
				}
				return getOneToOneKindsExpression;
			}
		}

		#endregion Global expressions

		#endregion Specific kinds

		#endregion Kind structure

	//UserCodeInsertion-BeginningStructureInsertion-support to add user operation in this area if necessary

	//UserCodeInsertion-EndStructureInsertion-support to add user operation in this area if necessary

		#region Structure global events

		#region Kind events

		public delegate void EventDelegate(Kind kind, EventContextArgs advancedDetails);
		/// <summary>
		/// Used only by the DeleteAllNodes events, whose node-set events carry a string parameter
		/// list along with the node.
		/// </summary>
		public delegate void EventWithParametersDelegate(Kind kind, string[] parameters, EventContextArgs advancedDetails);

		#region Before 

		/// <summary>
		/// Every typed event wraps the handler in a new convertor and subscribes the convertor to
		/// the matching node-set event. The node set never holds the caller's delegate itself, only
		/// the convertor.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			// Subscribes through typedRuleSet.Structure.Kind, a node-set member, not through this
			// class's own Kind accessor. Adding a handler neither reads nor fills _Kind.
			add	{ typedRuleSet.Structure.Kind.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			// Remove builds a new convertor around the same handler and unsubscribes it. The node
			// set must treat that as matching the one added earlier.
			remove {typedRuleSet.Structure.Kind.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeDelete
		{
			// BeforeDelete uses the same BeforeNodeActionDelegate as BeforeChange; only the
			// node-set event differs.
			add	{ typedRuleSet.Structure.Kind.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		/// <summary>
		/// The "Code" events of a kind are bound to the key-change events of the Kind node kind,
		/// not to a property. So BeforeUpdateCode fires on key changes.
		/// </summary>
		public event EventDelegate BeforeUpdateCode
		{
			// Attached to BeforeKeyChange on Structure.Kind. None of the Kind__ property members
			// is involved.
			add	{ typedRuleSet.Structure.Kind.BeforeKeyChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind.BeforeKeyChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		/// <summary>
		/// From here on, the per-property events are bound to the Kind__&lt;Property&gt; structure
		/// members, not to Kind. They fire for that one property only.
		/// </summary>
		public event EventDelegate BeforeUpdateAreTypedConstantsGenerated
		{
			add	{ typedRuleSet.Structure.Kind__AreTypedConstantsGenerated.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__AreTypedConstantsGenerated.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateName
		{
			// Kind__Name and the key change behind BeforeUpdateCode are separate node-set members.
			// Nothing here ties a Name change to a Code event or the other way round.
			add	{ typedRuleSet.Structure.Kind__Name.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__Name.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateNodeNameFormula
		{
			add	{ typedRuleSet.Structure.Kind__NodeNameFormula.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeNameFormula.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateHeader
		{
			add	{ typedRuleSet.Structure.Kind__Header.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__Header.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateDescription
		{
			add	{ typedRuleSet.Structure.Kind__Description.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__Description.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateNodeLabelFormula
		{
			// NodeLabelFormula and NodeNameFormula have separate structure members. A handler on
			// one does not receive changes bound to the other.
			add	{ typedRuleSet.Structure.Kind__NodeLabelFormula.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeLabelFormula.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateNodeTooltip
		{
			add	{ typedRuleSet.Structure.Kind__NodeTooltip.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeTooltip.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateGroupingNodeCode
		{
			// BeforeUpdateGroupingNodeCode is a property event on Kind__GroupingNodeCode. Despite
			// the word Code, it is not bound to a key-change member.
			add	{ typedRuleSet.Structure.Kind__GroupingNodeCode.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__GroupingNodeCode.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateGroupingNodeLabel
		{
			add	{ typedRuleSet.Structure.Kind__GroupingNodeLabel.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__GroupingNodeLabel.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateIsReferenceData
		{
			add	{ typedRuleSet.Structure.Kind__IsReferenceData.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__IsReferenceData.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateNodeIcon
		{
			// NodeIcon and GroupingNodeIcon, like the two label text styles, are distinct Kind__
			// members. Subscribing to one leaves the other unheard.
			add	{ typedRuleSet.Structure.Kind__NodeIcon.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeIcon.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateNodeLabelTextStyle
		{
			add	{ typedRuleSet.Structure.Kind__NodeLabelTextStyle.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeLabelTextStyle.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateGroupingNodeIcon
		{
			add	{ typedRuleSet.Structure.Kind__GroupingNodeIcon.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__GroupingNodeIcon.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateGroupingNodeLabelTextStyle
		{
			add	{ typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate BeforeUpdateStorageMode
		{
			// This binds to Kind__StorageMode and does not read the StorageMode kind accessor near
			// the top.
			add	{ typedRuleSet.Structure.Kind__StorageMode.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__StorageMode.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		/// <summary>
		/// DeleteAllNodes is bound as a property change like the others, but it uses the parameters
		/// convertor. A subscriber therefore gets the parameter list of the request.
		/// </summary>
		public event EventWithParametersDelegate BeforeUpdateDeleteAllNodes
		{
			// The handler must be an EventWithParametersDelegate, so a plain EventDelegate cannot
			// be added here. Code that listens to every property needs both handler shapes.
			add	{ typedRuleSet.Structure.Kind__DeleteAllNodes.BeforeChange += new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__DeleteAllNodes.BeforeChange -= new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform);}
		}

		#endregion <Before>

		#region After

		/// <summary>
		/// After events map to AfterChange, AfterInsert and AfterDelete on Kind. For properties
		/// they map to OnChange, not to a member named AfterChange.
		/// </summary>
		public event EventDelegate AfterChange
		{
			// After events wrap the convertor in AfterNodeActionDelegate. The convertor is the
			// same struct as in the Before group.
			add	{ typedRuleSet.Structure.Kind.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterInsert
		{
			add	{ typedRuleSet.Structure.Kind.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterDelete
		{
			add	{ typedRuleSet.Structure.Kind.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		/// <summary>
		/// Bound to OnKeyChange, the after-event for key changes. It pairs with BeforeUpdateCode
		/// and JustAfterUpdateCode.
		/// </summary>
		public event EventDelegate AfterUpdateCode
		{
			// Bound to OnKeyChange, not to a member called AfterKeyChange. The naming differs from
			// the JustAfterKeyChange binding below.
			add	{ typedRuleSet.Structure.Kind.OnKeyChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind.OnKeyChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateAreTypedConstantsGenerated
		{
			// Property After events use each member's OnChange. The Kind__ members listed here
			// match the Before group one for one.
			add	{ typedRuleSet.Structure.Kind__AreTypedConstantsGenerated.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__AreTypedConstantsGenerated.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateName
		{
			add	{ typedRuleSet.Structure.Kind__Name.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__Name.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateNodeNameFormula
		{
			add	{ typedRuleSet.Structure.Kind__NodeNameFormula.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeNameFormula.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateHeader
		{
			add	{ typedRuleSet.Structure.Kind__Header.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__Header.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateDescription
		{
			add	{ typedRuleSet.Structure.Kind__Description.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__Description.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateNodeLabelFormula
		{
			add	{ typedRuleSet.Structure.Kind__NodeLabelFormula.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeLabelFormula.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateNodeTooltip
		{
			add	{ typedRuleSet.Structure.Kind__NodeTooltip.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeTooltip.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateGroupingNodeCode
		{
			add	{ typedRuleSet.Structure.Kind__GroupingNodeCode.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__GroupingNodeCode.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateGroupingNodeLabel
		{
			add	{ typedRuleSet.Structure.Kind__GroupingNodeLabel.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__GroupingNodeLabel.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateIsReferenceData
		{
			add	{ typedRuleSet.Structure.Kind__IsReferenceData.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__IsReferenceData.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateNodeIcon
		{
			add	{ typedRuleSet.Structure.Kind__NodeIcon.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeIcon.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateNodeLabelTextStyle
		{
			add	{ typedRuleSet.Structure.Kind__NodeLabelTextStyle.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeLabelTextStyle.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateGroupingNodeIcon
		{
			add	{ typedRuleSet.Structure.Kind__GroupingNodeIcon.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__GroupingNodeIcon.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateGroupingNodeLabelTextStyle
		{
			add	{ typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate AfterUpdateStorageMode
		{
			add	{ typedRuleSet.Structure.Kind__StorageMode.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__StorageMode.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventWithParametersDelegate AfterUpdateDeleteAllNodes
		{
			// Like the Before form, this takes EventWithParametersDelegate and the parameters
			// convertor, bound here to OnChange of Kind__DeleteAllNodes.
			add	{ typedRuleSet.Structure.Kind__DeleteAllNodes.OnChange += new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__DeleteAllNodes.OnChange -= new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform);}
		}

		#endregion <After>

		#region JustAfter

		/// <summary>
		/// JustAfter events bind to the JustAfter* members of the node set with
		/// JustAfterNodeActionDelegate. This is a third phase, separate from Before and After.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			// Attached to Structure.Kind.JustAfterChange. JustAfterNodeActionDelegate is the third
			// delegate type wrapped around the same Perform.
			add	{ typedRuleSet.Structure.Kind.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterInsert
		{
			add	{ typedRuleSet.Structure.Kind.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterDelete
		{
			add	{ typedRuleSet.Structure.Kind.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateCode
		{
			// Key changes use JustAfterKeyChange, keeping the Code naming of the Before and After
			// groups.
			add	{ typedRuleSet.Structure.Kind.JustAfterKeyChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind.JustAfterKeyChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateAreTypedConstantsGenerated
		{
			// The three groups bind the same Kind__ members in the same order: BeforeChange for
			// Before, OnChange for After, and JustAfterChange here.
			add	{ typedRuleSet.Structure.Kind__AreTypedConstantsGenerated.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__AreTypedConstantsGenerated.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateName
		{
			add	{ typedRuleSet.Structure.Kind__Name.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__Name.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateNodeNameFormula
		{
			add	{ typedRuleSet.Structure.Kind__NodeNameFormula.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeNameFormula.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateHeader
		{
			add	{ typedRuleSet.Structure.Kind__Header.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__Header.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateDescription
		{
			add	{ typedRuleSet.Structure.Kind__Description.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__Description.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateNodeLabelFormula
		{
			add	{ typedRuleSet.Structure.Kind__NodeLabelFormula.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeLabelFormula.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateNodeTooltip
		{
			add	{ typedRuleSet.Structure.Kind__NodeTooltip.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeTooltip.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateGroupingNodeCode
		{
			add	{ typedRuleSet.Structure.Kind__GroupingNodeCode.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__GroupingNodeCode.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateGroupingNodeLabel
		{
			add	{ typedRuleSet.Structure.Kind__GroupingNodeLabel.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__GroupingNodeLabel.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateIsReferenceData
		{
			add	{ typedRuleSet.Structure.Kind__IsReferenceData.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__IsReferenceData.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateNodeIcon
		{
			add	{ typedRuleSet.Structure.Kind__NodeIcon.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeIcon.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateNodeLabelTextStyle
		{
			add	{ typedRuleSet.Structure.Kind__NodeLabelTextStyle.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__NodeLabelTextStyle.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateGroupingNodeIcon
		{
			add	{ typedRuleSet.Structure.Kind__GroupingNodeIcon.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__GroupingNodeIcon.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateGroupingNodeLabelTextStyle
		{
			add	{ typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventDelegate JustAfterUpdateStorageMode
		{
			add	{ typedRuleSet.Structure.Kind__StorageMode.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__StorageMode.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
		}

		public event EventWithParametersDelegate JustAfterUpdateDeleteAllNodes
		{
			// Uses the parameters convertor, like the Before and After DeleteAllNodes events.
			add	{ typedRuleSet.Structure.Kind__DeleteAllNodes.JustAfterChange += new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform);}
			remove {typedRuleSet.Structure.Kind__DeleteAllNodes.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform);}
		}

		#endregion <JustAfter>

		/// <summary>
		/// Adapts an untyped node-set callback to an EventDelegate. The typed wrapper is built
		/// inside Perform, so it is made once per firing, not once per subscription.
		/// </summary>
		private struct _EventConvertor
		{
			/// <summary>
			/// The rule set passed to KindNew and EventContextArgs at each firing. It is fixed when
			/// the convertor is built.
			/// </summary>
			TypedRuleSet typedRuleSet;
			/// <summary>
			/// The subscriber's handler. While the subscription lasts, the node set reaches it
			/// through the boxed convertor, so the handler's target stays reachable until removal.
			/// </summary>
			EventDelegate function;
			/// <summary>
			/// Both fields are assigned here. The instance is then boxed when Perform is taken as a
			/// delegate in an add or remove accessor.
			/// </summary>
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Only the event contract passes updatedNode; the signature must stay in step with
			/// BeforeNodeActionDelegate, AfterNodeActionDelegate and JustAfterNodeActionDelegate,
			/// because all three wrap this one method.
			/// </summary>
			public void Perform(Node	updatedNode, NodeSetEventArgs args)
			{
				// The cast assumes every Kind node is a TreeNode. Any other node type throws
				// InvalidCastException here, before the subscriber runs. The EventContextArgs is
				// also built on each firing, around the raw args.
				function(_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args,typedRuleSet));				
			}
		}

		/// <summary>
		/// Same as _EventConvertor, but it also passes the parameters carried by the event. It is
		/// used only for the DeleteAllNodes events.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			/// <summary>
			/// Same pair of fields as in _EventConvertor, but the handler type also takes the
			/// parameter array.
			/// </summary>
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Makes the same TreeNode cast and KindNew call as _EventConvertor.Perform, then
			/// passes args.Parameters between the wrapper and the context arguments.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// args.Parameters is handed to the subscriber as it is, with no copy and no null
				// check. Whatever the node set puts there is what the callback sees.
				function(_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		#endregion Kind events

	//UserCodeInsertion-BeginningGlobalEventsInsertion-support to add user operation in this area if necessary

	//UserCodeInsertion-EndGlobalEventsInsertion-support to add user operation in this area if necessary

		#endregion Structure global events

	}

//UserCodeInsertion-BeginningModelInsertion-support to add user operation in this area if necessary

//UserCodeInsertion-EndModelInsertion-support to add user operation in this area if necessary

	#endregion Typed model structure
	#endregion Structure
}
#endregion Typed rule set global
