using System;
using System.Drawing;
using System.Resources;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetConstraints;
using Kind = Norrizo.Ralvivia.Data.Kind;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetInitializer
{
    /// <summary>
    /// This manager is the main base class for all the RuleSetInitializer's
    /// partial classes.
    /// It is also the class that gives its name to the RuleSetInitializer
    /// component.
    /// Just like all the other managers in this component, this one provides
    /// services to create all the nodes of the corresponding nodeSet,
    /// the RuleSet.
    /// </summary>
    public partial class RuleSetStructure : BaseRuleSetStructure
    {
        /// <summary>
        /// finds or creates the TreeNode whose kind is the kind corresponding to
        /// the given name of inheritance layer, under the given parent node.
        /// If the kind corresponding to the given name of inheritance layer does
        /// not exist in the NodeSet, it is initiated in this method the
        /// same way as if we had called the
        /// newInheritanceLayer(inheritanceLayerKindName, parent.GetKind(transaction), "")
        /// method.
        /// If the InheritanceLayer node with the given kind name does not exist
        /// under the config root node, it is created and its parent inheritance
        /// layer is set to the one of the given parent's kind.
        /// </summary>
        /// <param name="inheritanceLayerKindName">
        /// the name of the inheritance layer kind of the TreeNode to create, if
        /// it does not already exist in the NodeSet.
        /// </param>
        /// <param name="key">
        /// the key of the TreeNode to create or find if it already exists in
        /// the NodeSet.
        /// </param>
        /// <param name="parent">
        /// the parent relation of the TreeNode to create or find if it already 
        /// exists in the NodeSet.
        /// </param>
        /// <returns>
        /// the inheritance layer node with the given kind name and the given key 
        /// and connected to the given parent node
        /// </returns>
        protected TreeNode createInheritanceLayer(string inheritanceLayerKindName, string key, Node parent)
        {
            // The kind has to exist before the FindKind call below, whose result is cast to
            // TreeKind. A missing kind is created as a child layer of the parent's kind, with an
            // empty third argument.
            if (!NodeSet.ContainsKind(inheritanceLayerKindName, transaction))
            {
                newInheritanceLayer(inheritanceLayerKindName, parent.GetKind(transaction), "");
            }
            TreeKind inheritanceLayerKind = (TreeKind)NodeSet.FindKind(inheritanceLayerKindName, transaction);

            // The InheritanceLayer description node under ConfigRootNode is keyed by the kind
            // name. It is created only once, so calling this again for the same kind name leaves
            // the existing description and its parent link as they are.
            if(ConfigRootNode.Child(InheritanceLayer.GetParentRelation(transaction), 
                                    inheritanceLayerKindName, transaction) == null)
            {
                TreeNode inheritanceLayerNode = newTreeNode(InheritanceLayer, ConfigRootNode, 
                                                            inheritanceLayerKindName);
                // The parent layer is found by the code of the parent node's kind. This relies on
                // that kind's InheritanceLayer node already being present under ConfigRootNode.
                TreeNode parentInheritanceLayerNode = 
                    ConfigRootNode.Child(InheritanceLayer.GetParentRelation(transaction), 
                                         parent.GetKind(transaction).GetCode(transaction), 
                                         transaction);
                inheritanceLayerNode.SetNode(InheritanceLayer_ParentInheritanceLayer, 
                                             parentInheritanceLayerNode, transaction);
            }
            
            // Finding the node by key before creating it lets repeated calls with the same key and
            // parent return the same node instead of adding a duplicate.
            TreeNode inheritanceLayerNode2 = parent.Child(inheritanceLayerKind.GetParentRelation(transaction), 
                                                          key, transaction);
            if (inheritanceLayerNode2 == null) 
            {
                inheritanceLayerNode2 = newTreeNode(inheritanceLayerKind, parent, key);
            }
            return inheritanceLayerNode2;
        }

        /// <summary>
        /// creates a new Color node whose key is the given name and field values
        /// are the given r, g and b colours.
        /// It also sets its Color_CanBeDeleted field value to false and its
        /// Color_Icon field value to the Icon with the same name as the given node,
        /// prefixed with 'Color_', stored as a byte array.
        /// </summary>
        /// <param name="name">
        /// the key of the node to create, which also matches the name of the icon
        /// used as this node's Color_Icon value.
        /// The icon name has to be prefixed with 'Color_' because as icons are
        /// stored in the icon manager's resources, every icon name must be unique,
        /// and we use the 'Color_' prefix.
        /// </param>
        /// <param name="r">
        /// the value (red) of this node's Color_R field
        /// </param>
        /// <param name="g">
        /// the value (green) of this node's Color_G field
        /// </param>
        /// <param name="b">
        /// the value (blue) of this node's Color_B field
        /// </param>
        private void addColor(string name, int r, int g, int b)
        {
            // The colour name is the node key and also picks the icon resource, so both must use
            // the same spelling. For example, the name "Red" loads the resource "Color_Red".
            TreeNode colorNode = new TreeNode(Color, RootNode, name, transaction);
            colorNode.SetValue(Color_R, r, transaction);
            colorNode.SetValue(Color_G, g, transaction);
            colorNode.SetValue(Color_B, b, transaction);
            // Colours created here are marked as not deletable, unlike colours added later through
            // the data.
            colorNode.SetValue(Color_CanBeDeleted, false, transaction);

            try
            {
                // The resource is cast to Icon. A resource of another type throws
                // InvalidCastException, and a missing resource reaches IconToByteArray as null.
                colorNode.SetValue(Color_Icon, DrawingTools.IconToByteArray(
                                               (Icon)colorIconResourceManager.GetObject("Color_" + name)),
                                               transaction);
            }
            catch (MissingManifestResourceException)
            {
                throw;
            }
            catch (NullReferenceException)
            {
                throw;
            }
        }

        /// <summary>
        /// creates a new Role, an Access if none exists yet for the given login,
        /// and a new LinkBetweenAccessAndRole.
        /// The new Role is initialized as done in
        /// setRoleFields(roleContributorNode, roleName).
        /// The Access is a TreeNode whose key is the given login, whose
        /// Access_UpperCaseLogin field is set to the upper-case login, and
        /// whose Access_Password field is set to the stored hashed form of the
        /// given password.
        /// The new LinkBetweenAccessAndRole is a link Node between the Access
        /// and the new Role.
        /// It also creates a first ConfigPriority Node under the new Role whose
        /// ConfigPriority_Config field is set to the child of the root node in
        /// the relation of the 'config' kind's contributor kinds.
        /// If the contributor is an Administrator or an AppliArchitect, the
        /// ConfigPriority_AllowUpdate field of this ConfigPriority Node
        /// will be set to true.
        /// If the contributor's kind is one of the 'config' kind's contributor
        /// kinds, a new Config heap Node is also created for the contributor
        /// and a second ConfigPriority Node under the new Role, whose
        /// ConfigPriority_Config field is set to this new Config heap Node.
        /// </summary>
        /// <param name="roleContributorNode">
        /// the contributor node given to the addLogin method for this new Role
        /// </param>
        /// <param name="roleName">
        /// the Role_Name value for this new Role
        /// </param>
        /// <param name="login">
        /// the login for the Access
        /// </param>
        /// <param name="password">
        /// the password for the Access
        /// </param>
        private void addLoginAndPassword(Node roleContributorNode, string roleName, 
                                         string login, string password)
        {
            // The role hangs under the contributor node, so each call creates a new role even when
            // the login already exists.
            HeapNode roleNode = new HeapNode(Role, roleContributorNode, transaction);
            setRoleFields(roleContributorNode, roleName);

            // One Access node per login is shared by every role given to that login. Only the
            // first call for a login stores its password and upper-case form. Later calls with the
            // same login keep the first password whatever password they pass.
            TreeNode accessNode = RootNode.Child(Access.GetParentRelation(transaction), login, transaction);
            if (accessNode == null)
            {
                accessNode = newTreeNode(Access, RootNode, login);
                accessNode.SetValue(Access_Password, 
                                    SecurityProvider.CreateStoredHashedPassword(password), 
                                    transaction);
                // ToUpperInvariant gives the same upper-case login whatever the current culture
                // is, so lookups on this field do not depend on regional settings.
                accessNode.SetValue(Access_UpperCaseLogin, login.ToUpperInvariant(), transaction);
            }

            LinkNode linkedRoleNode = newLinkNode(LinkBetweenAccessAndRole, accessNode, roleNode);
            // Priority 1 points to the shared config found under the root through the Config
            // contributor relation.
            TreeNode rolePriorityNode = newTreeNode(ConfigPriority, roleNode, 1);
            rolePriorityNode.SetNode(ConfigPriority_Config, 
                                     RootNode.Child(Config.GetContributorKinds(transaction), 
                                                    transaction), 
                                     transaction);
            // Only Administrator and AppliArchitect contributors may update the shared config
            // through their first priority.
            if (roleContributorNode.Is(Administrator, transaction) ||
                roleContributorNode.Is(AppliArchitect, transaction))
            {
                rolePriorityNode.SetValue(ConfigPriority_AllowUpdate, true, transaction);
            }
            // Contributors whose kind can own a Config get their own config heap node at priority
            // 2, behind the shared config at priority 1.
            if (Config.GetContributorKinds(transaction).Contains
                                          (roleContributorNode.GetKind(transaction), 
                                           transaction))
            {
                HeapNode configNode = new HeapNode(Config, roleContributorNode, transaction);
                TreeNode roleNodeConfigPriorityNode = newTreeNode(ConfigPriority, roleNode, 2);
                roleNodeConfigPriorityNode.SetNode(ConfigPriority_Config, configNode, transaction);
            }
        }

        /// <summary>
        /// Creates a new Icon Node.
        /// The new Icon Node's key is set to the given string and its 
        /// Icon_Icon field value is set to the given Icon transformed into 
        /// an array of bytes.
        /// A link Node of the 'IconFiltering' kind is created to link the 
        /// new Icon Node to the given TreeNode.
        /// </summary>
        /// <param name="name">
        /// the key for the new Icon Node
        /// </param>
        /// <param name="icon">
        /// the Icon_Icon value for the new Icon Node
        /// </param>
        /// <param name="iconFilterNode">
        /// the node to connect to the new Icon Node with an IconFiltering link Node
        /// </param>
        /// <returns>
        /// the created Icon Node
        /// </returns>
        private TreeNode addIcon(string name, Icon icon, TreeNode iconFilterNode)
        {
            // The icon node sits directly under RootNode with the given name as its key, so the
            // name has to be unique among the root's icons.
            TreeNode iconNode = new TreeNode(Icon, RootNode, name, transaction);
            iconNode.SetValue(Icon_Icon, DrawingTools.IconToByteArray(icon), transaction);
            // The IconFiltering link ties the icon to the given filter node. The returned icon
            // node is the one to pass on if it is needed again.
            LinkNode linkIconNode = newLinkNode(IconFiltering, iconNode, iconFilterNode);
            return iconNode;
        }

        /// <summary>
        /// Adds, for all the Node that are kinds in this server RuleSet, the Nodes
        /// that correspond to the OnlyKinds representing the Events involving any
        /// kind that can be directly or indirectly connected to such indication 
        /// Node (directly if the kind is an OnlyKind, indirectly if the kind is 
        /// a TreeKind).
        /// </summary>
        /// <param name="KeyUpdatingIncomingEvent">
        /// the kind corresponding to the EventKind representing the event of update
        /// of a node's key
        /// </param>
        /// <param name="UpdatingIncomingEvent">
        /// the kind corresponding to the EventKind representing the event of update
        /// that doesn't involve any node's key
        /// </param>
        /// <param name="DeletingIncomingEvent">
        /// the kind corresponding to the EventKind representing the event of 
        /// deletion of a node
        /// </param>
        /// <param name="InsertingIncomingEvent">
        /// the kind corresponding to the EventKind representing the event of 
        /// insertion of a node
        /// </param>
        private void addKindIncomingEventsNodes(OnlyKind KeyUpdatingIncomingEvent,
                                                OnlyKind UpdatingIncomingEvent,
                                                OnlyKind DeletingIncomingEvent,
                                                OnlyKind InsertingIncomingEvent)
        {
            // This runs over every kind node, so each kind gets its event nodes once per call.
            // Calling it a second time would create them again.
            foreach (Node kindNode in Kind.GetAllNodes(transaction))
            {
                // Only kinds that are BaseTreeKind get a key-updating event node, because only
                // tree nodes carry a key. Every kind gets the update, delete and insert event
                // nodes.
                if (kindNode.Is(BaseTreeKind, transaction))
                {
                    OnlyNode updatingKeyIncomingEventNode = newOnlyNode(KeyUpdatingIncomingEvent, kindNode);
                }
                OnlyNode updatingIncomingEventNode = newOnlyNode(UpdatingIncomingEvent, kindNode);
                OnlyNode deletingincomingeventNode = newOnlyNode(DeletingIncomingEvent, kindNode);
                OnlyNode insertingincomingeventNode = newOnlyNode(InsertingIncomingEvent, kindNode);
            }
        }


        /// <summary>
        /// Applies the constraints graph on the nodeSet, then updates the
        /// MonoParentKind node of every kind that is not a base kind.
        /// </summary>
        private void updateModeMonoParentKindNodes()
        {
            // The constraints graph is applied first so that the parent kinds read in
            // updateModeMonoParentKindNode reflect the applied constraints.
            ConstraintsGraph constraintsGraph = new ConstraintsGraph(NodeSet, transaction);
            constraintsGraph.ApplyOnNodeSet(transaction);
         
            foreach (Kind kind in NodeSet.GetKinds(transaction))
            {
                // Sleep(0) gives up the rest of the time slice to other ready threads on each pass
                // over the kinds.
                System.Threading.Thread.Sleep(0);
                // Base kinds are skipped, so they never get a MonoParentKind_ParentKind.
                if (!kind.IsBaseKind) updateModeMonoParentKindNode(kind);
            }
        }

        /// <summary>
        /// update the MonoParentKind Node for the given Kind from the node 
        /// corresponding to the given Kind to the node corresponding to his one parent.
        /// </summary>
        private void updateModeMonoParentKindNode(Kind kind)
        {
            // Only TreeKind and OnlyKind are handled. Any other kind is left without a
            // MonoParentKind_ParentKind.
            if (kind is TreeKind)
            {
                TreeKind k = (TreeKind)kind;
                TreeNode treeN = findNodeCorrespondingToDsetaClass(kind);
                TreeNode parentNode;
                // When exactly one parent kind is allowed, that kind is used. With zero or
                // several, the parent kind of the base kind is used instead. For example, a kind
                // whose constraints allow two parents takes the single parent of its base kind.
                if (k.TreeParentConstraints.GetParentKinds(transaction).Count == 1)
                {
                    parentNode = findNodeCorrespondingToDsetaClass(k.TreeParentConstraints.GetParentKinds(transaction)[0]);
                }
                else
                {
                    // The cast assumes the base kind of a TreeKind is itself a TreeKind.
                    Kind parentKind = ((TreeKind)k.GetBaseKind(transaction)).GetParentKind(transaction);
                    parentNode = findNodeCorrespondingToDsetaClass(parentKind);
                }
                treeN.SetNode(MonoParentKind_ParentKind, parentNode, transaction);
            }
            else if (kind is OnlyKind)
            {
                OnlyKind k = (OnlyKind)kind;
                TreeNode treeN = findNodeCorrespondingToDsetaClass(kind);
                TreeNode parentNode;
                // Same rule as for tree kinds, applied to the only-parent constraints.
                if (k.OnlyParentConstraints.GetParentKinds(transaction).Count == 1)
                {
                    parentNode = findNodeCorrespondingToDsetaClass(k.OnlyParentConstraints.GetParentKinds(transaction)[0]);
                }
                else
                {
                    // The cast assumes the base kind of an OnlyKind is itself an OnlyKind.
                    Kind parentKind = ((OnlyKind)k.GetBaseKind(transaction)).GetParentKind(transaction);
                    parentNode = findNodeCorrespondingToDsetaClass(parentKind);
                }
                treeN.SetNode(MonoParentKind_ParentKind, parentNode, transaction);
            }
        }


        /// <summary>
        /// compares the RuleSetInitializer version (RuleSetStructure.CurrentRuleSetVersion)
        /// with the RuleSet version (the value of the 'RuleSetVersion' field of
        /// the nodeSet)
        /// </summary>
        /// <param name="nodeSet">
        /// the nodeSet to whom the version value corresponds
        /// </param>
        /// <param name="transaction">
        /// the transaction this method is used in
        /// </param>
        public static void CheckVersion(NodeSet nodeSet, BaseTransaction transaction)
        {
            string nodeSetVersion;
            // A zero result means the versions match and nothing is thrown.
            int comparisonResult = CompareRuleSetVersion(nodeSet, out nodeSetVersion, transaction);
            if (comparisonResult != 0)
            {
                ApplicationErrorException versionProblemException = 
                    new ApplicationErrorException
                        ("RulesetVersionConflict", nodeSetVersion, CurrentRuleSetVersion);
                // A result of 1 means the stored rule set is newer than these programs, so the
                // suggestion is to update the programs. A result of -1 means the data is older, so
                // the suggestion is to upgrade the nodeSet.
                if (comparisonResult == 1)
                {
                    versionProblemException.AddSuggestion
                        ("Try to get the latest version of the programs.");
                }
                else
                {
                    versionProblemException.AddSuggestion
                        ("Upgrade the loaded nodeSet to the same version of the programs.");
                }
                throw versionProblemException;
            }
        }

        /// <summary>
        /// compares the RuleSetInitializer version (RuleSetStructure.CurrentRuleSetVersion)
        /// with the RuleSet version (the value of the 'RuleSetVersion' field of
        /// the nodeSet)
        /// </summary>
        /// <param name="nodeSet">
        /// the nodeSet to whom the version value corresponds
        /// </param>
        /// <param name="nodeSetVersion">
        /// a string that is passed as an output. This string will be the value
        /// of the 'RuleSetVersion' field of the nodeSet
        /// </param>
        /// <param name="transaction">
        /// the transaction this method is used in
        /// </param>
        /// <returns>
        /// 1 if the RuleSet version is more recent than the RuleSetInitializer version,
        /// -1 if the RuleSet version is older than the RuleSetInitializer version,
        /// 0 if the RuleSetInitializer version is the same as the RuleSet version
        /// </returns>
        public static int CompareRuleSetVersion(NodeSet nodeSet, out string nodeSetVersion, BaseTransaction transaction)
        {
            // The version is read from the RuleSetVersion field of the nodeSet root and handed
            // back through the out parameter so callers can report it.
            nodeSetVersion = (string)nodeSet.Root.GetValue(nodeSet.RootKind.Fields[RuleSetVersion, transaction], transaction);
            return CompareRuleSetVersion(nodeSetVersion);
        }

        /// <summary>
        /// compares the RuleSetInitializer version (RuleSetStructure.CurrentRuleSetVersion)
        /// with the RuleSet version (the value of the 'RuleSetVersion' field of
        /// the nodeSet)
        /// </summary>
        /// <param name="nodeSetVersion">
        /// the value of the 'RuleSetVersion' field of the nodeSet
        /// </param>
        /// <returns>
        /// 1 if the RuleSet version is more recent than the RuleSetInitializer version,
        /// -1 if the RuleSet version is older than the RuleSetInitializer version,
        /// 0 if the RuleSetInitializer version is the same as the RuleSet version
        /// </returns>
        public static int CompareRuleSetVersion(string nodeSetVersion)
        {
            // Versions are compared as strings with culture-aware ordering, not as numbers. For
            // example, "1.10" sorts before "1.9". A null nodeSetVersion throws
            // NullReferenceException here.
            int comparisonResult = nodeSetVersion.CompareTo(CurrentRuleSetVersion);
            // CompareTo may return any positive or negative value, so the result is reduced to 1,
            // -1 or 0 to match the documented contract.
            if (comparisonResult > 0)
            {
                return 1;
            }
            else if (comparisonResult < 0)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// sets the given trigger's Trigger_Confirmation field to the given
        /// string.
        /// </summary>
        /// <param name="trigger">
        /// the Trigger whose Trigger_Confirmation field will be changed.
        /// </param>
        /// <param name="value">
        /// the string that will be the new value of the given Trigger's 
        /// Trigger_Confirmation field.
        /// </param>
        private void setTriggerConfirmation(Trigger trigger, string value)
        {
            // The confirmation is stored on the property node that describes the trigger in the
            // config, not on the Trigger object itself.
            TreeNode propertyNode = findNodeCorrespondingToProperty(trigger, value);

            propertyNode.SetValue(Trigger_Confirmation, value, transaction);
        }

        /// <summary>
        /// searches for the TreeNode whose key is the given property's code,
        /// among the properties of the property group linking the node of the
        /// property's kind to the config root node.
        /// </summary>
        /// <param name="property">
        /// the Property whose code is the same as the searched node's key
        /// </param>
        /// <returns>
        /// the searched node
        /// </returns>
        /// <exception cref="ArgumentException">
        /// the exception is thrown if the searched node could not be found
        /// </exception>
        private TreeNode findNodeCorrespondingToProperty(Property property, string value)
        {
            Node cons_n_TreeNode = findNodeCorrespondingToDsetaClass(property.Kind);
            // Properties are found under the PropertyGroup link between the kind's node and
            // ConfigRootNode. The kind must already have that group.
            LinkNode ln = PropertyGroup.GetNode(transaction, cons_n_TreeNode, ConfigRootNode);

            // The search is linear over the group's properties. The first key equal to the
            // property code wins.
            foreach (TreeNode pn in ln.Children(Property.GetParentRelation(transaction), transaction))
            {
                if ((string)pn.GetKey(transaction) == property.GetCode(transaction)) return pn;
            }

            // If no property matches the code, an ArgumentException is thrown rather than
            // returning null.
            throw new ArgumentException("Error: can't find the Node corresponding to the Property '" + property.GetCode(transaction) + "'");
        }


        private void addDataTypeGetter(string code, Kind kind, TreeNode dataType, string description, string formula)
        {
            // A getter is placed in the PropertyGroup of the given kind, keyed by its code.
            LinkNode ln = PropertyGroup.GetNode(transaction, findNodeCorrespondingToDsetaClass(kind), ConfigRootNode);
            TreeNode dtgn = new TreeNode(DataTypeGetter, ln, code, transaction);

            // The common properties are set before the returned data type is linked.
            setGetterExpressionProperties(dtgn, ln, description, formula);

            dtgn.SetNode(DataTypeGetter_ReturnedDataType, dataType, transaction);
        }

        private void addDataTypeConstant(string code, TreeNode dataType, string description, string formula)
        {
            // A data type constant is a getter on RootKind, so it belongs to the root's property
            // group.
            addDataTypeGetter(code, RootKind, dataType, description, formula);
        }


        private void addNodeGetter(string code, Kind kind, bool isNodeList, Kind returnedKind, string description, string formula)
        {
            LinkNode ln = PropertyGroup.GetNode(transaction, findNodeCorrespondingToDsetaClass(kind), ConfigRootNode);
            // isNodeList chooses NodeListGetter when true and SingleNodeGetter when false. Both
            // get a returned kind through NodeGetter_ReturnedKind.
            TreeNode ngn = new TreeNode(isNodeList ? NodeListGetter : SingleNodeGetter, ln, code, transaction);

            setGetterExpressionProperties(ngn, ln, description, formula);

            ngn.SetNode(NodeGetter_ReturnedKind, findNodeCorrespondingToDsetaClass(returnedKind), transaction);
        }

        private void addNodeConstant(string code, bool isNodeList, Kind returnedKind, string description, string formula)
        {
            // A node constant is a node getter on RootKind.
            addNodeGetter(code, RootKind, isNodeList, returnedKind, description, formula);
        }

        private void setGetterExpressionProperties(TreeNode getterExpressionNode, LinkNode propertyGroupNode, string description, string formula)
        {
            getterExpressionNode.SetValue(GetterExpression_Formula, formula, transaction);
            // The rank is the number of properties in the group, counted after the getter was
            // created under it. For example, with three earlier properties the count includes the
            // new getter too.
            getterExpressionNode.SetValue(Property_Rank, propertyGroupNode.Children(Property.GetParentRelation(transaction), transaction).Count, transaction);
            getterExpressionNode.SetValue(Property_Description, description, transaction);
            // Name and header are derived from the node, so the key must already be set, as it is
            // at construction.
            getterExpressionNode.SetValue(Property_Name, NodeSet.DefaultName(getterExpressionNode, transaction), transaction);
            getterExpressionNode.SetValue(Property_Header, NodeSet.DefaultHeader(getterExpressionNode, transaction), transaction);
            getterExpressionNode.SetValue(Property_UseTextStyleForNameAndHeader, true, transaction);
            getterExpressionNode.SetValue(Property_TriggeredOnInsert, true, transaction);
            // Getters are evaluated on insert but are not shown in views.
            getterExpressionNode.SetValue(GetterExpression_ShowInViews, false, transaction);
        }


        private TreeNode newWayVertex(TreeNode kindNode, TreeKind wayVertexKind, TreeNode previousVertexNode, LinkKind edgeKind, OnlyKind typedEdgeKind, bool isNextVertexHidden, bool areAllTheNextVerticesHidden)
        {
            string key = (string)kindNode.GetKey(transaction);
            // Vertex keys build a dotted path from the start. A first vertex keeps the kind key,
            // for example "Order". The next vertex gets "Order.Line". Only the start vertex is
            // left out of the prefix.
            if ((string)previousVertexNode.GetKey(transaction) != StartVertexPath) key = (string)previousVertexNode.GetKey(transaction) + "." + key;
            // The vertex is created under the kind node, so the full dotted key keeps the same
            // kind reached by different paths apart.
            TreeNode vertexNode = newTreeNode(wayVertexKind, kindNode, key);

            LinkNode edgeNode = newLinkNode(edgeKind, previousVertexNode, vertexNode);
            edgeNode.SetValue(Edge_Version, "", transaction);
            // The rank is the number of edges leaving the previous vertex, counted after this edge
            // has been linked.
            edgeNode.SetValue(Edge_Rank, previousVertexNode.Children(Edge_PreviousVertex, transaction).Count, transaction);
            edgeNode.SetValue(Edge_IsNextVertexHidden, isNextVertexHidden, transaction);
            edgeNode.SetValue(Edge_AreAllTheNextVerticesHidden, areAllTheNextVerticesHidden, transaction);

            // The typed edge node marks which kind of path the generic edge belongs to.
            OnlyNode wayEdgeNode = newOnlyNode(typedEdgeKind, edgeNode);

            return vertexNode;
        }

        private LinkNode newEdge(TreeNode previousVertexNode, TreeNode nextVertexNode, LinkKind edgeKind, OnlyKind typedEdgeKind, bool isNextVertexHidden, bool areAllTheNextVerticesHidden)
        {
            // Connects two existing vertices without creating a new vertex, for example to join
            // paths. Rank and hidden flags follow the same rules as in newWayVertex.
            LinkNode edgeNode = newLinkNode(edgeKind, previousVertexNode, nextVertexNode);
            edgeNode.SetValue(Edge_Version, "", transaction);
            edgeNode.SetValue(Edge_Rank, previousVertexNode.Children(Edge_PreviousVertex, transaction).Count, transaction);
            edgeNode.SetValue(Edge_IsNextVertexHidden, isNextVertexHidden, transaction);
            edgeNode.SetValue(Edge_AreAllTheNextVerticesHidden, areAllTheNextVerticesHidden, transaction);

            OnlyNode wayEdgeNode = newOnlyNode(typedEdgeKind, edgeNode);

            return edgeNode;
        }

        private TreeNode newWayVertex_LinkEdge(TreeNode kindNode, TreeKind wayVertexKind, TreeNode previousVertexNode, LinkKind edgeKind, OnlyKind typedEdgeKind, TreeNode keyKindNode)
        {
            string key = (string)kindNode.GetKey(transaction);
            // Same dotted key rule as in newWayVertex. The hidden flags are not set here.
            if ((string)previousVertexNode.GetKey(transaction) != StartVertexPath) key = previousVertexNode.GetKey(transaction) + "." + key;
            TreeNode vertexNode = newTreeNode(wayVertexKind, kindNode, key);

            LinkNode edgeNode = newLinkNode(edgeKind, previousVertexNode, vertexNode);
            edgeNode.SetValue(Edge_Version, "", transaction);
            edgeNode.SetValue(Edge_Rank, previousVertexNode.Children(Edge_PreviousVertex, transaction).Count, transaction);

            OnlyNode wayEdgeNode = newOnlyNode(typedEdgeKind, edgeNode);
            // A link edge records which kind supplies the key used to follow the link.
            wayEdgeNode.SetNode(LinkEdge_KeyKind, keyKindNode, transaction);

            return vertexNode;
        }


        private TreeNode newWayVertex_StateEdge(TreeNode kindNode, TreeKind wayVertexKind, TreeNode previousVertexNode, LinkKind edgeKind, OnlyKind typedEdgeKind, TreeNode stateNode)
        {
            string key = (string)kindNode.GetKey(transaction);
            // Same dotted key rule as in newWayVertex. The state reached is recorded on the typed
            // edge.
            if ((string)previousVertexNode.GetKey(transaction) != StartVertexPath) key = previousVertexNode.GetKey(transaction) + "." + key;
            TreeNode vertexNode = newTreeNode(wayVertexKind, kindNode, key);

            LinkNode edgeNode = newLinkNode(edgeKind, previousVertexNode, vertexNode);
            edgeNode.SetValue(Edge_Version, "", transaction);
            edgeNode.SetValue(Edge_Rank, previousVertexNode.Children(Edge_PreviousVertex, transaction).Count, transaction);

            OnlyNode wayEdgeNode = newOnlyNode(typedEdgeKind, edgeNode);
            wayEdgeNode.SetNode(StateEdge_State, stateNode, transaction);

            return vertexNode;
        }

        private TreeNode newGuiEdge(TreeNode kindNode, TreeKind guiVertexKind, TreeNode previousVertexNode, TreeNode referencedWayVertex, LinkKind edgeKind, OnlyKind typedEdgeKind)
        {
            string key = (string)kindNode.GetKey(transaction);
            // Same dotted key rule as in newWayVertex, applied to screen vertices.
            if ((string)previousVertexNode.GetKey(transaction) != StartVertexPath) key = previousVertexNode.GetKey(transaction) + "." + key;
            TreeNode vertexNode = newTreeNode(guiVertexKind, kindNode, key);
            // Each screen vertex points back to the way vertex it shows, which keeps the screen
            // path tied to the transformation path.
            vertexNode.SetNode(GuiVertex_ReferencedWayVertex, referencedWayVertex, transaction);

            LinkNode edgeNode = newLinkNode(edgeKind, previousVertexNode, vertexNode);
            edgeNode.SetValue(Edge_Version, "", transaction);
            edgeNode.SetValue(Edge_Rank, previousVertexNode.Children(Edge_PreviousVertex, transaction).Count, transaction);

            OnlyNode guiEdgeNode = newOnlyNode(typedEdgeKind, edgeNode);

            return vertexNode;
        }
    }
}
