/*
 * Exposes named handles from typedRuleSet as read-only properties, each fetched once and then kept
 * in its own backing field. Every getter follows the same path: on the first read the field is
 * null, so it asks typedRuleSet for the item by a four-string key and stores the result, and later
 * reads return the stored object without another lookup. The handles come in four kinds, in this
 * order: State, Trigger, SingleNodeGetter and NodeListGetter, each built by the typedRuleSet
 * method of the same name. No getter reads another, so they may be used in any order.
 */
using Global = Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;


namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public partial class PropertyGlobal : __TypedRuleSetGlobal
    {
        // Begin Global state properties.

        public State OutgoingAction_DataProcessingLocation
        {
            // The first read looks up the State keyed by owner "OutgoingAction" and member
            // "DataProcessingLocation". Later reads return that same object for as long as this
            // PropertyGlobal instance lives.
            get
            {
                // A null field is the only sign of "not yet fetched". If typedRuleSet.State
                // returned null, nothing would be cached: the lookup would run again on every read
                // and null would be returned each time.
                if (_OutgoingAction_DataProcessingLocation == null)
                {
                    // The key has four parts. In every lookup in this file the first and third
                    // parts are "Root()", the second names the owner and the fourth the member.
                    // Read as owner_member, these match the property name, here OutgoingAction and
                    // DataProcessingLocation.
                    _OutgoingAction_DataProcessingLocation = typedRuleSet.State("Root()", "OutgoingAction", "Root()", "DataProcessingLocation");
                }

                // The cached object is returned as it is and the field is never refreshed. A
                // different item that typedRuleSet would give for the same key after the first
                // read is not seen through this property.
                return _OutgoingAction_DataProcessingLocation;

            }
        }

        /// <summary>
        /// Uses the same lazy pattern for the State keyed by owner "OutgoingNodeAction" and member
        /// "TargetKind". Its backing field is touched by nothing else in this file.
        /// </summary>
        public State OutgoingNodeAction_TargetKind
        {
            get
            {
                if (_OutgoingNodeAction_TargetKind == null)
                {
                    // Every handle in this file keeps its property name equal to owner_member of
                    // its key. Changing one of these strings without the name breaks that match
                    // for anyone who searches by key.
                    _OutgoingNodeAction_TargetKind = typedRuleSet.State("Root()", "OutgoingNodeAction", "Root()", "TargetKind");
                }

                return _OutgoingNodeAction_TargetKind;

            }
        }

        /// <summary>
        /// State handle for owner "ExternalCall" and member "ExternalFunction". It is fetched on
        /// the first read and reused after that.
        /// </summary>
        public State ExternalCall_ExternalFunction
        {
            get
            {
                if (_ExternalCall_ExternalFunction == null)
                {
                    // The owner and member strings are passed exactly as written; this getter does
                    // no trimming or case change.
                    _ExternalCall_ExternalFunction = typedRuleSet.State("Root()", "ExternalCall", "Root()", "ExternalFunction");
                }

                return _ExternalCall_ExternalFunction;

            }
        }

        /// <summary>
        /// State handle for owner "SqlArgument" and member "Property". It is the last State handle;
        /// the Trigger handles follow.
        /// </summary>
        public State SqlArgument_Property
        {
            get
            {
                if (_SqlArgument_Property == null)
                {
                    // The member string here is the bare word "Property", so the key is told apart
                    // from others only by its owner "SqlArgument".
                    _SqlArgument_Property = typedRuleSet.State("Root()", "SqlArgument", "Root()", "Property");
                }

                return _SqlArgument_Property;

            }
        }

        /// <summary>
        /// Trigger handles start here. Each is built by typedRuleSet.Trigger with the same
        /// four-part key layout as the State handles and is cached the same way. This one uses
        /// owner "RsaPublicKey" and member "GenerateNew".
        /// </summary>
        public Trigger RsaPublicKey_GenerateNew
        {
            get
            {
                if (_RsaPublicKey_GenerateNew == null)
                {
                    // Only the key strings are passed. Reading this property fetches the Trigger
                    // object and fires nothing itself.
                    _RsaPublicKey_GenerateNew = typedRuleSet.Trigger("Root()", "RsaPublicKey", "Root()", "GenerateNew");
                }

                return _RsaPublicKey_GenerateNew;

            }
        }

        /// <summary>
        /// Theme_ApplyToAll and Theme_ApplyToAllNotDefined share the owner "Theme" but differ in
        /// member, so each has its own field and its own lookup.
        /// </summary>
        public Trigger Theme_ApplyToAll
        {
            get
            {
                if (_Theme_ApplyToAll == null)
                {
                    _Theme_ApplyToAll = typedRuleSet.Trigger("Root()", "Theme", "Root()", "ApplyToAll");
                }

                return _Theme_ApplyToAll;

            }
        }

        /// <summary>
        /// Separate cached Trigger for member "ApplyToAllNotDefined". Reading it neither fetches
        /// nor changes Theme_ApplyToAll.
        /// </summary>
        public Trigger Theme_ApplyToAllNotDefined
        {
            get
            {
                if (_Theme_ApplyToAllNotDefined == null)
                {
                    _Theme_ApplyToAllNotDefined = typedRuleSet.Trigger("Root()", "Theme", "Root()", "ApplyToAllNotDefined");
                }

                return _Theme_ApplyToAllNotDefined;

            }
        }

        /// <summary>
        /// Trigger keyed by owner "Role" and member "CreateDefaultAccess". It is fetched on the
        /// first read and reused after that.
        /// </summary>
        public Trigger Role_CreateDefaultAccess
        {
            get
            {
                if (_Role_CreateDefaultAccess == null)
                {
                    _Role_CreateDefaultAccess = typedRuleSet.Trigger("Root()", "Role", "Root()", "CreateDefaultAccess");
                }

                return _Role_CreateDefaultAccess;

            }
        }

        /// <summary>
        /// Trigger keyed by owner "Kind" and member "DeleteAllNodes". Getting the handle does
        /// nothing beyond the lookup and the assignment to the field.
        /// </summary>
        public Trigger Kind_DeleteAllNodes
        {
            get
            {
                if (_Kind_DeleteAllNodes == null)
                {
                    _Kind_DeleteAllNodes = typedRuleSet.Trigger("Root()", "Kind", "Root()", "DeleteAllNodes");
                }

                return _Kind_DeleteAllNodes;

            }
        }

        /// <summary>
        /// The four triggers from here to LinkKind_DeleteModes all use owner "LinkKind". Each one
        /// is looked up on its own the first time it is read.
        /// </summary>
        public Trigger LinkKind_SmartDefaultNaming
        {
            get
            {
                if (_LinkKind_SmartDefaultNaming == null)
                {
                    // Member "SmartDefaultNaming" under owner "LinkKind". The result is stored
                    // before it is returned, so the next read skips typedRuleSet.
                    _LinkKind_SmartDefaultNaming = typedRuleSet.Trigger("Root()", "LinkKind", "Root()", "SmartDefaultNaming");
                }

                return _LinkKind_SmartDefaultNaming;

            }
        }

        /// <summary>
        /// LinkKind trigger for member "CreateParentGetters". It is cached in its own field,
        /// separate from the other LinkKind triggers.
        /// </summary>
        public Trigger LinkKind_CreateParentGetters
        {
            get
            {
                if (_LinkKind_CreateParentGetters == null)
                {
                    _LinkKind_CreateParentGetters = typedRuleSet.Trigger("Root()", "LinkKind", "Root()", "CreateParentGetters");
                }

                return _LinkKind_CreateParentGetters;

            }
        }

        /// <summary>
        /// LinkKind trigger for member "InsertFirstModes". Reading it has no effect on
        /// LinkKind_DeleteModes.
        /// </summary>
        public Trigger LinkKind_InsertFirstModes
        {
            get
            {
                if (_LinkKind_InsertFirstModes == null)
                {
                    _LinkKind_InsertFirstModes = typedRuleSet.Trigger("Root()", "LinkKind", "Root()", "InsertFirstModes");
                }

                return _LinkKind_InsertFirstModes;

            }
        }

        /// <summary>
        /// LinkKind trigger for member "DeleteModes". It is the last handle under the "LinkKind"
        /// owner.
        /// </summary>
        public Trigger LinkKind_DeleteModes
        {
            get
            {
                if (_LinkKind_DeleteModes == null)
                {
                    _LinkKind_DeleteModes = typedRuleSet.Trigger("Root()", "LinkKind", "Root()", "DeleteModes");
                }

                return _LinkKind_DeleteModes;

            }
        }

        /// <summary>
        /// Owner "BaseLinkKind" is a different key from "LinkKind", so these are separate lookups
        /// even where member names look alike, as with InsertFinalModes and InsertFirstModes.
        /// </summary>
        public Trigger BaseLinkKind_InsertFinalModes
        {
            get
            {
                if (_BaseLinkKind_InsertFinalModes == null)
                {
                    _BaseLinkKind_InsertFinalModes = typedRuleSet.Trigger("Root()", "BaseLinkKind", "Root()", "InsertFinalModes");
                }

                return _BaseLinkKind_InsertFinalModes;

            }
        }

        /// <summary>
        /// BaseLinkKind trigger for member "InsertDiagonalFinalModes". Its field is independent of
        /// BaseLinkKind_InsertFinalModes.
        /// </summary>
        public Trigger BaseLinkKind_InsertDiagonalFinalModes
        {
            get
            {
                if (_BaseLinkKind_InsertDiagonalFinalModes == null)
                {
                    _BaseLinkKind_InsertDiagonalFinalModes = typedRuleSet.Trigger("Root()", "BaseLinkKind", "Root()", "InsertDiagonalFinalModes");
                }

                return _BaseLinkKind_InsertDiagonalFinalModes;

            }
        }

        /// <summary>
        /// ModeLinkKind_InsertDirectCores and ModeLinkKind_DeleteDirectCores share owner
        /// "ModeLinkKind". Each is cached separately, so fetching one leaves the other's field null
        /// until it is read.
        /// </summary>
        public Trigger ModeLinkKind_InsertDirectCores
        {
            get
            {
                if (_ModeLinkKind_InsertDirectCores == null)
                {
                    _ModeLinkKind_InsertDirectCores = typedRuleSet.Trigger("Root()", "ModeLinkKind", "Root()", "InsertDirectCores");
                }

                return _ModeLinkKind_InsertDirectCores;

            }
        }

        /// <summary>
        /// ModeLinkKind trigger for member "DeleteDirectCores". It uses the same layout and caching
        /// as its insert counterpart.
        /// </summary>
        public Trigger ModeLinkKind_DeleteDirectCores
        {
            get
            {
                if (_ModeLinkKind_DeleteDirectCores == null)
                {
                    _ModeLinkKind_DeleteDirectCores = typedRuleSet.Trigger("Root()", "ModeLinkKind", "Root()", "DeleteDirectCores");
                }

                return _ModeLinkKind_DeleteDirectCores;

            }
        }

        /// <summary>
        /// The Root triggers below all use "Root" as the owner, so the word appears in the owner
        /// slot as well as in both fixed "Root()" slots. Only the member string tells these keys
        /// apart.
        /// </summary>
        public Trigger Root_Init
        {
            get
            {
                if (_Root_Init == null)
                {
                    // Here the key is "Root()", "Root", "Root()", "Init". Mixing up "Root" and
                    // "Root()" in the owner slot would give a different key.
                    _Root_Init = typedRuleSet.Trigger("Root()", "Root", "Root()", "Init");
                }

                return _Root_Init;

            }
        }

        /// <summary>
        /// Root trigger for member "InitBusinessLogic". It is fetched on its own first read,
        /// whether or not Root_Init has been read.
        /// </summary>
        public Trigger Root_InitBusinessLogic
        {
            get
            {
                if (_Root_InitBusinessLogic == null)
                {
                    _Root_InitBusinessLogic = typedRuleSet.Trigger("Root()", "Root", "Root()", "InitBusinessLogic");
                }

                return _Root_InitBusinessLogic;

            }
        }

        /// <summary>
        /// Root trigger for member "InitExpressions". It is cached in its own field.
        /// </summary>
        public Trigger Root_InitExpressions
        {
            get
            {
                if (_Root_InitExpressions == null)
                {
                    _Root_InitExpressions = typedRuleSet.Trigger("Root()", "Root", "Root()", "InitExpressions");
                }

                return _Root_InitExpressions;

            }
        }

        /// <summary>
        /// Root trigger for member "InitIcons". It follows the same null-check-then-store steps.
        /// </summary>
        public Trigger Root_InitIcons
        {
            get
            {
                if (_Root_InitIcons == null)
                {
                    _Root_InitIcons = typedRuleSet.Trigger("Root()", "Root", "Root()", "InitIcons");
                }

                return _Root_InitIcons;

            }
        }

        /// <summary>
        /// Root trigger for member "InitWays". It is the last of the Init members under owner
        /// "Root".
        /// </summary>
        public Trigger Root_InitWays
        {
            get
            {
                if (_Root_InitWays == null)
                {
                    _Root_InitWays = typedRuleSet.Trigger("Root()", "Root", "Root()", "InitWays");
                }

                return _Root_InitWays;

            }
        }

        /// <summary>
        /// The three Test triggers are fetched the same way as every other trigger. Nothing in
        /// their getters treats them differently.
        /// </summary>
        public Trigger Root_TestUserError
        {
            get
            {
                if (_Root_TestUserError == null)
                {
                    _Root_TestUserError = typedRuleSet.Trigger("Root()", "Root", "Root()", "TestUserError");
                }

                return _Root_TestUserError;

            }
        }

        /// <summary>
        /// Root trigger for member "TestInternalError". This getter only returns the handle;
        /// nothing here raises an error.
        /// </summary>
        public Trigger Root_TestInternalError
        {
            get
            {
                if (_Root_TestInternalError == null)
                {
                    _Root_TestInternalError = typedRuleSet.Trigger("Root()", "Root", "Root()", "TestInternalError");
                }

                return _Root_TestInternalError;

            }
        }

        /// <summary>
        /// Root trigger for member "TestSendMessage". It is cached after the first read.
        /// </summary>
        public Trigger Root_TestSendMessage
        {
            get
            {
                if (_Root_TestSendMessage == null)
                {
                    _Root_TestSendMessage = typedRuleSet.Trigger("Root()", "Root", "Root()", "TestSendMessage");
                }

                return _Root_TestSendMessage;

            }
        }

        /// <summary>
        /// Vertex_RemoveChildrenWays and Vertex_CreateWaysToRoot share owner "Vertex". Each is a
        /// separate key and a separate field.
        /// </summary>
        public Trigger Vertex_RemoveChildrenWays
        {
            get
            {
                if (_Vertex_RemoveChildrenWays == null)
                {
                    _Vertex_RemoveChildrenWays = typedRuleSet.Trigger("Root()", "Vertex", "Root()", "RemoveChildrenWays");
                }

                return _Vertex_RemoveChildrenWays;

            }
        }

        /// <summary>
        /// Vertex trigger for member "CreateWaysToRoot". It is fetched lazily like the rest.
        /// </summary>
        public Trigger Vertex_CreateWaysToRoot
        {
            get
            {
                if (_Vertex_CreateWaysToRoot == null)
                {
                    _Vertex_CreateWaysToRoot = typedRuleSet.Trigger("Root()", "Vertex", "Root()", "CreateWaysToRoot");
                }

                return _Vertex_CreateWaysToRoot;

            }
        }

        /// <summary>
        /// The five triggers from here to WayVertex_CloneWays use owner "WayVertex", which is a
        /// different owner string from "Vertex".
        /// </summary>
        public Trigger WayVertex_BuildChildrenWays
        {
            get
            {
                if (_WayVertex_BuildChildrenWays == null)
                {
                    _WayVertex_BuildChildrenWays = typedRuleSet.Trigger("Root()", "WayVertex", "Root()", "BuildChildrenWays");
                }

                return _WayVertex_BuildChildrenWays;

            }
        }

        /// <summary>
        /// WayVertex trigger for member "CreateDefaultView". Reading it does not fetch
        /// WayVertex_CreateDefaultModeViews.
        /// </summary>
        public Trigger WayVertex_CreateDefaultView
        {
            get
            {
                if (_WayVertex_CreateDefaultView == null)
                {
                    _WayVertex_CreateDefaultView = typedRuleSet.Trigger("Root()", "WayVertex", "Root()", "CreateDefaultView");
                }

                return _WayVertex_CreateDefaultView;

            }
        }

        /// <summary>
        /// WayVertex trigger for member "CreateDefaultModeViews". It is cached in its own field.
        /// </summary>
        public Trigger WayVertex_CreateDefaultModeViews
        {
            get
            {
                if (_WayVertex_CreateDefaultModeViews == null)
                {
                    _WayVertex_CreateDefaultModeViews = typedRuleSet.Trigger("Root()", "WayVertex", "Root()", "CreateDefaultModeViews");
                }

                return _WayVertex_CreateDefaultModeViews;

            }
        }

        /// <summary>
        /// WayVertex trigger for member "CreatePrintingWays". It follows the same lazy pattern.
        /// </summary>
        public Trigger WayVertex_CreatePrintingWays
        {
            get
            {
                if (_WayVertex_CreatePrintingWays == null)
                {
                    _WayVertex_CreatePrintingWays = typedRuleSet.Trigger("Root()", "WayVertex", "Root()", "CreatePrintingWays");
                }

                return _WayVertex_CreatePrintingWays;

            }
        }

        /// <summary>
        /// WayVertex trigger for member "CloneWays". It is the last handle under that owner.
        /// </summary>
        public Trigger WayVertex_CloneWays
        {
            get
            {
                if (_WayVertex_CloneWays == null)
                {
                    _WayVertex_CloneWays = typedRuleSet.Trigger("Root()", "WayVertex", "Root()", "CloneWays");
                }

                return _WayVertex_CloneWays;

            }
        }

        /// <summary>
        /// Trigger keyed by owner "GuiVertex" and member "DuplicateNextReferenceEdges". It is
        /// fetched once and reused.
        /// </summary>
        public Trigger GuiVertex_DuplicateNextReferenceEdges
        {
            get
            {
                if (_GuiVertex_DuplicateNextReferenceEdges == null)
                {
                    _GuiVertex_DuplicateNextReferenceEdges = typedRuleSet.Trigger("Root()", "GuiVertex", "Root()", "DuplicateNextReferenceEdges");
                }

                return _GuiVertex_DuplicateNextReferenceEdges;

            }
        }

        /// <summary>
        /// WayBuilder_BuildANewWay and GuiWayBuilder_BuildANewGuiWay differ in both owner and
        /// member, so they are unrelated lookups.
        /// </summary>
        public Trigger WayBuilder_BuildANewWay
        {
            get
            {
                if (_WayBuilder_BuildANewWay == null)
                {
                    _WayBuilder_BuildANewWay = typedRuleSet.Trigger("Root()", "WayBuilder", "Root()", "BuildANewWay");
                }

                return _WayBuilder_BuildANewWay;

            }
        }

        /// <summary>
        /// Trigger for owner "GuiWayBuilder" and member "BuildANewGuiWay". It is cached in its own
        /// field.
        /// </summary>
        public Trigger GuiWayBuilder_BuildANewGuiWay
        {
            get
            {
                if (_GuiWayBuilder_BuildANewGuiWay == null)
                {
                    _GuiWayBuilder_BuildANewGuiWay = typedRuleSet.Trigger("Root()", "GuiWayBuilder", "Root()", "BuildANewGuiWay");
                }

                return _GuiWayBuilder_BuildANewGuiWay;

            }
        }

        /// <summary>
        /// The two "View" triggers, CreateDefaultColumns and RemoveAllExistingColumns, are cached
        /// separately. Reading one does not fetch the other.
        /// </summary>
        public Trigger View_CreateDefaultColumns
        {
            get
            {
                if (_View_CreateDefaultColumns == null)
                {
                    _View_CreateDefaultColumns = typedRuleSet.Trigger("Root()", "View", "Root()", "CreateDefaultColumns");
                }

                return _View_CreateDefaultColumns;

            }
        }

        /// <summary>
        /// View trigger for member "RemoveAllExistingColumns". Getting the handle removes nothing
        /// by itself.
        /// </summary>
        public Trigger View_RemoveAllExistingColumns
        {
            get
            {
                if (_View_RemoveAllExistingColumns == null)
                {
                    _View_RemoveAllExistingColumns = typedRuleSet.Trigger("Root()", "View", "Root()", "RemoveAllExistingColumns");
                }

                return _View_RemoveAllExistingColumns;

            }
        }

        /// <summary>
        /// SystemIncomingEvent_Send and TimeBasedIncomingEvent_Send share the member "Send". Their
        /// owners differ, so they are two keys and two cached objects.
        /// </summary>
        public Trigger SystemIncomingEvent_Send
        {
            get
            {
                if (_SystemIncomingEvent_Send == null)
                {
                    _SystemIncomingEvent_Send = typedRuleSet.Trigger("Root()", "SystemIncomingEvent", "Root()", "Send");
                }

                return _SystemIncomingEvent_Send;

            }
        }

        /// <summary>
        /// Trigger for owner "TimeBasedIncomingEvent" and member "Send". It is kept apart from the
        /// SystemIncomingEvent one by its owner string alone.
        /// </summary>
        public Trigger TimeBasedIncomingEvent_Send
        {
            get
            {
                if (_TimeBasedIncomingEvent_Send == null)
                {
                    _TimeBasedIncomingEvent_Send = typedRuleSet.Trigger("Root()", "TimeBasedIncomingEvent", "Root()", "Send");
                }

                return _TimeBasedIncomingEvent_Send;

            }
        }

        /// <summary>
        /// Trigger with owner "InsertingUpdatingOutgoingNodeAction" and member
        /// "GeneratePropertyEvaluators". OneToOneEvaluator below uses the same member under a
        /// different owner.
        /// </summary>
        public Trigger InsertingUpdatingOutgoingNodeAction_GeneratePropertyEvaluators
        {
            get
            {
                if (_InsertingUpdatingOutgoingNodeAction_GeneratePropertyEvaluators == null)
                {
                    _InsertingUpdatingOutgoingNodeAction_GeneratePropertyEvaluators = typedRuleSet.Trigger("Root()", "InsertingUpdatingOutgoingNodeAction", "Root()", "GeneratePropertyEvaluators");
                }

                return _InsertingUpdatingOutgoingNodeAction_GeneratePropertyEvaluators;

            }
        }

        /// <summary>
        /// Trigger for owner "OneToOneEvaluator" and member "GeneratePropertyEvaluators". It is the
        /// last Trigger before the SingleNodeGetter handles.
        /// </summary>
        public Trigger OneToOneEvaluator_GeneratePropertyEvaluators
        {
            get
            {
                if (_OneToOneEvaluator_GeneratePropertyEvaluators == null)
                {
                    _OneToOneEvaluator_GeneratePropertyEvaluators = typedRuleSet.Trigger("Root()", "OneToOneEvaluator", "Root()", "GeneratePropertyEvaluators");
                }

                return _OneToOneEvaluator_GeneratePropertyEvaluators;

            }
        }

        /// <summary>
        /// SingleNodeGetter handles start here, built by typedRuleSet.SingleNodeGetter with the
        /// same key layout. The property returns the getter object itself, and nothing here applies
        /// it to a node.
        /// </summary>
        public SingleNodeGetter Root_RuleSetIconFilter
        {
            get
            {
                if (_Root_RuleSetIconFilter == null)
                {
                    // This is the first of eight Root filter getters: four ending in IconFilter,
                    // then four ending in DsetaClassFilter, each with its own key and field.
                    _Root_RuleSetIconFilter = typedRuleSet.SingleNodeGetter("Root()", "Root", "Root()", "RuleSetIconFilter");
                }

                return _Root_RuleSetIconFilter;

            }
        }

        /// <summary>
        /// Root getter for member "AccessingIconFilter". It is cached after the first read.
        /// </summary>
        public SingleNodeGetter Root_AccessingIconFilter
        {
            get
            {
                if (_Root_AccessingIconFilter == null)
                {
                    _Root_AccessingIconFilter = typedRuleSet.SingleNodeGetter("Root()", "Root", "Root()", "AccessingIconFilter");
                }

                return _Root_AccessingIconFilter;

            }
        }

        /// <summary>
        /// Root getter for member "DualIconFilter". It follows the same lazy pattern.
        /// </summary>
        public SingleNodeGetter Root_DualIconFilter
        {
            get
            {
                if (_Root_DualIconFilter == null)
                {
                    _Root_DualIconFilter = typedRuleSet.SingleNodeGetter("Root()", "Root", "Root()", "DualIconFilter");
                }

                return _Root_DualIconFilter;

            }
        }

        /// <summary>
        /// Root getter for member "ApplicationIconFilter". It is the last of the IconFilter
        /// members.
        /// </summary>
        public SingleNodeGetter Root_ApplicationIconFilter
        {
            get
            {
                if (_Root_ApplicationIconFilter == null)
                {
                    _Root_ApplicationIconFilter = typedRuleSet.SingleNodeGetter("Root()", "Root", "Root()", "ApplicationIconFilter");
                }

                return _Root_ApplicationIconFilter;

            }
        }

        /// <summary>
        /// The DsetaClassFilter getters mirror the IconFilter ones: the same Rule Set, Accessing,
        /// Dual and Application prefixes, with a different member suffix.
        /// </summary>
        public SingleNodeGetter Root_RuleSetDsetaClassFilter
        {
            get
            {
                if (_Root_RuleSetDsetaClassFilter == null)
                {
                    _Root_RuleSetDsetaClassFilter = typedRuleSet.SingleNodeGetter("Root()", "Root", "Root()", "RuleSetDsetaClassFilter");
                }

                return _Root_RuleSetDsetaClassFilter;

            }
        }

        /// <summary>
        /// Root getter for member "AccessingDsetaClassFilter". It is fetched independently of its
        /// IconFilter counterpart.
        /// </summary>
        public SingleNodeGetter Root_AccessingDsetaClassFilter
        {
            get
            {
                if (_Root_AccessingDsetaClassFilter == null)
                {
                    _Root_AccessingDsetaClassFilter = typedRuleSet.SingleNodeGetter("Root()", "Root", "Root()", "AccessingDsetaClassFilter");
                }

                return _Root_AccessingDsetaClassFilter;

            }
        }

        /// <summary>
        /// Root getter for member "DualDsetaClassFilter". It is cached in its own field.
        /// </summary>
        public SingleNodeGetter Root_DualDsetaClassFilter
        {
            get
            {
                if (_Root_DualDsetaClassFilter == null)
                {
                    _Root_DualDsetaClassFilter = typedRuleSet.SingleNodeGetter("Root()", "Root", "Root()", "DualDsetaClassFilter");
                }

                return _Root_DualDsetaClassFilter;

            }
        }

        /// <summary>
        /// Root getter for member "ApplicationDsetaClassFilter". It is the last Root filter getter.
        /// </summary>
        public SingleNodeGetter Root_ApplicationDsetaClassFilter
        {
            get
            {
                if (_Root_ApplicationDsetaClassFilter == null)
                {
                    _Root_ApplicationDsetaClassFilter = typedRuleSet.SingleNodeGetter("Root()", "Root", "Root()", "ApplicationDsetaClassFilter");
                }

                return _Root_ApplicationDsetaClassFilter;

            }
        }

        /// <summary>
        /// SingleNodeGetter keyed by owner "Kind" and member "GetBaseKind". It is fetched once and
        /// reused.
        /// </summary>
        public SingleNodeGetter Kind_GetBaseKind
        {
            get
            {
                if (_Kind_GetBaseKind == null)
                {
                    _Kind_GetBaseKind = typedRuleSet.SingleNodeGetter("Root()", "Kind", "Root()", "GetBaseKind");
                }

                return _Kind_GetBaseKind;

            }
        }

        /// <summary>
        /// SingleNodeGetter for owner "BaseLinkKind" and member "FirstKeyKind". It has the same
        /// owner string as the BaseLinkKind triggers but is a separate lookup through
        /// SingleNodeGetter.
        /// </summary>
        public SingleNodeGetter BaseLinkKind_FirstKeyKind
        {
            get
            {
                if (_BaseLinkKind_FirstKeyKind == null)
                {
                    _BaseLinkKind_FirstKeyKind = typedRuleSet.SingleNodeGetter("Root()", "BaseLinkKind", "Root()", "FirstKeyKind");
                }

                return _BaseLinkKind_FirstKeyKind;

            }
        }

        /// <summary>
        /// SingleNodeGetter for owner "IncomingEvent" and member "SourceKind". It is cached after
        /// the first read.
        /// </summary>
        public SingleNodeGetter IncomingEvent_SourceKind
        {
            get
            {
                if (_IncomingEvent_SourceKind == null)
                {
                    _IncomingEvent_SourceKind = typedRuleSet.SingleNodeGetter("Root()", "IncomingEvent", "Root()", "SourceKind");
                }

                return _IncomingEvent_SourceKind;

            }
        }

        /// <summary>
        /// SingleNodeGetter for owner "Root" and member "StartVertex". It is separate from the Root
        /// filter getters above.
        /// </summary>
        public SingleNodeGetter Root_StartVertex
        {
            get
            {
                if (_Root_StartVertex == null)
                {
                    _Root_StartVertex = typedRuleSet.SingleNodeGetter("Root()", "Root", "Root()", "StartVertex");
                }

                return _Root_StartVertex;

            }
        }

        /// <summary>
        /// SingleNodeGetter for owner "Vertex" and member "StartingPointKind". Its field is
        /// independent of the Vertex triggers.
        /// </summary>
        public SingleNodeGetter Vertex_StartingPointKind
        {
            get
            {
                if (_Vertex_StartingPointKind == null)
                {
                    _Vertex_StartingPointKind = typedRuleSet.SingleNodeGetter("Root()", "Vertex", "Root()", "StartingPointKind");
                }

                return _Vertex_StartingPointKind;

            }
        }

        /// <summary>
        /// SingleNodeGetter for owner "ConfiguredColumn" and member "RelatedColumn". It is the last
        /// SingleNodeGetter before the NodeListGetter handles.
        /// </summary>
        public SingleNodeGetter ConfiguredColumn_RelatedColumn
        {
            get
            {
                if (_ConfiguredColumn_RelatedColumn == null)
                {
                    _ConfiguredColumn_RelatedColumn = typedRuleSet.SingleNodeGetter("Root()", "ConfiguredColumn", "Root()", "RelatedColumn");
                }

                return _ConfiguredColumn_RelatedColumn;

            }
        }

        /// <summary>
        /// NodeListGetter handles start here, built by typedRuleSet.NodeListGetter with the same
        /// key layout and the same null-check caching. This one is keyed by owner "Root" and member
        /// "RuleSetKinds".
        /// </summary>
        public NodeListGetter Root_RuleSetKinds
        {
            get
            {
                if (_Root_RuleSetKinds == null)
                {
                    // The result is stored before it is returned, so every later read of
                    // Root_RuleSetKinds gives back this same object.
                    _Root_RuleSetKinds = typedRuleSet.NodeListGetter("Root()", "Root", "Root()", "RuleSetKinds");
                }

                return _Root_RuleSetKinds;

            }
        }

        /// <summary>
        /// Root list getter for member "AccessingKinds". It is cached in its own field.
        /// </summary>
        public NodeListGetter Root_AccessingKinds
        {
            get
            {
                if (_Root_AccessingKinds == null)
                {
                    _Root_AccessingKinds = typedRuleSet.NodeListGetter("Root()", "Root", "Root()", "AccessingKinds");
                }

                return _Root_AccessingKinds;

            }
        }

        /// <summary>
        /// Root list getter for member "DualKinds". It follows the same lazy pattern.
        /// </summary>
        public NodeListGetter Root_DualKinds
        {
            get
            {
                if (_Root_DualKinds == null)
                {
                    _Root_DualKinds = typedRuleSet.NodeListGetter("Root()", "Root", "Root()", "DualKinds");
                }

                return _Root_DualKinds;

            }
        }

        /// <summary>
        /// Root list getter for member "ApplicationKinds". The Application-prefixed members that
        /// follow are each separate keys.
        /// </summary>
        public NodeListGetter Root_ApplicationKinds
        {
            get
            {
                if (_Root_ApplicationKinds == null)
                {
                    _Root_ApplicationKinds = typedRuleSet.NodeListGetter("Root()", "Root", "Root()", "ApplicationKinds");
                }

                return _Root_ApplicationKinds;

            }
        }

        /// <summary>
        /// Root list getter for member "ApplicationInheritanceLayers". It is fetched on first read.
        /// </summary>
        public NodeListGetter Root_ApplicationInheritanceLayers
        {
            get
            {
                if (_Root_ApplicationInheritanceLayers == null)
                {
                    _Root_ApplicationInheritanceLayers = typedRuleSet.NodeListGetter("Root()", "Root", "Root()", "ApplicationInheritanceLayers");
                }

                return _Root_ApplicationInheritanceLayers;

            }
        }

        /// <summary>
        /// Root list getter for member "ApplicationBaseLinkKinds". It is cached in its own field.
        /// </summary>
        public NodeListGetter Root_ApplicationBaseLinkKinds
        {
            get
            {
                if (_Root_ApplicationBaseLinkKinds == null)
                {
                    _Root_ApplicationBaseLinkKinds = typedRuleSet.NodeListGetter("Root()", "Root", "Root()", "ApplicationBaseLinkKinds");
                }

                return _Root_ApplicationBaseLinkKinds;

            }
        }

        /// <summary>
        /// The name ends in a singular noun, but the handle is built by NodeListGetter and typed
        /// NodeListGetter, the same as the plural members around it.
        /// </summary>
        public NodeListGetter Root_ApplicationModeMonoParentKind
        {
            get
            {
                if (_Root_ApplicationModeMonoParentKind == null)
                {
                    _Root_ApplicationModeMonoParentKind = typedRuleSet.NodeListGetter("Root()", "Root", "Root()", "ApplicationModeMonoParentKind");
                }

                return _Root_ApplicationModeMonoParentKind;

            }
        }

        /// <summary>
        /// This is also a NodeListGetter despite the singular "Kind" in its member name
        /// "ApplicationBaseMonoParentKind".
        /// </summary>
        public NodeListGetter Root_ApplicationBaseMonoParentKind
        {
            get
            {
                if (_Root_ApplicationBaseMonoParentKind == null)
                {
                    _Root_ApplicationBaseMonoParentKind = typedRuleSet.NodeListGetter("Root()", "Root", "Root()", "ApplicationBaseMonoParentKind");
                }

                return _Root_ApplicationBaseMonoParentKind;

            }
        }

        /// <summary>
        /// The four DsetaClasses list getters mirror the four Kinds list getters above, using the
        /// same Rule Set, Accessing, Dual and Application prefixes.
        /// </summary>
        public NodeListGetter Root_RuleSetDsetaClasses
        {
            get
            {
                if (_Root_RuleSetDsetaClasses == null)
                {
                    _Root_RuleSetDsetaClasses = typedRuleSet.NodeListGetter("Root()", "Root", "Root()", "RuleSetDsetaClasses");
                }

                return _Root_RuleSetDsetaClasses;

            }
        }

        /// <summary>
        /// Root list getter for member "AccessingDsetaClasses". It is fetched independently.
        /// </summary>
        public NodeListGetter Root_AccessingDsetaClasses
        {
            get
            {
                if (_Root_AccessingDsetaClasses == null)
                {
                    _Root_AccessingDsetaClasses = typedRuleSet.NodeListGetter("Root()", "Root", "Root()", "AccessingDsetaClasses");
                }

                return _Root_AccessingDsetaClasses;

            }
        }

        /// <summary>
        /// Root list getter for member "DualDsetaClasses". It is cached after the first read.
        /// </summary>
        public NodeListGetter Root_DualDsetaClasses
        {
            get
            {
                if (_Root_DualDsetaClasses == null)
                {
                    _Root_DualDsetaClasses = typedRuleSet.NodeListGetter("Root()", "Root", "Root()", "DualDsetaClasses");
                }

                return _Root_DualDsetaClasses;

            }
        }

        /// <summary>
        /// Root list getter for member "ApplicationDsetaClasses". It is the last handle under owner
        /// "Root".
        /// </summary>
        public NodeListGetter Root_ApplicationDsetaClasses
        {
            get
            {
                if (_Root_ApplicationDsetaClasses == null)
                {
                    _Root_ApplicationDsetaClasses = typedRuleSet.NodeListGetter("Root()", "Root", "Root()", "ApplicationDsetaClasses");
                }

                return _Root_ApplicationDsetaClasses;

            }
        }

        /// <summary>
        /// The list getters from here to the end use owner "Kind". Each member has its own field,
        /// so reading one leaves the others unfetched.
        /// </summary>
        public NodeListGetter Kind_NeighborhoodKinds
        {
            get
            {
                if (_Kind_NeighborhoodKinds == null)
                {
                    _Kind_NeighborhoodKinds = typedRuleSet.NodeListGetter("Root()", "Kind", "Root()", "NeighborhoodKinds");
                }

                return _Kind_NeighborhoodKinds;

            }
        }

        /// <summary>
        /// Kind list getter for member "GetAllProperties". It is cached in its own field.
        /// </summary>
        public NodeListGetter Kind_GetAllProperties
        {
            get
            {
                if (_Kind_GetAllProperties == null)
                {
                    _Kind_GetAllProperties = typedRuleSet.NodeListGetter("Root()", "Kind", "Root()", "GetAllProperties");
                }

                return _Kind_GetAllProperties;

            }
        }

        /// <summary>
        /// "GetChildOnlyMandatoryKinds" and "GetChildMandatoryKinds" are different member strings,
        /// and so different keys and cached objects.
        /// </summary>
        public NodeListGetter Kind_GetChildOnlyMandatoryKinds
        {
            get
            {
                if (_Kind_GetChildOnlyMandatoryKinds == null)
                {
                    _Kind_GetChildOnlyMandatoryKinds = typedRuleSet.NodeListGetter("Root()", "Kind", "Root()", "GetChildOnlyMandatoryKinds");
                }

                return _Kind_GetChildOnlyMandatoryKinds;

            }
        }

        /// <summary>
        /// Kind list getter for member "GetChildMandatoryKinds". It follows the same
        /// null-check-then-store steps.
        /// </summary>
        public NodeListGetter Kind_GetChildMandatoryKinds
        {
            get
            {
                if (_Kind_GetChildMandatoryKinds == null)
                {
                    _Kind_GetChildMandatoryKinds = typedRuleSet.NodeListGetter("Root()", "Kind", "Root()", "GetChildMandatoryKinds");
                }

                return _Kind_GetChildMandatoryKinds;

            }
        }

        /// <summary>
        /// Kind list getter for member "GetMandatoryChildhood". It is fetched on first read.
        /// </summary>
        public NodeListGetter Kind_GetMandatoryChildhood
        {
            get
            {
                if (_Kind_GetMandatoryChildhood == null)
                {
                    _Kind_GetMandatoryChildhood = typedRuleSet.NodeListGetter("Root()", "Kind", "Root()", "GetMandatoryChildhood");
                }

                return _Kind_GetMandatoryChildhood;

            }
        }

        /// <summary>
        /// Kind list getter for member "GetOnlyChildhood". It is independent of GetHeapChildhood.
        /// </summary>
        public NodeListGetter Kind_GetOnlyChildhood
        {
            get
            {
                if (_Kind_GetOnlyChildhood == null)
                {
                    _Kind_GetOnlyChildhood = typedRuleSet.NodeListGetter("Root()", "Kind", "Root()", "GetOnlyChildhood");
                }

                return _Kind_GetOnlyChildhood;

            }
        }

        /// <summary>
        /// Kind list getter for member "GetHeapChildhood". It is cached in its own field.
        /// </summary>
        public NodeListGetter Kind_GetHeapChildhood
        {
            get
            {
                if (_Kind_GetHeapChildhood == null)
                {
                    _Kind_GetHeapChildhood = typedRuleSet.NodeListGetter("Root()", "Kind", "Root()", "GetHeapChildhood");
                }

                return _Kind_GetHeapChildhood;

            }
        }

        /// <summary>
        /// GetCoreKinds and GetAllCoreKinds are separate keys. Reading one does not fetch the
        /// other.
        /// </summary>
        public NodeListGetter Kind_GetCoreKinds
        {
            get
            {
                if (_Kind_GetCoreKinds == null)
                {
                    _Kind_GetCoreKinds = typedRuleSet.NodeListGetter("Root()", "Kind", "Root()", "GetCoreKinds");
                }

                return _Kind_GetCoreKinds;

            }
        }

        /// <summary>
        /// Kind list getter for member "GetAllCoreKinds". It follows the same lazy pattern.
        /// </summary>
        public NodeListGetter Kind_GetAllCoreKinds
        {
            get
            {
                if (_Kind_GetAllCoreKinds == null)
                {
                    _Kind_GetAllCoreKinds = typedRuleSet.NodeListGetter("Root()", "Kind", "Root()", "GetAllCoreKinds");
                }

                return _Kind_GetAllCoreKinds;

            }
        }

        /// <summary>
        /// Kind list getter for member "GetChildHeapKinds". It is cached after the first read.
        /// </summary>
        public NodeListGetter Kind_GetChildHeapKinds
        {
            get
            {
                if (_Kind_GetChildHeapKinds == null)
                {
                    _Kind_GetChildHeapKinds = typedRuleSet.NodeListGetter("Root()", "Kind", "Root()", "GetChildHeapKinds");
                }

                return _Kind_GetChildHeapKinds;

            }
        }

        /// <summary>
        /// GetModeKinds and GetAllModeKinds, like the Core pair, are two distinct members under
        /// owner "Kind".
        /// </summary>
        public NodeListGetter Kind_GetModeKinds
        {
            get
            {
                if (_Kind_GetModeKinds == null)
                {
                    _Kind_GetModeKinds = typedRuleSet.NodeListGetter("Root()", "Kind", "Root()", "GetModeKinds");
                }

                return _Kind_GetModeKinds;

            }
        }

        /// <summary>
        /// Kind list getter for member "GetAllModeKinds". It is fetched independently.
        /// </summary>
        public NodeListGetter Kind_GetAllModeKinds
        {
            get
            {
                if (_Kind_GetAllModeKinds == null)
                {
                    _Kind_GetAllModeKinds = typedRuleSet.NodeListGetter("Root()", "Kind", "Root()", "GetAllModeKinds");
                }

                return _Kind_GetAllModeKinds;

            }
        }

        /// <summary>
        /// This is the last handle in the section, keyed by owner "Kind" and member
        /// "GetOnlyAndHeapKinds". It is built and cached like every other NodeListGetter here.
        /// </summary>
        public NodeListGetter Kind_GetOnlyAndHeapKinds
        {
            get
            {
                if (_Kind_GetOnlyAndHeapKinds == null)
                {
                    _Kind_GetOnlyAndHeapKinds = typedRuleSet.NodeListGetter("Root()", "Kind", "Root()", "GetOnlyAndHeapKinds");
                }

                return _Kind_GetOnlyAndHeapKinds;

            }
        }



        // End Global state properties.

    }
}
