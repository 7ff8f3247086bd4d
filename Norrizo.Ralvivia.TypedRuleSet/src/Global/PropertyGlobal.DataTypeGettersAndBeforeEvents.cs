#pragma warning disable 0219

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public partial class PropertyGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// GetOneToOneKinds
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.NodeListGetter Kind_GetOneToOneKinds
		{
			// Lazy accessor: the first read builds the getter, and every later read returns the
			// stored instance without calling typedRuleSet again. All the getter properties below
			// follow this same three-step shape.
			get
			{
				// A null field means no getter has been stored yet. If the factory ever returned
				// null, the field stays null, so the next read calls the factory again instead of
				// caching the null.
				if (_Kind_GetOneToOneKinds == null)
				{
					// Every request in this file passes "Root()" as its first and third arguments.
					// The second is the type name and the fourth the member name, and the property
					// name is formed as Type_Member. These strings are not checked at compile
					// time, so a typo only shows up when typedRuleSet resolves them.
					_Kind_GetOneToOneKinds = typedRuleSet.NodeListGetter("Root()", "Kind", "Root()", "GetOneToOneKinds");
				}
				// Trace: the first read finds the field null, calls NodeListGetter("Root()",
				// "Kind", "Root()", "GetOneToOneKinds") and stores the result. A second read skips
				// the call and returns that same object, so callers may keep the reference.
				return _Kind_GetOneToOneKinds;
			}
		}
		/// <summary>
		/// KeyParentKinds
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.NodeListGetter LinkKind_KeyParentKinds
		{
			// Same lazy pattern, but the type name is LinkKind rather than Kind, so this getter is
			// requested and cached apart from the Kind getters.
			get
			{
				if (_LinkKind_KeyParentKinds == null)
				{
					// Asks for the KeyParentKinds node list of LinkKind. It is the only LinkKind
					// member in this file.
					_LinkKind_KeyParentKinds = typedRuleSet.NodeListGetter("Root()", "LinkKind", "Root()", "KeyParentKinds");
				}
				return _LinkKind_KeyParentKinds;
			}
		}
		/// <summary>
		/// NeighborhoodVertices
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.NodeListGetter Vertex_NeighborhoodVertices
		{
			get
			{
				if (_Vertex_NeighborhoodVertices == null)
				{
					// Vertex has three getters here: NeighborhoodVertices, SubTreeVertices and
					// IsStartVertex. Each has its own field, so reading one never builds the
					// others.
					_Vertex_NeighborhoodVertices = typedRuleSet.NodeListGetter("Root()", "Vertex", "Root()", "NeighborhoodVertices");
				}
				return _Vertex_NeighborhoodVertices;
			}
		}
		/// <summary>
		/// PreviousOneToOneVertices
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.NodeListGetter WayVertex_PreviousOneToOneVertices
		{
			get
			{
				if (_WayVertex_PreviousOneToOneVertices == null)
				{
					// WayVertex has a Previous and a Next getter in separate fields. Reading
					// PreviousOneToOneVertices leaves NextOneToOneVertices unbuilt until it is
					// read itself.
					_WayVertex_PreviousOneToOneVertices = typedRuleSet.NodeListGetter("Root()", "WayVertex", "Root()", "PreviousOneToOneVertices");
				}
				return _WayVertex_PreviousOneToOneVertices;
			}
		}
		/// <summary>
		/// NextOneToOneVertices
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.NodeListGetter WayVertex_NextOneToOneVertices
		{
			get
			{
				if (_WayVertex_NextOneToOneVertices == null)
				{
					// Only the member string differs from the Previous request above. Keeping each
					// request in its own field means a string edit here affects this property
					// alone.
					_WayVertex_NextOneToOneVertices = typedRuleSet.NodeListGetter("Root()", "WayVertex", "Root()", "NextOneToOneVertices");
				}
				return _WayVertex_NextOneToOneVertices;
			}
		}
		/// <summary>
		/// PreviousOneToOneVertices
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.NodeListGetter GuiVertex_PreviousOneToOneVertices
		{
			get
			{
				if (_GuiVertex_PreviousOneToOneVertices == null)
				{
					// GuiVertex uses the same member names as WayVertex, but the second argument
					// differs, so these are separate requests with separate caches. Sharing a
					// field across the two types would return the wrong type's getter.
					_GuiVertex_PreviousOneToOneVertices = typedRuleSet.NodeListGetter("Root()", "GuiVertex", "Root()", "PreviousOneToOneVertices");
				}
				return _GuiVertex_PreviousOneToOneVertices;
			}
		}
		/// <summary>
		/// NextOneToOneVertices
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.NodeListGetter GuiVertex_NextOneToOneVertices
		{
			get
			{
				if (_GuiVertex_NextOneToOneVertices == null)
				{
					// The Next counterpart for GuiVertex, paired with the Previous getter just
					// above.
					_GuiVertex_NextOneToOneVertices = typedRuleSet.NodeListGetter("Root()", "GuiVertex", "Root()", "NextOneToOneVertices");
				}
				return _GuiVertex_NextOneToOneVertices;
			}
		}
		/// <summary>
		/// SubTreeVertices
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.NodeListGetter Vertex_SubTreeVertices
		{
			get
			{
				if (_Vertex_SubTreeVertices == null)
				{
					// SubTreeVertices is the last NodeListGetter in the file. Every getter after
					// this one is built through DataTypeGetter instead.
					_Vertex_SubTreeVertices = typedRuleSet.NodeListGetter("Root()", "Vertex", "Root()", "SubTreeVertices");
				}
				return _Vertex_SubTreeVertices;
			}
		}
		/// <summary>
		/// IsRuleSetIcon
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Icon_IsRuleSetIcon
		{
			// From here on the cache holds a DataTypeGetter. The null check, store and return work
			// exactly as for the node list getters.
			get
			{
				if (_Icon_IsRuleSetIcon == null)
				{
					// Uses the DataTypeGetter factory on typedRuleSet with the same four-string
					// scheme. Icon, DsetaClass, Kind and InheritanceLayer each get the four
					// members IsRuleSetX, IsAccessingX, IsDualX and IsApplicationX.
					_Icon_IsRuleSetIcon = typedRuleSet.DataTypeGetter("Root()", "Icon", "Root()", "IsRuleSetIcon");
				}
				return _Icon_IsRuleSetIcon;
			}
		}
		/// <summary>
		/// IsAccessingIcon
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Icon_IsAccessingIcon
		{
			get
			{
				if (_Icon_IsAccessingIcon == null)
				{
					// Second of the four Icon flags. Its field is independent of IsRuleSetIcon.
					_Icon_IsAccessingIcon = typedRuleSet.DataTypeGetter("Root()", "Icon", "Root()", "IsAccessingIcon");
				}
				return _Icon_IsAccessingIcon;
			}
		}
		/// <summary>
		/// IsDualIcon
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Icon_IsDualIcon
		{
			get
			{
				if (_Icon_IsDualIcon == null)
				{
					// Third Icon member. The type string stays "Icon" and only the fourth argument
					// changes.
					_Icon_IsDualIcon = typedRuleSet.DataTypeGetter("Root()", "Icon", "Root()", "IsDualIcon");
				}
				return _Icon_IsDualIcon;
			}
		}
		/// <summary>
		/// IsApplicationIcon
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Icon_IsApplicationIcon
		{
			get
			{
				if (_Icon_IsApplicationIcon == null)
				{
					// Last Icon getter. The next block repeats the same four members for
					// DsetaClass.
					_Icon_IsApplicationIcon = typedRuleSet.DataTypeGetter("Root()", "Icon", "Root()", "IsApplicationIcon");
				}
				return _Icon_IsApplicationIcon;
			}
		}
		/// <summary>
		/// IsRuleSetDsetaClass
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter DsetaClass_IsRuleSetDsetaClass
		{
			get
			{
				if (_DsetaClass_IsRuleSetDsetaClass == null)
				{
					// DsetaClass mirrors the Icon block: the same four member prefixes, with the
					// suffix and the type string both DsetaClass.
					_DsetaClass_IsRuleSetDsetaClass = typedRuleSet.DataTypeGetter("Root()", "DsetaClass", "Root()", "IsRuleSetDsetaClass");
				}
				return _DsetaClass_IsRuleSetDsetaClass;
			}
		}
		/// <summary>
		/// IsAccessingDsetaClass
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter DsetaClass_IsAccessingDsetaClass
		{
			get
			{
				if (_DsetaClass_IsAccessingDsetaClass == null)
				{
					// The Accessing member of DsetaClass, cached on its own.
					_DsetaClass_IsAccessingDsetaClass = typedRuleSet.DataTypeGetter("Root()", "DsetaClass", "Root()", "IsAccessingDsetaClass");
				}
				return _DsetaClass_IsAccessingDsetaClass;
			}
		}
		/// <summary>
		/// IsDualDsetaClass
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter DsetaClass_IsDualDsetaClass
		{
			get
			{
				if (_DsetaClass_IsDualDsetaClass == null)
				{
					// The Dual member of DsetaClass. Its request string must keep the DsetaClass
					// suffix to match the member name passed for this type.
					_DsetaClass_IsDualDsetaClass = typedRuleSet.DataTypeGetter("Root()", "DsetaClass", "Root()", "IsDualDsetaClass");
				}
				return _DsetaClass_IsDualDsetaClass;
			}
		}
		/// <summary>
		/// IsApplicationDsetaClass
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter DsetaClass_IsApplicationDsetaClass
		{
			get
			{
				if (_DsetaClass_IsApplicationDsetaClass == null)
				{
					// Closes the DsetaClass group. The Kind getters that follow form the largest
					// group in this file.
					_DsetaClass_IsApplicationDsetaClass = typedRuleSet.DataTypeGetter("Root()", "DsetaClass", "Root()", "IsApplicationDsetaClass");
				}
				return _DsetaClass_IsApplicationDsetaClass;
			}
		}
		/// <summary>
		/// IsRuleSetKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsRuleSetKind
		{
			get
			{
				if (_Kind_IsRuleSetKind == null)
				{
					// Kind starts with the same four prefixes as Icon and DsetaClass, followed by
					// further Kind-only members.
					_Kind_IsRuleSetKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsRuleSetKind");
				}
				return _Kind_IsRuleSetKind;
			}
		}
		/// <summary>
		/// IsAccessingKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsAccessingKind
		{
			get
			{
				if (_Kind_IsAccessingKind == null)
				{
					// The Accessing member for Kind, built lazily like the rest.
					_Kind_IsAccessingKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsAccessingKind");
				}
				return _Kind_IsAccessingKind;
			}
		}
		/// <summary>
		/// IsDualKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsDualKind
		{
			get
			{
				if (_Kind_IsDualKind == null)
				{
					// The Dual member for Kind.
					_Kind_IsDualKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsDualKind");
				}
				return _Kind_IsDualKind;
			}
		}
		/// <summary>
		/// IsApplicationKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationKind
		{
			get
			{
				if (_Kind_IsApplicationKind == null)
				{
					// IsApplicationKind. The getters after it ask for more specific
					// IsApplication... members of Kind.
					_Kind_IsApplicationKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationKind");
				}
				return _Kind_IsApplicationKind;
			}
		}
		/// <summary>
		/// IsSupervised
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsSupervised
		{
			get
			{
				if (_Kind_IsSupervised == null)
				{
					// IsSupervised has no Kind suffix in its member string. The property name
					// still follows the Type_Member rule as Kind_IsSupervised.
					_Kind_IsSupervised = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsSupervised");
				}
				return _Kind_IsSupervised;
			}
		}
		/// <summary>
		/// IsApplicationTreeKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationTreeKind
		{
			get
			{
				if (_Kind_IsApplicationTreeKind == null)
				{
					// Part of the tree group: IsApplicationTreeKind comes before its String, Int,
					// Rank and AutoIncrement variants below.
					_Kind_IsApplicationTreeKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationTreeKind");
				}
				return _Kind_IsApplicationTreeKind;
			}
		}
		/// <summary>
		/// IsApplicationLinkKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationLinkKind
		{
			get
			{
				if (_Kind_IsApplicationLinkKind == null)
				{
					// The link member of Kind. It is a different request from the LinkKind type
					// used by LinkKind_KeyParentKinds.
					_Kind_IsApplicationLinkKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationLinkKind");
				}
				return _Kind_IsApplicationLinkKind;
			}
		}
		/// <summary>
		/// IsApplicationOnlyKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationOnlyKind
		{
			get
			{
				if (_Kind_IsApplicationOnlyKind == null)
				{
					// IsApplicationOnlyKind. The OptionalOnly request just below uses a separate
					// field.
					_Kind_IsApplicationOnlyKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationOnlyKind");
				}
				return _Kind_IsApplicationOnlyKind;
			}
		}
		/// <summary>
		/// IsApplicationOptionalOnlyKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationOptionalOnlyKind
		{
			get
			{
				if (_Kind_IsApplicationOptionalOnlyKind == null)
				{
					_Kind_IsApplicationOptionalOnlyKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationOptionalOnlyKind");
				}
				return _Kind_IsApplicationOptionalOnlyKind;
			}
		}
		/// <summary>
		/// IsApplicationStringTreeKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationStringTreeKind
		{
			get
			{
				if (_Kind_IsApplicationStringTreeKind == null)
				{
					// String variant of the application tree members. A separate Base variant
					// appears later in this file.
					_Kind_IsApplicationStringTreeKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationStringTreeKind");
				}
				return _Kind_IsApplicationStringTreeKind;
			}
		}
		/// <summary>
		/// IsApplicationIntTreeKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationIntTreeKind
		{
			get
			{
				if (_Kind_IsApplicationIntTreeKind == null)
				{
					// Int variant of the application tree members.
					_Kind_IsApplicationIntTreeKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationIntTreeKind");
				}
				return _Kind_IsApplicationIntTreeKind;
			}
		}
		/// <summary>
		/// IsApplicationRankTreeKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationRankTreeKind
		{
			get
			{
				if (_Kind_IsApplicationRankTreeKind == null)
				{
					// Rank variant of the application tree members.
					_Kind_IsApplicationRankTreeKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationRankTreeKind");
				}
				return _Kind_IsApplicationRankTreeKind;
			}
		}
		/// <summary>
		/// IsApplicationAutoIncrementTreeKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationAutoIncrementTreeKind
		{
			get
			{
				if (_Kind_IsApplicationAutoIncrementTreeKind == null)
				{
					// AutoIncrement variant. It has no Base counterpart in this file.
					_Kind_IsApplicationAutoIncrementTreeKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationAutoIncrementTreeKind");
				}
				return _Kind_IsApplicationAutoIncrementTreeKind;
			}
		}
		/// <summary>
		/// IsApplicationBaseMonoParentKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationBaseMonoParentKind
		{
			get
			{
				if (_Kind_IsApplicationBaseMonoParentKind == null)
				{
					// The Base and Mode mono-parent members are requested separately, and each is
					// cached on its own.
					_Kind_IsApplicationBaseMonoParentKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationBaseMonoParentKind");
				}
				return _Kind_IsApplicationBaseMonoParentKind;
			}
		}
		/// <summary>
		/// IsApplicationModeMonoParentKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationModeMonoParentKind
		{
			get
			{
				if (_Kind_IsApplicationModeMonoParentKind == null)
				{
					_Kind_IsApplicationModeMonoParentKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationModeMonoParentKind");
				}
				return _Kind_IsApplicationModeMonoParentKind;
			}
		}
		/// <summary>
		/// IsApplicationBaseLinkKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationBaseLinkKind
		{
			get
			{
				if (_Kind_IsApplicationBaseLinkKind == null)
				{
					// Base link member. Its Mode counterpart follows.
					_Kind_IsApplicationBaseLinkKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationBaseLinkKind");
				}
				return _Kind_IsApplicationBaseLinkKind;
			}
		}
		/// <summary>
		/// IsApplicationModeLinkKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationModeLinkKind
		{
			get
			{
				if (_Kind_IsApplicationModeLinkKind == null)
				{
					_Kind_IsApplicationModeLinkKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationModeLinkKind");
				}
				return _Kind_IsApplicationModeLinkKind;
			}
		}
		/// <summary>
		/// IsApplicationBaseStringTreeKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationBaseStringTreeKind
		{
			get
			{
				if (_Kind_IsApplicationBaseStringTreeKind == null)
				{
					// Base forms of the String, Int and Rank tree members. Each is separate from
					// the non-Base request with the same suffix above.
					_Kind_IsApplicationBaseStringTreeKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationBaseStringTreeKind");
				}
				return _Kind_IsApplicationBaseStringTreeKind;
			}
		}
		/// <summary>
		/// IsApplicationBaseIntTreeKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationBaseIntTreeKind
		{
			get
			{
				if (_Kind_IsApplicationBaseIntTreeKind == null)
				{
					_Kind_IsApplicationBaseIntTreeKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationBaseIntTreeKind");
				}
				return _Kind_IsApplicationBaseIntTreeKind;
			}
		}
		/// <summary>
		/// IsApplicationBaseRankTreeKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationBaseRankTreeKind
		{
			get
			{
				if (_Kind_IsApplicationBaseRankTreeKind == null)
				{
					_Kind_IsApplicationBaseRankTreeKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationBaseRankTreeKind");
				}
				return _Kind_IsApplicationBaseRankTreeKind;
			}
		}
		/// <summary>
		/// IsApplicationModeTreeKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationModeTreeKind
		{
			get
			{
				if (_Kind_IsApplicationModeTreeKind == null)
				{
					// IsApplicationModeTreeKind. It has no String, Int or Rank split in this file.
					_Kind_IsApplicationModeTreeKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationModeTreeKind");
				}
				return _Kind_IsApplicationModeTreeKind;
			}
		}
		/// <summary>
		/// IsApplicationBaseMandatoryOnlyKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationBaseMandatoryOnlyKind
		{
			get
			{
				if (_Kind_IsApplicationBaseMandatoryOnlyKind == null)
				{
					// The Base and Mode MandatoryOnly and OptionalOnly members are four separate
					// requests, all on Kind.
					_Kind_IsApplicationBaseMandatoryOnlyKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationBaseMandatoryOnlyKind");
				}
				return _Kind_IsApplicationBaseMandatoryOnlyKind;
			}
		}
		/// <summary>
		/// IsApplicationBaseOptionalOnlyKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationBaseOptionalOnlyKind
		{
			get
			{
				if (_Kind_IsApplicationBaseOptionalOnlyKind == null)
				{
					_Kind_IsApplicationBaseOptionalOnlyKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationBaseOptionalOnlyKind");
				}
				return _Kind_IsApplicationBaseOptionalOnlyKind;
			}
		}
		/// <summary>
		/// IsApplicationModeMandatoryOnlyKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationModeMandatoryOnlyKind
		{
			get
			{
				if (_Kind_IsApplicationModeMandatoryOnlyKind == null)
				{
					// The Mode form of MandatoryOnly, distinct from the Base form two properties
					// earlier.
					_Kind_IsApplicationModeMandatoryOnlyKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationModeMandatoryOnlyKind");
				}
				return _Kind_IsApplicationModeMandatoryOnlyKind;
			}
		}
		/// <summary>
		/// IsApplicationModeOptionalOnlyKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationModeOptionalOnlyKind
		{
			get
			{
				if (_Kind_IsApplicationModeOptionalOnlyKind == null)
				{
					_Kind_IsApplicationModeOptionalOnlyKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationModeOptionalOnlyKind");
				}
				return _Kind_IsApplicationModeOptionalOnlyKind;
			}
		}
		/// <summary>
		/// IsApplicationBaseHeapKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsApplicationBaseHeapKind
		{
			get
			{
				if (_Kind_IsApplicationBaseHeapKind == null)
				{
					// The Base heap member. No Mode form of it is requested here.
					_Kind_IsApplicationBaseHeapKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsApplicationBaseHeapKind");
				}
				return _Kind_IsApplicationBaseHeapKind;
			}
		}
		/// <summary>
		/// IsBaseKindWithoutModes
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsBaseKindWithoutModes
		{
			get
			{
				if (_Kind_IsBaseKindWithoutModes == null)
				{
					// IsBaseKindWithoutModes and IsModeKind are plain Kind members with no
					// Application prefix.
					_Kind_IsBaseKindWithoutModes = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsBaseKindWithoutModes");
				}
				return _Kind_IsBaseKindWithoutModes;
			}
		}
		/// <summary>
		/// IsModeKind
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsModeKind
		{
			get
			{
				if (_Kind_IsModeKind == null)
				{
					_Kind_IsModeKind = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsModeKind");
				}
				return _Kind_IsModeKind;
			}
		}
		/// <summary>
		/// IsRoot
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsRoot
		{
			get
			{
				if (_Kind_IsRoot == null)
				{
					// IsRoot on Kind. It is a different request from
					// InheritanceLayer_IsRootInheritanceLayer further down.
					_Kind_IsRoot = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsRoot");
				}
				return _Kind_IsRoot;
			}
		}
		/// <summary>
		/// IsRole
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Kind_IsRole
		{
			get
			{
				if (_Kind_IsRole == null)
				{
					// IsRole on Kind. Role_IsApplicationRole later asks the Role type instead.
					_Kind_IsRole = typedRuleSet.DataTypeGetter("Root()", "Kind", "Root()", "IsRole");
				}
				return _Kind_IsRole;
			}
		}
		/// <summary>
		/// IsRuleSetInheritanceLayer
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter InheritanceLayer_IsRuleSetInheritanceLayer
		{
			get
			{
				if (_InheritanceLayer_IsRuleSetInheritanceLayer == null)
				{
					// InheritanceLayer repeats the four-prefix set and adds a fifth member,
					// IsRootInheritanceLayer.
					_InheritanceLayer_IsRuleSetInheritanceLayer = typedRuleSet.DataTypeGetter("Root()", "InheritanceLayer", "Root()", "IsRuleSetInheritanceLayer");
				}
				return _InheritanceLayer_IsRuleSetInheritanceLayer;
			}
		}
		/// <summary>
		/// IsAccessingInheritanceLayer
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter InheritanceLayer_IsAccessingInheritanceLayer
		{
			get
			{
				if (_InheritanceLayer_IsAccessingInheritanceLayer == null)
				{
					_InheritanceLayer_IsAccessingInheritanceLayer = typedRuleSet.DataTypeGetter("Root()", "InheritanceLayer", "Root()", "IsAccessingInheritanceLayer");
				}
				return _InheritanceLayer_IsAccessingInheritanceLayer;
			}
		}
		/// <summary>
		/// IsDualInheritanceLayer
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter InheritanceLayer_IsDualInheritanceLayer
		{
			get
			{
				if (_InheritanceLayer_IsDualInheritanceLayer == null)
				{
					_InheritanceLayer_IsDualInheritanceLayer = typedRuleSet.DataTypeGetter("Root()", "InheritanceLayer", "Root()", "IsDualInheritanceLayer");
				}
				return _InheritanceLayer_IsDualInheritanceLayer;
			}
		}
		/// <summary>
		/// IsApplicationInheritanceLayer
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter InheritanceLayer_IsApplicationInheritanceLayer
		{
			get
			{
				if (_InheritanceLayer_IsApplicationInheritanceLayer == null)
				{
					_InheritanceLayer_IsApplicationInheritanceLayer = typedRuleSet.DataTypeGetter("Root()", "InheritanceLayer", "Root()", "IsApplicationInheritanceLayer");
				}
				return _InheritanceLayer_IsApplicationInheritanceLayer;
			}
		}
		/// <summary>
		/// IsRootInheritanceLayer
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter InheritanceLayer_IsRootInheritanceLayer
		{
			get
			{
				if (_InheritanceLayer_IsRootInheritanceLayer == null)
				{
					// Fifth InheritanceLayer member. It has no counterpart in the Icon or
					// DsetaClass groups.
					_InheritanceLayer_IsRootInheritanceLayer = typedRuleSet.DataTypeGetter("Root()", "InheritanceLayer", "Root()", "IsRootInheritanceLayer");
				}
				return _InheritanceLayer_IsRootInheritanceLayer;
			}
		}
		/// <summary>
		/// ModePrefixValue
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter ModeGenesis_ModePrefixValue
		{
			get
			{
				if (_ModeGenesis_ModePrefixValue == null)
				{
					// The only ModeGenesis getter here. Unlike the Is... members, its name does
					// not start with Is.
					_ModeGenesis_ModePrefixValue = typedRuleSet.DataTypeGetter("Root()", "ModeGenesis", "Root()", "ModePrefixValue");
				}
				return _ModeGenesis_ModePrefixValue;
			}
		}
		/// <summary>
		/// IsMessage
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter OutgoingAction_IsMessage
		{
			get
			{
				if (_OutgoingAction_IsMessage == null)
				{
					// OutgoingAction has two members, IsMessage and IsOutgoingNodeAction, each
					// with its own cache field.
					_OutgoingAction_IsMessage = typedRuleSet.DataTypeGetter("Root()", "OutgoingAction", "Root()", "IsMessage");
				}
				return _OutgoingAction_IsMessage;
			}
		}
		/// <summary>
		/// IsOutgoingNodeAction
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter OutgoingAction_IsOutgoingNodeAction
		{
			get
			{
				if (_OutgoingAction_IsOutgoingNodeAction == null)
				{
					_OutgoingAction_IsOutgoingNodeAction = typedRuleSet.DataTypeGetter("Root()", "OutgoingAction", "Root()", "IsOutgoingNodeAction");
				}
				return _OutgoingAction_IsOutgoingNodeAction;
			}
		}
		/// <summary>
		/// IsApplicationRole
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Role_IsApplicationRole
		{
			get
			{
				if (_Role_IsApplicationRole == null)
				{
					// The single Role getter in this file.
					_Role_IsApplicationRole = typedRuleSet.DataTypeGetter("Root()", "Role", "Root()", "IsApplicationRole");
				}
				return _Role_IsApplicationRole;
			}
		}
		/// <summary>
		/// IsStartVertex
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Vertex_IsStartVertex
		{
			get
			{
				if (_Vertex_IsStartVertex == null)
				{
					// This Vertex member comes through DataTypeGetter, while the three other
					// Vertex getters here come through NodeListGetter.
					_Vertex_IsStartVertex = typedRuleSet.DataTypeGetter("Root()", "Vertex", "Root()", "IsStartVertex");
				}
				return _Vertex_IsStartVertex;
			}
		}
		/// <summary>
		/// OneToOne
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Edge_OneToOne
		{
			get
			{
				if (_Edge_OneToOne == null)
				{
					// Edge's OneToOne member, the only Edge getter here.
					_Edge_OneToOne = typedRuleSet.DataTypeGetter("Root()", "Edge", "Root()", "OneToOne");
				}
				return _Edge_OneToOne;
			}
		}
		/// <summary>
		/// Name
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter Column_Name
		{
			get
			{
				if (_Column_Name == null)
				{
					// The last getter. It follows the naming rule as Column_Name for type Column
					// and member Name.
					_Column_Name = typedRuleSet.DataTypeGetter("Root()", "Column", "Root()", "Name");
				}
				return _Column_Name;
			}
		}
		
		/// <summary>
		/// The constructor only stores the rule set. It builds no getter and subscribes to nothing.
		/// If it is passed null, the first getter read or event add or remove throws a
		/// NullReferenceException.
		/// </summary>
		public PropertyGlobal(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet)
		{
			// Every getter factory call and every event accessor below dereferences this field, so
			// it has to be set here before any member is used.
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// This event has custom accessors and no delegate field in this class, so handlers are
		/// stored on typedRuleSet.Structure.Property.BeforeChange. Raising them is up to that
		/// object.
		/// </summary>
		public event EventDelegate BeforeChange	// Kind
		{
			add
			{
				// Wraps the handler and the rule set in a new _EventConvertor and attaches its
				// Perform method as a BeforeNodeActionDelegate. Each add builds a new convertor,
				// so adding the same handler twice attaches two delegates.
				typedRuleSet.Structure.Property.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				// Remove mirrors add: it builds a convertor from the same two arguments and
				// detaches its Perform from the same source event.
				typedRuleSet.Structure.Property.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		public event EventDelegate BeforeDelete	// Kind
		{
			add
			{
				// BeforeDelete forwards to the Property structure's BeforeDelete event, using the
				// same wrapping.
				typedRuleSet.Structure.Property.BeforeDelete += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.Property.BeforeDelete -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		public event EventDelegate BeforeUpdateCode	// Kind
		{
			add
			{
				// BeforeUpdateCode is attached to BeforeKeyChange, not to an event named after
				// "code". Handlers go wherever that key-change event is raised.
				typedRuleSet.Structure.Property.BeforeKeyChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				// This must name BeforeKeyChange, the same event as the add accessor, or removal
				// would touch a different event.
				typedRuleSet.Structure.Property.BeforeKeyChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		/// <summary>
		/// From here each event hooks the BeforeChange of a Property__X member on Structure,
		/// instead of the Property-wide events used above.
		/// </summary>
		public event EventDelegate BeforeUpdateName	// Property
		{
			add
			{
				// BeforeUpdateName attaches only to Property__Name.BeforeChange.
				typedRuleSet.Structure.Property__Name.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.Property__Name.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		public event EventDelegate BeforeUpdateHeader	// Property
		{
			add
			{
				// BeforeUpdateHeader attaches to Property__Header.BeforeChange.
				typedRuleSet.Structure.Property__Header.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.Property__Header.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		public event EventDelegate BeforeUpdateDescription	// Property
		{
			add
			{
				// BeforeUpdateDescription attaches to Property__Description.BeforeChange.
				typedRuleSet.Structure.Property__Description.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.Property__Description.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		public event EventDelegate BeforeUpdateRank	// Property
		{
			add
			{
				// BeforeUpdateRank attaches to Property__Rank.BeforeChange.
				typedRuleSet.Structure.Property__Rank.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.Property__Rank.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		public event EventDelegate BeforeUpdateUseTextStyleForNameAndHeader	// Property
		{
			add
			{
				// This event attaches to the BeforeChange of the
				// Property__UseTextStyleForNameAndHeader member.
				typedRuleSet.Structure.Property__UseTextStyleForNameAndHeader.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.Property__UseTextStyleForNameAndHeader.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		public event EventDelegate BeforeUpdateTriggeredOnInsert	// Property
		{
			add
			{
				// The last event. It attaches to Property__TriggeredOnInsert.BeforeChange with the
				// same convertor wrapping.
				typedRuleSet.Structure.Property__TriggeredOnInsert.BeforeChange += new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				// Mirrors the add above it, using the same member event and convertor arguments so
				// the remove targets the event the handler was added to.
				typedRuleSet.Structure.Property__TriggeredOnInsert.BeforeChange -= new Norrizo.Ralvivia.WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
	}
}
