

/*
 * Exposes 80 rule-set fields as lazily created, cached properties: 78 of type StringField and 2 of
 * type BoolField. Every getter takes the same path. On its first read the backing member is null,
 * so it asks typedRuleSet for the field, stores the result and returns it. Each call passes
 * "Root()", an entity name, "Root()" again and a field name. Later reads return the stored
 * reference without touching typedRuleSet. The properties share no state besides typedRuleSet, so
 * they can be read in any order, and reading one never fetches another.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public partial class PropertyGlobal: __TypedRuleSetGlobal
    {
        /// <summary>
        /// The second argument is the text before the underscore in the property name and the
        /// fourth is the text after it, giving ("Root()", "ForwardEdge", "Root()",
        /// "AlternativeGroupingNodeToolTip") here. Every getter below keeps that pairing, and
        /// "Root()" fills the first and third slots in each call.
        /// </summary>
        public StringField ForwardEdge_AlternativeGroupingNodeToolTip
        {
            get
            {
                // A null backing value means the field has not been fetched yet. If StringField
                // itself returned null, this test stays true and the call is simply made again on
                // the next read.
                if (_ForwardEdge_AlternativeGroupingNodeToolTip == null)
                {
                    _ForwardEdge_AlternativeGroupingNodeToolTip = typedRuleSet.StringField("Root()", "ForwardEdge", "Root()", "AlternativeGroupingNodeToolTip");
                }
				
                // From the second read on, this returns the very reference stored on the first
                // read, so repeated reads by any caller yield the same object.
                return _ForwardEdge_AlternativeGroupingNodeToolTip;
            }
        }
        /// <summary>
        /// Shares the "ForwardEdge" entity with the getter above but has its own backing member.
        /// Reading FilteringCondition therefore does not fetch AlternativeGroupingNodeToolTip, and
        /// the reverse is also true.
        /// </summary>
        public StringField ForwardEdge_FilteringCondition
        {
            get
            {
                if (_ForwardEdge_FilteringCondition == null)
                {
                    _ForwardEdge_FilteringCondition = typedRuleSet.StringField("Root()", "ForwardEdge", "Root()", "FilteringCondition");
                }
				
                return _ForwardEdge_FilteringCondition;
            }
        }
        /// <summary>
        /// Five "View" getters follow that differ only in the fourth argument. Reading
        /// View_AlternativeName and later View_AlternativeHeader costs one StringField call each,
        /// and a third read of either costs none.
        /// </summary>
        public StringField View_AlternativeName
        {
            get
            {
                if (_View_AlternativeName == null)
                {
                    _View_AlternativeName = typedRuleSet.StringField("Root()", "View", "Root()", "AlternativeName");
                }
				
                return _View_AlternativeName;
            }
        }
        /// <summary>
        /// "AlternativeHeader" is also requested for the "Column" entity further down. Because the
        /// second argument differs, the two getters call StringField separately and hold separate
        /// results.
        /// </summary>
        public StringField View_AlternativeHeader
        {
            get
            {
                if (_View_AlternativeHeader == null)
                {
                    _View_AlternativeHeader = typedRuleSet.StringField("Root()", "View", "Root()", "AlternativeHeader");
                }
				
                return _View_AlternativeHeader;
            }
        }
        /// <summary>
        /// "AlternativeNodeLabel" is requested for View, StateColumn, TreeParentNodeColumn,
        /// OnlyParentNodeColumn, KeyParentNodeColumn, ChildLinkNodesColumn and
        /// ContributorNodeColumnContributor. Only the second argument tells these seven apart, so
        /// it must change together with the property name and backing member.
        /// </summary>
        public StringField View_AlternativeNodeLabel
        {
            get
            {
                if (_View_AlternativeNodeLabel == null)
                {
                    _View_AlternativeNodeLabel = typedRuleSet.StringField("Root()", "View", "Root()", "AlternativeNodeLabel");
                }
				
                return _View_AlternativeNodeLabel;
            }
        }
        /// <summary>
        /// Each string is passed exactly as written. This fourth argument and the
        /// "AlternativeGroupingNodeToolTip" of ForwardEdge are two independent literals, and
        /// neither is built from the other.
        /// </summary>
        public StringField View_AlternativeNodeTooltip
        {
            get
            {
                if (_View_AlternativeNodeTooltip == null)
                {
                    _View_AlternativeNodeTooltip = typedRuleSet.StringField("Root()", "View", "Root()", "AlternativeNodeTooltip");
                }
				
                return _View_AlternativeNodeTooltip;
            }
        }
        /// <summary>
        /// Last of the View getters. Once its value is cached, this property stops consulting
        /// typedRuleSet, so anything that later happens to typedRuleSet is not seen through this
        /// property.
        /// </summary>
        public StringField View_AlternativeDescription
        {
            get
            {
                if (_View_AlternativeDescription == null)
                {
                    _View_AlternativeDescription = typedRuleSet.StringField("Root()", "View", "Root()", "AlternativeDescription");
                }
				
                return _View_AlternativeDescription;
            }
        }
        /// <summary>
        /// Entity names can be compound. The whole prefix "ViewConditionalNodeIcon" goes over as
        /// one string rather than being split into "View" plus a further part.
        /// </summary>
        public StringField ViewConditionalNodeIcon_Condition
        {
            get
            {
                if (_ViewConditionalNodeIcon_Condition == null)
                {
                    _ViewConditionalNodeIcon_Condition = typedRuleSet.StringField("Root()", "ViewConditionalNodeIcon", "Root()", "Condition");
                }
				
                return _ViewConditionalNodeIcon_Condition;
            }
        }
        /// <summary>
        /// Uses the same field name "Condition" as ViewConditionalNodeIcon_Condition, yet it makes
        /// its own call and keeps its own cache, so the two getters never hand out each other's
        /// result.
        /// </summary>
        public StringField ViewConditionalNodeLabelStyle_Condition
        {
            get
            {
                if (_ViewConditionalNodeLabelStyle_Condition == null)
                {
                    _ViewConditionalNodeLabelStyle_Condition = typedRuleSet.StringField("Root()", "ViewConditionalNodeLabelStyle", "Root()", "Condition");
                }
				
                return _ViewConditionalNodeLabelStyle_Condition;
            }
        }
        /// <summary>
        /// Reads the "Description" field of "ComboBoxBehavior". SystemIncomingEvent,
        /// TimeBasedIncomingEvent and OutgoingAction request a field of the same name, each through
        /// its own getter.
        /// </summary>
        public StringField ComboBoxBehavior_Description
        {
            get
            {
                if (_ComboBoxBehavior_Description == null)
                {
                    _ComboBoxBehavior_Description = typedRuleSet.StringField("Root()", "ComboBoxBehavior", "Root()", "Description");
                }
				
                return _ComboBoxBehavior_Description;
            }
        }
        /// <summary>
        /// "Formula" is fetched here and for TreeKeyColumn, SqlScript and SqlScriptInfo. Each pairs
        /// with a different second argument, so there are four separate cached StringField
        /// references.
        /// </summary>
        public StringField PropertyColumn_Formula
        {
            get
            {
                if (_PropertyColumn_Formula == null)
                {
                    _PropertyColumn_Formula = typedRuleSet.StringField("Root()", "PropertyColumn", "Root()", "Formula");
                }
				
                return _PropertyColumn_Formula;
            }
        }
        /// <summary>
        /// First of three StateColumn getters. StateColumn has AlternativeNodeLabel,
        /// FilteringCondition and SelectableNodes here, but no DefaultValue getter, unlike the four
        /// column entities that follow.
        /// </summary>
        public StringField StateColumn_AlternativeNodeLabel
        {
            get
            {
                if (_StateColumn_AlternativeNodeLabel == null)
                {
                    _StateColumn_AlternativeNodeLabel = typedRuleSet.StringField("Root()", "StateColumn", "Root()", "AlternativeNodeLabel");
                }
				
                return _StateColumn_AlternativeNodeLabel;
            }
        }
        /// <summary>
        /// FilteringCondition is fetched for all five column entities in this run (StateColumn,
        /// TreeParentNodeColumn, OnlyParentNodeColumn, KeyParentNodeColumn, ChildLinkNodesColumn),
        /// as well as for ForwardEdge and Printing.
        /// </summary>
        public StringField StateColumn_FilteringCondition
        {
            get
            {
                if (_StateColumn_FilteringCondition == null)
                {
                    _StateColumn_FilteringCondition = typedRuleSet.StringField("Root()", "StateColumn", "Root()", "FilteringCondition");
                }
				
                return _StateColumn_FilteringCondition;
            }
        }
        /// <summary>
        /// SelectableNodes exists for the same five column entities as FilteringCondition. As
        /// everywhere else, the null test makes the fetch happen on first read only.
        /// </summary>
        public StringField StateColumn_SelectableNodes
        {
            get
            {
                if (_StateColumn_SelectableNodes == null)
                {
                    _StateColumn_SelectableNodes = typedRuleSet.StringField("Root()", "StateColumn", "Root()", "SelectableNodes");
                }
				
                return _StateColumn_SelectableNodes;
            }
        }
        /// <summary>
        /// TreeParentNodeColumn is the first of four entities with the set DefaultValue,
        /// FilteringCondition, SelectableNodes and AlternativeNodeLabel. The other three are
        /// OnlyParentNodeColumn, KeyParentNodeColumn and ChildLinkNodesColumn.
        /// </summary>
        public StringField TreeParentNodeColumn_DefaultValue
        {
            get
            {
                if (_TreeParentNodeColumn_DefaultValue == null)
                {
                    _TreeParentNodeColumn_DefaultValue = typedRuleSet.StringField("Root()", "TreeParentNodeColumn", "Root()", "DefaultValue");
                }
				
                return _TreeParentNodeColumn_DefaultValue;
            }
        }
        /// <summary>
        /// Declaring the getters one after another does not make them run in that order. Nothing
        /// happens until a caller reads this specific property.
        /// </summary>
        public StringField TreeParentNodeColumn_FilteringCondition
        {
            get
            {
                if (_TreeParentNodeColumn_FilteringCondition == null)
                {
                    _TreeParentNodeColumn_FilteringCondition = typedRuleSet.StringField("Root()", "TreeParentNodeColumn", "Root()", "FilteringCondition");
                }
				
                return _TreeParentNodeColumn_FilteringCondition;
            }
        }
        /// <summary>
        /// Uses the same fourth argument as StateColumn_SelectableNodes but passes
        /// "TreeParentNodeColumn" second, so a copy of one getter into the other must also swap the
        /// entity string.
        /// </summary>
        public StringField TreeParentNodeColumn_SelectableNodes
        {
            get
            {
                if (_TreeParentNodeColumn_SelectableNodes == null)
                {
                    _TreeParentNodeColumn_SelectableNodes = typedRuleSet.StringField("Root()", "TreeParentNodeColumn", "Root()", "SelectableNodes");
                }
				
                return _TreeParentNodeColumn_SelectableNodes;
            }
        }
        /// <summary>
        /// Closes the TreeParentNodeColumn set. Its result is cached in a member separate from the
        /// other six AlternativeNodeLabel getters.
        /// </summary>
        public StringField TreeParentNodeColumn_AlternativeNodeLabel
        {
            get
            {
                if (_TreeParentNodeColumn_AlternativeNodeLabel == null)
                {
                    _TreeParentNodeColumn_AlternativeNodeLabel = typedRuleSet.StringField("Root()", "TreeParentNodeColumn", "Root()", "AlternativeNodeLabel");
                }
				
                return _TreeParentNodeColumn_AlternativeNodeLabel;
            }
        }
        /// <summary>
        /// The "TreeKeyColumn" entity has only this one getter here. On first read the call is
        /// ("Root()", "TreeKeyColumn", "Root()", "Formula").
        /// </summary>
        public StringField TreeKeyColumn_Formula
        {
            get
            {
                if (_TreeKeyColumn_Formula == null)
                {
                    _TreeKeyColumn_Formula = typedRuleSet.StringField("Root()", "TreeKeyColumn", "Root()", "Formula");
                }
				
                return _TreeKeyColumn_Formula;
            }
        }
        /// <summary>
        /// OnlyParentNodeColumn repeats the TreeParentNodeColumn set of four field names in the
        /// same order, with only the entity string changed.
        /// </summary>
        public StringField OnlyParentNodeColumn_DefaultValue
        {
            get
            {
                if (_OnlyParentNodeColumn_DefaultValue == null)
                {
                    _OnlyParentNodeColumn_DefaultValue = typedRuleSet.StringField("Root()", "OnlyParentNodeColumn", "Root()", "DefaultValue");
                }
				
                return _OnlyParentNodeColumn_DefaultValue;
            }
        }
        /// <summary>
        /// For example, a first read passes ("Root()", "OnlyParentNodeColumn", "Root()",
        /// "FilteringCondition") and caches the result; a second read returns that cached value
        /// straight away.
        /// </summary>
        public StringField OnlyParentNodeColumn_FilteringCondition
        {
            get
            {
                if (_OnlyParentNodeColumn_FilteringCondition == null)
                {
                    _OnlyParentNodeColumn_FilteringCondition = typedRuleSet.StringField("Root()", "OnlyParentNodeColumn", "Root()", "FilteringCondition");
                }
				
                return _OnlyParentNodeColumn_FilteringCondition;
            }
        }
        /// <summary>
        /// Independent of TreeParentNodeColumn_SelectableNodes even though both field names match,
        /// because the backing members and second arguments differ.
        /// </summary>
        public StringField OnlyParentNodeColumn_SelectableNodes
        {
            get
            {
                if (_OnlyParentNodeColumn_SelectableNodes == null)
                {
                    _OnlyParentNodeColumn_SelectableNodes = typedRuleSet.StringField("Root()", "OnlyParentNodeColumn", "Root()", "SelectableNodes");
                }
				
                return _OnlyParentNodeColumn_SelectableNodes;
            }
        }
        /// <summary>
        /// Last of the OnlyParentNodeColumn getters. A null result from StringField leaves the
        /// backing member null, so the next read calls StringField again.
        /// </summary>
        public StringField OnlyParentNodeColumn_AlternativeNodeLabel
        {
            get
            {
                if (_OnlyParentNodeColumn_AlternativeNodeLabel == null)
                {
                    _OnlyParentNodeColumn_AlternativeNodeLabel = typedRuleSet.StringField("Root()", "OnlyParentNodeColumn", "Root()", "AlternativeNodeLabel");
                }
				
                return _OnlyParentNodeColumn_AlternativeNodeLabel;
            }
        }
        /// <summary>
        /// KeyParentNodeColumn declares its four getters starting with AlternativeNodeLabel rather
        /// than DefaultValue. Order of declaration has no effect, since each getter runs only when
        /// read.
        /// </summary>
        public StringField KeyParentNodeColumn_AlternativeNodeLabel
        {
            get
            {
                if (_KeyParentNodeColumn_AlternativeNodeLabel == null)
                {
                    _KeyParentNodeColumn_AlternativeNodeLabel = typedRuleSet.StringField("Root()", "KeyParentNodeColumn", "Root()", "AlternativeNodeLabel");
                }
				
                return _KeyParentNodeColumn_AlternativeNodeLabel;
            }
        }
        /// <summary>
        /// Fetches DefaultValue for "KeyParentNodeColumn". It is the third of four DefaultValue
        /// getters in this run of column entities.
        /// </summary>
        public StringField KeyParentNodeColumn_DefaultValue
        {
            get
            {
                if (_KeyParentNodeColumn_DefaultValue == null)
                {
                    _KeyParentNodeColumn_DefaultValue = typedRuleSet.StringField("Root()", "KeyParentNodeColumn", "Root()", "DefaultValue");
                }
				
                return _KeyParentNodeColumn_DefaultValue;
            }
        }
        /// <summary>
        /// Same shape as the other FilteringCondition getters. After the first read, typedRuleSet
        /// is no longer involved for this property.
        /// </summary>
        public StringField KeyParentNodeColumn_FilteringCondition
        {
            get
            {
                if (_KeyParentNodeColumn_FilteringCondition == null)
                {
                    _KeyParentNodeColumn_FilteringCondition = typedRuleSet.StringField("Root()", "KeyParentNodeColumn", "Root()", "FilteringCondition");
                }
				
                return _KeyParentNodeColumn_FilteringCondition;
            }
        }
        /// <summary>
        /// Completes the KeyParentNodeColumn set. Its cache is separate from every other
        /// SelectableNodes getter.
        /// </summary>
        public StringField KeyParentNodeColumn_SelectableNodes
        {
            get
            {
                if (_KeyParentNodeColumn_SelectableNodes == null)
                {
                    _KeyParentNodeColumn_SelectableNodes = typedRuleSet.StringField("Root()", "KeyParentNodeColumn", "Root()", "SelectableNodes");
                }
				
                return _KeyParentNodeColumn_SelectableNodes;
            }
        }
        /// <summary>
        /// ChildLinkNodesColumn has the same four field names as the three previous parent-node
        /// column entities, again starting with AlternativeNodeLabel.
        /// </summary>
        public StringField ChildLinkNodesColumn_AlternativeNodeLabel
        {
            get
            {
                if (_ChildLinkNodesColumn_AlternativeNodeLabel == null)
                {
                    _ChildLinkNodesColumn_AlternativeNodeLabel = typedRuleSet.StringField("Root()", "ChildLinkNodesColumn", "Root()", "AlternativeNodeLabel");
                }
				
                return _ChildLinkNodesColumn_AlternativeNodeLabel;
            }
        }
        /// <summary>
        /// First read asks for ("Root()", "ChildLinkNodesColumn", "Root()", "DefaultValue"). It is
        /// the fourth and last DefaultValue getter in this file.
        /// </summary>
        public StringField ChildLinkNodesColumn_DefaultValue
        {
            get
            {
                if (_ChildLinkNodesColumn_DefaultValue == null)
                {
                    _ChildLinkNodesColumn_DefaultValue = typedRuleSet.StringField("Root()", "ChildLinkNodesColumn", "Root()", "DefaultValue");
                }
				
                return _ChildLinkNodesColumn_DefaultValue;
            }
        }
        /// <summary>
        /// Reading this does not fetch ChildLinkNodesColumn_DefaultValue or any sibling, because
        /// each property fills only its own backing member.
        /// </summary>
        public StringField ChildLinkNodesColumn_FilteringCondition
        {
            get
            {
                if (_ChildLinkNodesColumn_FilteringCondition == null)
                {
                    _ChildLinkNodesColumn_FilteringCondition = typedRuleSet.StringField("Root()", "ChildLinkNodesColumn", "Root()", "FilteringCondition");
                }
				
                return _ChildLinkNodesColumn_FilteringCondition;
            }
        }
        /// <summary>
        /// Last of the five SelectableNodes getters. The pattern here is unchanged: null check,
        /// single StringField call, store, return.
        /// </summary>
        public StringField ChildLinkNodesColumn_SelectableNodes
        {
            get
            {
                if (_ChildLinkNodesColumn_SelectableNodes == null)
                {
                    _ChildLinkNodesColumn_SelectableNodes = typedRuleSet.StringField("Root()", "ChildLinkNodesColumn", "Root()", "SelectableNodes");
                }
				
                return _ChildLinkNodesColumn_SelectableNodes;
            }
        }
        /// <summary>
        /// The only getter for "ContributorNodeColumnContributor". It is also the seventh and last
        /// AlternativeNodeLabel getter, and it is told apart from the others by its entity string
        /// alone.
        /// </summary>
        public StringField ContributorNodeColumnContributor_AlternativeNodeLabel
        {
            get
            {
                if (_ContributorNodeColumnContributor_AlternativeNodeLabel == null)
                {
                    _ContributorNodeColumnContributor_AlternativeNodeLabel = typedRuleSet.StringField("Root()", "ContributorNodeColumnContributor", "Root()", "AlternativeNodeLabel");
                }
				
                return _ContributorNodeColumnContributor_AlternativeNodeLabel;
            }
        }
        /// <summary>
        /// "Column" repeats the field names AlternativeName and AlternativeHeader used by "View",
        /// but as a different entity it has its own calls and caches.
        /// </summary>
        public StringField Column_AlternativeName
        {
            get
            {
                if (_Column_AlternativeName == null)
                {
                    _Column_AlternativeName = typedRuleSet.StringField("Root()", "Column", "Root()", "AlternativeName");
                }
				
                return _Column_AlternativeName;
            }
        }
        /// <summary>
        /// Once the first read returns non-null, the stored reference is what every later read of
        /// this property receives.
        /// </summary>
        public StringField Column_AlternativeHeader
        {
            get
            {
                if (_Column_AlternativeHeader == null)
                {
                    _Column_AlternativeHeader = typedRuleSet.StringField("Root()", "Column", "Root()", "AlternativeHeader");
                }
				
                return _Column_AlternativeHeader;
            }
        }
        /// <summary>
        /// DisplayingCondition appears only for "Column" here. Fetching it does not fetch
        /// Column_AlternativeName or Column_AlternativeHeader.
        /// </summary>
        public StringField Column_DisplayingCondition
        {
            get
            {
                if (_Column_DisplayingCondition == null)
                {
                    _Column_DisplayingCondition = typedRuleSet.StringField("Root()", "Column", "Root()", "DisplayingCondition");
                }
				
                return _Column_DisplayingCondition;
            }
        }
        /// <summary>
        /// The "NodeFiltering" entity has only this one "Condition" getter here.
        /// </summary>
        public StringField NodeFiltering_Condition
        {
            get
            {
                if (_NodeFiltering_Condition == null)
                {
                    _NodeFiltering_Condition = typedRuleSet.StringField("Root()", "NodeFiltering", "Root()", "Condition");
                }
				
                return _NodeFiltering_Condition;
            }
        }
        /// <summary>
        /// One of two "TextStyle" condition getters; the other, ContentColumnTextStyle_Condition,
        /// follows. Each caches its own StringField separately.
        /// </summary>
        public StringField LabelColumnTextStyle_Condition
        {
            get
            {
                if (_LabelColumnTextStyle_Condition == null)
                {
                    _LabelColumnTextStyle_Condition = typedRuleSet.StringField("Root()", "LabelColumnTextStyle", "Root()", "Condition");
                }
				
                return _LabelColumnTextStyle_Condition;
            }
        }
        /// <summary>
        /// Second of the two TextStyle condition getters. The first read passes
        /// "ContentColumnTextStyle" as the entity.
        /// </summary>
        public StringField ContentColumnTextStyle_Condition
        {
            get
            {
                if (_ContentColumnTextStyle_Condition == null)
                {
                    _ContentColumnTextStyle_Condition = typedRuleSet.StringField("Root()", "ContentColumnTextStyle", "Root()", "Condition");
                }
				
                return _ContentColumnTextStyle_Condition;
            }
        }
        /// <summary>
        /// SystemIncomingEvent and TimeBasedIncomingEvent each expose only a Description here. They
        /// are fetched through separate calls even though their field names match.
        /// </summary>
        public StringField SystemIncomingEvent_Description
        {
            get
            {
                if (_SystemIncomingEvent_Description == null)
                {
                    _SystemIncomingEvent_Description = typedRuleSet.StringField("Root()", "SystemIncomingEvent", "Root()", "Description");
                }
				
                return _SystemIncomingEvent_Description;
            }
        }
        /// <summary>
        /// Same "Description" field name as the getter above, with "TimeBasedIncomingEvent" as the
        /// second argument.
        /// </summary>
        public StringField TimeBasedIncomingEvent_Description
        {
            get
            {
                if (_TimeBasedIncomingEvent_Description == null)
                {
                    _TimeBasedIncomingEvent_Description = typedRuleSet.StringField("Root()", "TimeBasedIncomingEvent", "Root()", "Description");
                }
				
                return _TimeBasedIncomingEvent_Description;
            }
        }
        /// <summary>
        /// Server, Database, Login and Password are requested twice: for "SqlService" here and for
        /// "SqlServiceInfo" further down. Reading SqlService_Server never fills
        /// SqlServiceInfo_Server.
        /// </summary>
        public StringField SqlService_Server
        {
            get
            {
                if (_SqlService_Server == null)
                {
                    _SqlService_Server = typedRuleSet.StringField("Root()", "SqlService", "Root()", "Server");
                }
				
                return _SqlService_Server;
            }
        }
        /// <summary>
        /// Cached separately from SqlServiceInfo_Database, so the two can be read in either order
        /// with one StringField call each.
        /// </summary>
        public StringField SqlService_Database
        {
            get
            {
                if (_SqlService_Database == null)
                {
                    _SqlService_Database = typedRuleSet.StringField("Root()", "SqlService", "Root()", "Database");
                }
				
                return _SqlService_Database;
            }
        }
        /// <summary>
        /// Entity "SqlService", field "Login". Like every getter here, it makes at most one
        /// StringField call per non-null result.
        /// </summary>
        public StringField SqlService_Login
        {
            get
            {
                if (_SqlService_Login == null)
                {
                    _SqlService_Login = typedRuleSet.StringField("Root()", "SqlService", "Root()", "Login");
                }
				
                return _SqlService_Login;
            }
        }
        /// <summary>
        /// Handled exactly like the other string getters. The StringField reference is kept in the
        /// backing member after the first read, and nothing in this code clears it.
        /// </summary>
        public StringField SqlService_Password
        {
            get
            {
                if (_SqlService_Password == null)
                {
                    _SqlService_Password = typedRuleSet.StringField("Root()", "SqlService", "Root()", "Password");
                }
				
                return _SqlService_Password;
            }
        }
        /// <summary>
        /// "SqlScript" and "SqlScriptInfo" both expose a Formula here. They are separate entities
        /// with separate caches.
        /// </summary>
        public StringField SqlScript_Formula
        {
            get
            {
                if (_SqlScript_Formula == null)
                {
                    _SqlScript_Formula = typedRuleSet.StringField("Root()", "SqlScript", "Root()", "Formula");
                }
				
                return _SqlScript_Formula;
            }
        }
        /// <summary>
        /// StoredProcedureName is requested for "SqlProcedure" here and for "SqlProcedureInfo"
        /// further down.
        /// </summary>
        public StringField SqlProcedure_StoredProcedureName
        {
            get
            {
                if (_SqlProcedure_StoredProcedureName == null)
                {
                    _SqlProcedure_StoredProcedureName = typedRuleSet.StringField("Root()", "SqlProcedure", "Root()", "StoredProcedureName");
                }
				
                return _SqlProcedure_StoredProcedureName;
            }
        }
        /// <summary>
        /// SqlServiceInfo has a Name getter, which the SqlService getters above lack. Otherwise its
        /// field names match the SqlService group.
        /// </summary>
        public StringField SqlServiceInfo_Name
        {
            get
            {
                if (_SqlServiceInfo_Name == null)
                {
                    _SqlServiceInfo_Name = typedRuleSet.StringField("Root()", "SqlServiceInfo", "Root()", "Name");
                }
				
                return _SqlServiceInfo_Name;
            }
        }
        /// <summary>
        /// The first read passes ("Root()", "SqlServiceInfo", "Root()", "Server") and caches the
        /// result independently of SqlService_Server.
        /// </summary>
        public StringField SqlServiceInfo_Server
        {
            get
            {
                if (_SqlServiceInfo_Server == null)
                {
                    _SqlServiceInfo_Server = typedRuleSet.StringField("Root()", "SqlServiceInfo", "Root()", "Server");
                }
				
                return _SqlServiceInfo_Server;
            }
        }
        /// <summary>
        /// Database for "SqlServiceInfo". It shares no state with SqlService_Database.
        /// </summary>
        public StringField SqlServiceInfo_Database
        {
            get
            {
                if (_SqlServiceInfo_Database == null)
                {
                    _SqlServiceInfo_Database = typedRuleSet.StringField("Root()", "SqlServiceInfo", "Root()", "Database");
                }
				
                return _SqlServiceInfo_Database;
            }
        }
        /// <summary>
        /// Login for "SqlServiceInfo". It follows the same null check, fetch, store and return
        /// steps as every other getter.
        /// </summary>
        public StringField SqlServiceInfo_Login
        {
            get
            {
                if (_SqlServiceInfo_Login == null)
                {
                    _SqlServiceInfo_Login = typedRuleSet.StringField("Root()", "SqlServiceInfo", "Root()", "Login");
                }
				
                return _SqlServiceInfo_Login;
            }
        }
        /// <summary>
        /// Password for "SqlServiceInfo". Once fetched, the same reference is returned on every
        /// later read.
        /// </summary>
        public StringField SqlServiceInfo_Password
        {
            get
            {
                if (_SqlServiceInfo_Password == null)
                {
                    _SqlServiceInfo_Password = typedRuleSet.StringField("Root()", "SqlServiceInfo", "Root()", "Password");
                }
				
                return _SqlServiceInfo_Password;
            }
        }
        /// <summary>
        /// The Info counterpart of SqlScript_Formula. Only the second argument differs between the
        /// two.
        /// </summary>
        public StringField SqlScriptInfo_Formula
        {
            get
            {
                if (_SqlScriptInfo_Formula == null)
                {
                    _SqlScriptInfo_Formula = typedRuleSet.StringField("Root()", "SqlScriptInfo", "Root()", "Formula");
                }
				
                return _SqlScriptInfo_Formula;
            }
        }
        /// <summary>
        /// The Info counterpart of SqlProcedure_StoredProcedureName, fetched and cached on its own.
        /// </summary>
        public StringField SqlProcedureInfo_StoredProcedureName
        {
            get
            {
                if (_SqlProcedureInfo_StoredProcedureName == null)
                {
                    _SqlProcedureInfo_StoredProcedureName = typedRuleSet.StringField("Root()", "SqlProcedureInfo", "Root()", "StoredProcedureName");
                }
				
                return _SqlProcedureInfo_StoredProcedureName;
            }
        }
        /// <summary>
        /// "OutgoingAction" has both a Condition and a Description getter here. Each fills only its
        /// own backing member.
        /// </summary>
        public StringField OutgoingAction_Condition
        {
            get
            {
                if (_OutgoingAction_Condition == null)
                {
                    _OutgoingAction_Condition = typedRuleSet.StringField("Root()", "OutgoingAction", "Root()", "Condition");
                }
				
                return _OutgoingAction_Condition;
            }
        }
        /// <summary>
        /// One of four Description getters in this file. Each is distinguished only by its entity
        /// string.
        /// </summary>
        public StringField OutgoingAction_Description
        {
            get
            {
                if (_OutgoingAction_Description == null)
                {
                    _OutgoingAction_Description = typedRuleSet.StringField("Root()", "OutgoingAction", "Root()", "Description");
                }
				
                return _OutgoingAction_Description;
            }
        }
        /// <summary>
        /// The first read passes ("Root()", "DeletingOutgoingNodeAction", "Root()",
        /// "DeletedNodes"). It is the only getter for that entity here.
        /// </summary>
        public StringField DeletingOutgoingNodeAction_DeletedNodes
        {
            get
            {
                if (_DeletingOutgoingNodeAction_DeletedNodes == null)
                {
                    _DeletingOutgoingNodeAction_DeletedNodes = typedRuleSet.StringField("Root()", "DeletingOutgoingNodeAction", "Root()", "DeletedNodes");
                }
				
                return _DeletingOutgoingNodeAction_DeletedNodes;
            }
        }
        /// <summary>
        /// "InsertingOutgoingNodeAction" has two getters, ReferenceNodes and ReferenceValues, which
        /// are fetched independently.
        /// </summary>
        public StringField InsertingOutgoingNodeAction_ReferenceNodes
        {
            get
            {
                if (_InsertingOutgoingNodeAction_ReferenceNodes == null)
                {
                    _InsertingOutgoingNodeAction_ReferenceNodes = typedRuleSet.StringField("Root()", "InsertingOutgoingNodeAction", "Root()", "ReferenceNodes");
                }
				
                return _InsertingOutgoingNodeAction_ReferenceNodes;
            }
        }
        /// <summary>
        /// Reading ReferenceValues leaves InsertingOutgoingNodeAction_ReferenceNodes unfetched
        /// until that property is read itself.
        /// </summary>
        public StringField InsertingOutgoingNodeAction_ReferenceValues
        {
            get
            {
                if (_InsertingOutgoingNodeAction_ReferenceValues == null)
                {
                    _InsertingOutgoingNodeAction_ReferenceValues = typedRuleSet.StringField("Root()", "InsertingOutgoingNodeAction", "Root()", "ReferenceValues");
                }
				
                return _InsertingOutgoingNodeAction_ReferenceValues;
            }
        }
        /// <summary>
        /// The only getter for "UpdatingOutgoingNodeAction". Its caching follows the same pattern
        /// as its Inserting and Deleting neighbours.
        /// </summary>
        public StringField UpdatingOutgoingNodeAction_UpdatedNodes
        {
            get
            {
                if (_UpdatingOutgoingNodeAction_UpdatedNodes == null)
                {
                    _UpdatingOutgoingNodeAction_UpdatedNodes = typedRuleSet.StringField("Root()", "UpdatingOutgoingNodeAction", "Root()", "UpdatedNodes");
                }
				
                return _UpdatingOutgoingNodeAction_UpdatedNodes;
            }
        }
        /// <summary>
        /// "Message" has three getters: MessageText, MessageBoxTitle and Addressees, each cached on
        /// first read.
        /// </summary>
        public StringField Message_MessageText
        {
            get
            {
                if (_Message_MessageText == null)
                {
                    _Message_MessageText = typedRuleSet.StringField("Root()", "Message", "Root()", "MessageText");
                }
				
                return _Message_MessageText;
            }
        }
        /// <summary>
        /// Second Message field. It works independently of Message_MessageText.
        /// </summary>
        public StringField Message_MessageBoxTitle
        {
            get
            {
                if (_Message_MessageBoxTitle == null)
                {
                    _Message_MessageBoxTitle = typedRuleSet.StringField("Root()", "Message", "Root()", "MessageBoxTitle");
                }
				
                return _Message_MessageBoxTitle;
            }
        }
        /// <summary>
        /// Last Message field. A second read returns the reference stored on the first.
        /// </summary>
        public StringField Message_Addressees
        {
            get
            {
                if (_Message_Addressees == null)
                {
                    _Message_Addressees = typedRuleSet.StringField("Root()", "Message", "Root()", "Addressees");
                }
				
                return _Message_Addressees;
            }
        }
        /// <summary>
        /// Here "SqlServiceInfo" is the fourth argument, a field of "SqlCall", not the entity name.
        /// This getter has no tie to the SqlServiceInfo_* getters above.
        /// </summary>
        public StringField SqlCall_SqlServiceInfo
        {
            get
            {
                if (_SqlCall_SqlServiceInfo == null)
                {
                    _SqlCall_SqlServiceInfo = typedRuleSet.StringField("Root()", "SqlCall", "Root()", "SqlServiceInfo");
                }
				
                return _SqlCall_SqlServiceInfo;
            }
        }
        /// <summary>
        /// "ParentNode" is requested for "InsertingTreeNodeAction" here and for
        /// "InsertingOnlyNodeAction" below. The two calls are separate.
        /// </summary>
        public StringField InsertingTreeNodeAction_ParentNode
        {
            get
            {
                if (_InsertingTreeNodeAction_ParentNode == null)
                {
                    _InsertingTreeNodeAction_ParentNode = typedRuleSet.StringField("Root()", "InsertingTreeNodeAction", "Root()", "ParentNode");
                }
				
                return _InsertingTreeNodeAction_ParentNode;
            }
        }
        /// <summary>
        /// KeyValue also appears under "TreeKeyEvaluator". This getter passes
        /// "InsertingTreeNodeAction" and keeps its own cache.
        /// </summary>
        public StringField InsertingTreeNodeAction_KeyValue
        {
            get
            {
                if (_InsertingTreeNodeAction_KeyValue == null)
                {
                    _InsertingTreeNodeAction_KeyValue = typedRuleSet.StringField("Root()", "InsertingTreeNodeAction", "Root()", "KeyValue");
                }
				
                return _InsertingTreeNodeAction_KeyValue;
            }
        }
        /// <summary>
        /// ParentNode for "InsertingOnlyNodeAction". It is independent of
        /// InsertingTreeNodeAction_ParentNode.
        /// </summary>
        public StringField InsertingOnlyNodeAction_ParentNode
        {
            get
            {
                if (_InsertingOnlyNodeAction_ParentNode == null)
                {
                    _InsertingOnlyNodeAction_ParentNode = typedRuleSet.StringField("Root()", "InsertingOnlyNodeAction", "Root()", "ParentNode");
                }
				
                return _InsertingOnlyNodeAction_ParentNode;
            }
        }
        /// <summary>
        /// The only getter for "InsertingHeapNodeAction". The first read requests its
        /// "ContributorNode" field.
        /// </summary>
        public StringField InsertingHeapNodeAction_ContributorNode
        {
            get
            {
                if (_InsertingHeapNodeAction_ContributorNode == null)
                {
                    _InsertingHeapNodeAction_ContributorNode = typedRuleSet.StringField("Root()", "InsertingHeapNodeAction", "Root()", "ContributorNode");
                }
				
                return _InsertingHeapNodeAction_ContributorNode;
            }
        }
        /// <summary>
        /// FieldValue is requested for "FieldEvaluator" here and for "OneToOneFieldEvaluator"
        /// below, each with its own cache.
        /// </summary>
        public StringField FieldEvaluator_FieldValue
        {
            get
            {
                if (_FieldEvaluator_FieldValue == null)
                {
                    _FieldEvaluator_FieldValue = typedRuleSet.StringField("Root()", "FieldEvaluator", "Root()", "FieldValue");
                }
				
                return _FieldEvaluator_FieldValue;
            }
        }
        /// <summary>
        /// StateParentNode is requested for "StateEvaluator" here and again for
        /// "OneToOneStateEvaluator" below.
        /// </summary>
        public StringField StateEvaluator_StateParentNode
        {
            get
            {
                if (_StateEvaluator_StateParentNode == null)
                {
                    _StateEvaluator_StateParentNode = typedRuleSet.StringField("Root()", "StateEvaluator", "Root()", "StateParentNode");
                }
				
                return _StateEvaluator_StateParentNode;
            }
        }
        /// <summary>
        /// KeyValue for "TreeKeyEvaluator". It is separate from InsertingTreeNodeAction_KeyValue
        /// despite the matching field name.
        /// </summary>
        public StringField TreeKeyEvaluator_KeyValue
        {
            get
            {
                if (_TreeKeyEvaluator_KeyValue == null)
                {
                    _TreeKeyEvaluator_KeyValue = typedRuleSet.StringField("Root()", "TreeKeyEvaluator", "Root()", "KeyValue");
                }
				
                return _TreeKeyEvaluator_KeyValue;
            }
        }
        /// <summary>
        /// The only getter for "KeyKindEvaluator". On first read it passes "KeyParentNode" as the
        /// field name.
        /// </summary>
        public StringField KeyKindEvaluator_KeyParentNode
        {
            get
            {
                if (_KeyKindEvaluator_KeyParentNode == null)
                {
                    _KeyKindEvaluator_KeyParentNode = typedRuleSet.StringField("Root()", "KeyKindEvaluator", "Root()", "KeyParentNode");
                }
				
                return _KeyKindEvaluator_KeyParentNode;
            }
        }
        /// <summary>
        /// The OneToOne counterpart of FieldEvaluator_FieldValue. Only the second argument changes.
        /// </summary>
        public StringField OneToOneFieldEvaluator_FieldValue
        {
            get
            {
                if (_OneToOneFieldEvaluator_FieldValue == null)
                {
                    _OneToOneFieldEvaluator_FieldValue = typedRuleSet.StringField("Root()", "OneToOneFieldEvaluator", "Root()", "FieldValue");
                }
				
                return _OneToOneFieldEvaluator_FieldValue;
            }
        }
        /// <summary>
        /// The OneToOne counterpart of StateEvaluator_StateParentNode. It is fetched and cached on
        /// its own.
        /// </summary>
        public StringField OneToOneStateEvaluator_StateParentNode
        {
            get
            {
                if (_OneToOneStateEvaluator_StateParentNode == null)
                {
                    _OneToOneStateEvaluator_StateParentNode = typedRuleSet.StringField("Root()", "OneToOneStateEvaluator", "Root()", "StateParentNode");
                }
				
                return _OneToOneStateEvaluator_StateParentNode;
            }
        }
        /// <summary>
        /// SqlParameterName is requested for "SqlArgument" here and for "SqlArgumentInfo" next, as
        /// two independent fields.
        /// </summary>
        public StringField SqlArgument_SqlParameterName
        {
            get
            {
                if (_SqlArgument_SqlParameterName == null)
                {
                    _SqlArgument_SqlParameterName = typedRuleSet.StringField("Root()", "SqlArgument", "Root()", "SqlParameterName");
                }
				
                return _SqlArgument_SqlParameterName;
            }
        }
        /// <summary>
        /// The Info counterpart of SqlArgument_SqlParameterName. Reading one does not fetch the
        /// other.
        /// </summary>
        public StringField SqlArgumentInfo_SqlParameterName
        {
            get
            {
                if (_SqlArgumentInfo_SqlParameterName == null)
                {
                    _SqlArgumentInfo_SqlParameterName = typedRuleSet.StringField("Root()", "SqlArgumentInfo", "Root()", "SqlParameterName");
                }
				
                return _SqlArgumentInfo_SqlParameterName;
            }
        }
        /// <summary>
        /// "Printing" has three getters: GeneratedFileSuffix, FileName and FilteringCondition, each
        /// fetched only when read.
        /// </summary>
        public StringField Printing_GeneratedFileSuffix
        {
            get
            {
                if (_Printing_GeneratedFileSuffix == null)
                {
                    _Printing_GeneratedFileSuffix = typedRuleSet.StringField("Root()", "Printing", "Root()", "GeneratedFileSuffix");
                }
				
                return _Printing_GeneratedFileSuffix;
            }
        }
        /// <summary>
        /// The first read passes ("Root()", "Printing", "Root()", "FileName"). Later reads reuse
        /// the stored reference.
        /// </summary>
        public StringField Printing_FileName
        {
            get
            {
                if (_Printing_FileName == null)
                {
                    _Printing_FileName = typedRuleSet.StringField("Root()", "Printing", "Root()", "FileName");
                }
				
                return _Printing_FileName;
            }
        }
        /// <summary>
        /// The last StringField getter, and the seventh to request "FilteringCondition", which it
        /// does under "Printing".
        /// </summary>
        public StringField Printing_FilteringCondition
        {
            get
            {
                if (_Printing_FilteringCondition == null)
                {
                    _Printing_FilteringCondition = typedRuleSet.StringField("Root()", "Printing", "Root()", "FilteringCondition");
                }
				
                return _Printing_FilteringCondition;
            }
        }
        /// <summary>
        /// First of the two getters that call typedRuleSet.BoolField instead of StringField. The
        /// argument layout and caching are unchanged; only the factory method and the property type
        /// differ.
        /// </summary>
        public BoolField Ip_Authorized
        {
            get
            {
                if (_Ip_Authorized == null)
                {
                    _Ip_Authorized = typedRuleSet.BoolField("Root()", "Ip", "Root()", "Authorized");
                }
				
                return _Ip_Authorized;
            }
        }
        /// <summary>
        /// The last getter. Like Ip_Authorized, it caches whatever BoolField returns, and a null
        /// return sends the next read back to BoolField.
        /// </summary>
        public BoolField Access_InvalidPassword
        {
            get
            {
                if (_Access_InvalidPassword == null)
                {
                    _Access_InvalidPassword = typedRuleSet.BoolField("Root()", "Access", "Root()", "InvalidPassword");
                }
				
                return _Access_InvalidPassword;
            }
        }
    }
}
