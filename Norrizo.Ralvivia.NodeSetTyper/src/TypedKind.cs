/*
 * Wraps one kind node of the rule set and derives from it what a code generator needs to emit a C#
 * type for that kind: its features, superclasses, class-or-interface form, file path and summary
 * text. The static New picks a concrete subclass from the node's kind. InitFeatures then reads the
 * property group into the properties list. InitConstrainedRelations narrows inherited parent
 * relations using the constraints graph, and PreventNamingConflicts marks clashing feature names.
 * Every lookup of another kind goes through the shared TypedNodeSet, so related kinds must already
 * be registered there, while core and mode links are read lazily from the tree and cached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Kind = Norrizo.Ralvivia.RuleSetConstraints.Kind;

namespace Norrizo.Ralvivia.NodeSetTyper
{
    /// <summary>
    /// Base for the typed tree, only, link and heap kinds. Subclasses supply parents, summary text
    /// and writable node class names; this class holds the shared feature lists and the mode/core
    /// navigation.
    /// </summary>
    internal abstract class TypedKind
    {
        #region Members

        /// <summary>
        /// Shared registry that maps tree nodes, constraint kinds and relations back to their
        /// TypedKind or typed feature; it also supplies the rule set, namespace and service names.
        /// </summary>
        protected TypedNodeSet typedNodeSet;

        /// <summary>
        /// The rule set node this kind is built from; Code, the kind flags and all mode/core links
        /// are read from it.
        /// </summary>
        protected TreeNode treeNode;
        /// <summary>
        /// Fixed at construction. Interfaces are emitted as C# interfaces, are skipped when walking
        /// core kinds for constraints, and get an empty interface implementation map of their own.
        /// </summary>
        public readonly bool IsInterface;

        //Lists of features of the implemented modes.
        protected List<TypedKindFeature> properties = new List<TypedKindFeature>();
        /// <summary>
        /// Filled by InitConstrainedRelations: for each inherited parent relation, the typed parent
        /// kinds this kind narrows it to. Other kinds read this map directly in
        /// isAlreadyImplementedInBase.
        /// </summary>
        protected Dictionary<TypedKindFeature, IndexedCollection<TypedKind>> constrainedRelations = new Dictionary<TypedKindFeature, IndexedCollection<TypedKind>>();
        /// <summary>
        /// Cleared on Dispose; none of the methods here add to it.
        /// </summary>
        protected Dictionary<TypedKeyKind, TypedKind> constrainedKeyKinds = new Dictionary<TypedKeyKind, TypedKind>();

        //A mode kind may implement interfaces. Those are all the interfaces whose features are implemented 
        // directly or indirectly by this mode kind.
        //This also contains the list of features of each typed interface, in case the interface directly refers to
        //other interfaces.
        protected Dictionary<TypedKind, List<TypedKindFeature>> interfacesImplementation = null;

        #endregion

        #region Members

        /// <summary>
        /// Property group found for this kind under the root configuration; its Property children
        /// become the entries of properties.
        /// </summary>
        private LinkNode rootPropertyGroup = null;

        protected bool isUnderRoot = false;
        /// <summary>
        /// Set by InitFeatures by following mode-to-core links up to the base kind. The summary,
        /// base-kind and interface-manager helpers read it, so they require InitFeatures to have
        /// run.
        /// </summary>
        protected TreeNode baseKindTreeNode;

        /// <summary>
        /// WriteConstantsGeneratedRegion emits nothing unless this flag is set and the kind is not
        /// an interface.
        /// </summary>
        public bool IsConstantsGenerated { get { return treeNode[RuleSet.Kind.AreTypedConstantsGenerated_Field]; } }

        private List<TreeNode> coreKindsNodes = null;
        private List<TreeNode> implementedModesNodes = null;

        /// <summary>
        /// Only one comparision codition is implemented by a kind.
        /// If it defines it directly, this variable is not null.
        /// Else, it is null, and one of the superclass or interfaces implements it.
        /// </summary>
        protected TypedIComparable rankBasedComparer = null;

        #endregion

        #region Abstract Members

        public abstract List<TypedKindFeature> Parents { get; }
        public abstract string GetSummary();
        public abstract string GetWritableNodeClass(bool includeNameSpace);
        public abstract string GetParentsRegionLabel();

        #endregion

        #region Properties
        /// <summary>
        /// The node's string key; it names this kind in file and class names and in lookups in the
        /// writable node set and constraints graph.
        /// </summary>
        public string Code { get { return treeNode.StringKey; } }

        //Return true if this kind is the base of the mode tree.
        public bool IsBaseKind { get { return treeNode.Is(RuleSet.BaseKind); } }
        public bool IsModeKind { get { return treeNode.Is(RuleSet.ModeKind); } }

        //Return true if this kind is the tree kind.
        public bool IsRootKind { get { return Code == "Root"; } }

        //Return true if this kind realize no other mode kind.
        public bool IsLeafKind { get { return ImplementedModeNodes.Count == 0; } }

        private string description { get { return treeNode[RuleSet.Kind.Description_Field]; } }

        public virtual bool IsTreeKind { get { return false; } }
        public virtual bool IsOnlyKind { get { return false; } }
        public virtual bool IsLinkKind { get { return false; } }
        public virtual bool IsHeapKind { get { return false; } }
        public bool IsUnderRoot { get { return isUnderRoot; } }
        public WritableRuleSet RuleSet { get { return typedNodeSet.RuleSet; } }

        /// <summary>
        /// A node may have more than one core kind (e.g., link nodes).
        /// </summary>
        public List<TreeNode> CoreKindsNodes
        {
            get
            {
                // Computed once from the tree, so later link changes are not seen. Dispose clears
                // this cached list in place.
                if (coreKindsNodes == null)
                {
                    coreKindsNodes = GetCoreKinds(treeNode, RuleSet);
                }
                return coreKindsNodes;
            }
        }

        /// <summary>
        /// One abstract node may have more than one implemented mode 
        /// (e.g., Exchange node implemented as Marshalling and Unmarshalling.
        /// </summary>
        public List<TreeNode> ImplementedModeNodes
        {
            get
            {
                // Only modes whose Implemented field is set are kept, and the list is cached like
                // CoreKindsNodes.
                if (implementedModesNodes == null)
                {
                    implementedModesNodes = GetImplementedModes(treeNode, RuleSet);
                }
                return implementedModesNodes;
            }
        }

        public List<TypedKindFeature> Properties { get { return properties; } }
        public Dictionary<TypedKindFeature, IndexedCollection<TypedKind>> ConstrainedRelations { get { return constrainedRelations; } }
        public Dictionary<TypedKeyKind, TypedKind> ConstrainedKeyKinds { get { return constrainedKeyKinds; } }
        public Dictionary<TypedKind, List<TypedKindFeature>> InterfacesImplementation
        {
            get
            {
                // Built lazily. Because it copies each interface's features through
                // getAllFeatures, the first read should come after the interfaces' InitFeatures
                // has filled their properties, or the copied lists miss them.
                if (interfacesImplementation == null)
                {
                    InitInterfacesImplementations();
                }
                return interfacesImplementation;
            }
        }
        public TypedIComparable RankBasedComparer { get { return rankBasedComparer; } }

        public TreeNode TreeNode { get { return treeNode; } }

        public string NameSpace { get { return typedNodeSet.NameSpace; } }
        public string ServiceClass { get { return typedNodeSet.ServiceClass; } }
        public string ServiceVariable { get { return typedNodeSet.ServiceVariable; } }

        #endregion

        #region Contructors
        /// <summary>
        /// Tests tree, only, link and heap kind in that order, so the first match wins; a node of
        /// none of these kinds throws NotImplementedException.
        /// </summary>
        static public TypedKind New(TreeNode treeNode, bool isInterface, TypedNodeSet nodeSet)
        {
            if (treeNode.Is(nodeSet.RuleSet.TreeKind))
            {
                return new TypedTreeKind(treeNode, isInterface, nodeSet);
            }
            else if (treeNode.Is(nodeSet.RuleSet.OnlyKind))
            {
                return new TypedOnlyKind(treeNode, isInterface, nodeSet);
            }
            else if (treeNode.Is(nodeSet.RuleSet.LinkKind))
            {
                return new TypedLinkKind(treeNode, isInterface, nodeSet);
            }
            else if (treeNode.Is(nodeSet.RuleSet.HeapKind))
            {
                return new TypedHeapKind(treeNode, isInterface, nodeSet);
            }
            else
            {
                throw new NotImplementedException("Unknown type of kind.");
            }
        }
        /// <summary>
        /// Only stores its arguments; nothing is read from the tree until a property is used or
        /// InitFeatures runs.
        /// </summary>
        protected TypedKind(TreeNode treeNode, bool isInterface, TypedNodeSet nodeSet)
        {
            this.treeNode = treeNode;
            this.IsInterface = isInterface;
            this.typedNodeSet = nodeSet;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Must run before anything that reads baseKindTreeNode. Subclasses can override it and
        /// still call this base to get the properties list.
        /// </summary>
        public virtual void InitFeatures(BaseTransaction transaction)
        {
            baseKindTreeNode = GetBaseKindNode(treeNode, RuleSet);

            initProperties(transaction);
        }

        /// <summary>
        /// State parents and getter return kinds are resolved through typedNodeSet, so those kinds
        /// must already be registered there when this runs.
        /// </summary>
        private void initProperties(BaseTransaction transaction)
        {
            rootPropertyGroup = RuleSet.PropertyGroup.GetNode(treeNode, typedNodeSet.RootConfig);

            // Each Property child is classified by its rule set kind. Nodes that are none of
            // trigger, field, state or getter expression leave typedProperty null and are not
            // added.
            foreach (TreeNode propertyNode in rootPropertyGroup.Children(RuleSet.Property))
            {
                TypedKindFeature typedProperty = null;

                if (propertyNode.Is(RuleSet.Trigger))
                {
                    string signatureName = propertyNode.StringKey;
                    string description = propertyNode[RuleSet.Property.Description_Field];
                    typedProperty = new TypedTrigger(this, signatureName, null, description);
                }
                else if (propertyNode.Is(RuleSet.Field))
                {
                    string fieldType = TypedField.GetFieldTypeAsString(propertyNode, false, RuleSet);
                    bool isRank = propertyNode.Is(RuleSet.RankField);

                    string signatureName = propertyNode.StringKey;
                    string alternativeName = StringTools.DefaultPlural(propertyNode.StringKey);
                    string description = propertyNode[RuleSet.Property.Description_Field];
                    typedProperty = new TypedField(this, fieldType, isRank, signatureName, alternativeName, description);

                    // A rank field also makes this kind comparable. If several properties are rank
                    // fields, the comparer of the last one read is kept.
                    if (propertyNode.Is(RuleSet.RankField))
                    {
                        rankBasedComparer = new TypedIComparable(this, signatureName);
                    }
                }
                else if (propertyNode.Is(RuleSet.State))
                {
                    //Retrieve the kind of which this a state.
                    TreeNode stateParentKind = propertyNode[RuleSet.State.StateParentKind_State];
                    // A state whose parent kind has no typed counterpart in the node set is
                    // skipped entirely rather than added with a null parent.
                    TypedKind typedStateParentKind = typedNodeSet.GetTypedKind(stateParentKind);
                    if (typedStateParentKind == null)
                    {
                        continue;
                    }

                    string signatureName = propertyNode.StringKey;
                    string stateName = propertyNode[RuleSet.State.Version_Field];
                    string reverseStateName = propertyNode[RuleSet.State.ReverseVersion_Field];
                    // Joins the state's version with the parent kind's grouping code, so version
                    // "Open" on a parent grouped as "Orders" gives "OpenOrders".
                    string alternativeName = stateName + stateParentKind[RuleSet.Kind.GroupingNodeCode_Field];
                    string description = propertyNode[RuleSet.Property.Description_Field];
                    typedProperty = new TypedState(this, typedStateParentKind, signatureName, stateName, reverseStateName, alternativeName, description);
                }
                else if (propertyNode.Is(RuleSet.GetterExpression))
                {
                    GetterCategory expressionCategory = TypedGetterExpression.GetGetterExpressionCategory(propertyNode, RuleSet, transaction);

                    //If this is a key-based getter expression, retrieve the return kind.
                    TypedKind typedGetterKind = null;
                    // Only data-type getters may go without a returned kind. Key-based getters
                    // whose returned kind has no typed counterpart are dropped.
                    if (expressionCategory != GetterCategory.DataType)
                    {
                        typedGetterKind = TypedGetterExpression.GetReturnedKind(propertyNode, typedNodeSet);
                        if (typedGetterKind == null)
                        {
                            continue;
                        }
                    }

                    string signatureName = TypedGetterExpression.GetGetterExpressionTypeAsString(propertyNode, RuleSet, transaction);
                    string variableName = propertyNode.StringKey;
                    // Getter expressions carry no alternative name, so PreventNamingConflicts
                    // compares null against the other feature's alternative name.
                    string alternativeName = null;
                    string description = propertyNode[RuleSet.Property.Description_Field];
                    typedProperty = new TypedGetterExpression(this, typedGetterKind, signatureName, variableName, alternativeName, description, expressionCategory);
                }

                if (typedProperty != null)
                {
                    properties.Add(typedProperty);
                }
            }
        }

        /// <summary>
        /// Rebuilds constrainedRelations from scratch; clearing first lets repeated calls give the
        /// same result. For every parent relation of this kind in the constraints graph, it finds
        /// the typed parent kinds this kind is restricted to and stores them only when at least one
        /// remains. Because isAlreadyImplementedInBase reads the core kinds' maps, core kinds
        /// should be processed before their modes so that constraints already declared there are
        /// not repeated.
        /// </summary>
        public void InitConstrainedRelations()
        {
            constrainedRelations.Clear();

            Kind kind = toConstrainedKind();

            foreach (Relation kindRelation in kind.GetAllParentRelations())
            {
                if (kindRelation.ChildKind == kind)
                {
                    //Not dealing with self-referencing kinds here.
                    continue;
                }

                if (kindRelation == null)
                {
                    continue;
                }

                // Relations with no typed feature in the node set produce no constraint.
                TypedKindFeature typedRelation = typedNodeSet.GetTypedRelation(kindRelation);
                if (typedRelation == null)
                {
                    continue;
                }

                // Key-kind relations take their single allowed parent kind from the kind's allowed
                // key-kind combination and then expand it down its core kinds.
                if (kindRelation is KeyKindRelation)
                {
                    AllowedCombination allowedKinds = kind.AllowedKeyKindsCombination;
                    Kind constrainedParentKind = allowedKinds.AllowedParentKinds[(KeyKindRelation)kindRelation];
                    IndexedCollection<TypedKind> constrainedParents = getConstrainedParentKinds(typedRelation, constrainedParentKind, kindRelation.ParentKind);
                    if (constrainedParents.Count > 0)
                    {
                        constrainedRelations.Add(typedRelation, constrainedParents);
                    }
                }
                else
                {
                    // Other relations list their allowed kinds. Each one is checked against the
                    // mode chain to decide whether this kind must restate the constraint.
                    List<Kind> constrainedChildKinds = kind.AllowedKinds(kindRelation);
                    IndexedCollection<TypedKind> constrainedParentKinds = new IndexedCollection<TypedKind>();
                    foreach (Kind allowedChildKind in constrainedChildKinds)
                    {
                        //Only parent kinds need constraint, not the parent's mode.
                        Kind allowedParentKind = allowedChildKind;
                        // Allowed kinds with no best child mode for this relation are ignored.
                        Kind allowedParentMode = allowedParentKind.BestAllowedChildMode(kindRelation);
                        if (allowedParentMode == null)
                        {
                            continue;
                        }

                        // An interface records a constraint only when the allowed kind's best mode
                        // is this very interface, and never looks further.
                        if (IsInterface)
                        {
                            //If this typed kind is an interface, then the current relation does not need to be constrained
                            //if this kind is the only interface between implemented modes of one of the constrained parent kind.
                            if (allowedParentMode.Name == Code)
                            {
                                TypedKind typedAllowedParentKind = typedNodeSet.GetTypedKind(allowedParentKind);
                                if (typedAllowedParentKind != null)
                                {
                                    constrainedParentKinds.Add(typedAllowedParentKind);
                                }
                            }

                            continue;
                        }

                        // True means the constraint is left out. It stays true when the best mode
                        // is some other kind that is not an interface.
                        bool implementsInterface = true;
                        if (allowedParentMode.Name == Code)
                        {
                            //This kind is directly implemented by the constrained parent kind. 
                            //So no interface intern to the set of all modes going from that parent kind to this kind.
                            implementsInterface = false;
                        }
                        else
                        {
                            TypedKind typedAllowedParentMode = typedNodeSet.GetTypedKind(allowedParentMode);
                            if (typedAllowedParentMode.IsInterface)
                            {
                                //This kind MAY be implemented by the constrained parent kind, but indirectly. 
                                implementsInterface = false;
                                //Check that all modes gfrom this mode kind to the constrained parent kind.
                                foreach (TypedKind intermediaryModeKind in getModesBetween(this, typedAllowedParentMode))
                                {
                                    //Let's see if this is an interface or a mode.
                                    if (intermediaryModeKind == this)
                                    {
                                        continue;
                                    }

                                    if (intermediaryModeKind.IsInterface)
                                    {
                                        //This is an interface. Who cares?
                                        continue;
                                    }
                                    else
                                    {
                                        //This is a mode kind! That means there's no irredundant way to get to the constrained
                                        //parent kind from it.
                                        implementsInterface = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (!implementsInterface)
                        {
                            // Adds the allowed kind and those of its core kinds that no
                            // non-interface core kind of this kind already constrains.
                            constrainedParentKinds.AddRange(getConstrainedParentKinds(typedRelation, allowedParentKind, kindRelation.ParentKind));
                        }
                    }

                    if (constrainedParentKinds.Count > 0)
                    {
                        constrainedRelations.Add(typedRelation, constrainedParentKinds);
                    }
                }

            }
        }

        /// <summary>
        /// Go from the constrained parent kind to the mode of its children relatd to the current feature.
        /// If along the current feature there is no implementation of the parent kind, then it is added to the constrained 
        /// parent kinds. If there is an implementation of the constrained parent kind in the parent, then recurse at lower
        /// level of the parent's children.
        /// </summary>
        /// <param name="typedRelation"></param>
        /// <param name="constrainedParentKind"></param>
        /// <returns></returns>
        private IndexedCollection<TypedKind> getConstrainedParentKinds(TypedKindFeature typedRelation, Kind constrainedParentKind, Kind relationParentKind)
        {
            IndexedCollection<TypedKind> constraints = new IndexedCollection<TypedKind>();
            // Recursion stops at a null kind or at the relation's own parent kind, since
            // constraining to that would only restate the relation.
            if (constrainedParentKind == null || constrainedParentKind == relationParentKind)
            {
                //Do not muck with self-recursion.
                return constraints;
            }

            // The kind is kept unless some non-interface core kind of this kind already carries
            // the same constraint.
            if (!isAlreadyImplementedInBase(typedRelation, constrainedParentKind))
            {
                TypedKind typedConstraint = typedNodeSet.GetTypedKind(constrainedParentKind);
                if (typedConstraint != null)
                {
                    constraints.Add(typedConstraint);
                }
            }

            // Then its core kinds are visited. Example: relation parent P, constrained kind A with
            // core B, and B with core P: A and B are added, and the walk stops at P.
            foreach (Kind cstrChild in constrainedParentKind.CoreKinds)
            {
                constraints.AddRange(getConstrainedParentKinds(typedRelation, cstrChild, relationParentKind));
            }

            return constraints;
        }

        /// <summary>
        /// Walks up through non-interface core kinds only, checking each one's constrainedRelations
        /// for the same typed relation and parent, and returns true at the first hit. A parent kind
        /// with no typed counterpart always gives false. Core kinds that have not yet run
        /// InitConstrainedRelations contribute nothing.
        /// </summary>
        private bool isAlreadyImplementedInBase(TypedKindFeature typedRelation, Kind cstrParentKind)
        {
            TypedKind cstrParent = typedNodeSet.GetTypedKind(cstrParentKind);
            if (cstrParent == null)
            {
                return false;
            }

            foreach (TypedKind typedCoreKind in getCoreTypedKinds())
            {
                if (typedCoreKind.IsInterface)
                {
                    continue;
                }

                IndexedCollection<TypedKind> cstrRelations;
                if (typedCoreKind.constrainedRelations.TryGetValue(typedRelation, out cstrRelations))
                {
                    if (cstrRelations.Contains(cstrParent))
                    {
                        return true;
                    }
                }
                if (typedCoreKind.isAlreadyImplementedInBase(typedRelation, cstrParentKind))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gathers the kind's own features, the features of every implemented interface and the
        /// rank comparer, then looks for equal NameInSignature values. When two clash with
        /// different alternative names, both get UseSuffix set and are registered again under
        /// whatever NameInSignature then returns; Dictionary.Add throws if that name is already
        /// taken. When two clash with equal alternative names, both are left untouched and the
        /// later one is not registered.
        /// </summary>
        public void PreventNamingConflicts()
        {
            List<TypedKindFeature> allFeatures = getAllFeatures();

            Dictionary<string, TypedKindFeature> signatures = new Dictionary<string, TypedKindFeature>();
            foreach (TypedKindFeature feature in allFeatures)
            {
                if (signatures.ContainsKey(feature.NameInSignature))
                {
                    TypedKindFeature conflictFeature = signatures[feature.NameInSignature];
                    if (conflictFeature.AlternativeName != feature.AlternativeName)
                    {
                        signatures.Remove(feature.NameInSignature);
                        conflictFeature.UseSuffix = true;
                        feature.UseSuffix = true;
                        signatures.Add(conflictFeature.NameInSignature, conflictFeature);
                        signatures.Add(feature.NameInSignature, feature);
                    }
                }
                else
                {
                    signatures.Add(feature.NameInSignature, feature);
                }
            }
        }

        /// <summary>
        /// For each interfaces that this mode implements, store a bool that determines
        /// whether this mode kind holds all properties defined by the interface.
        /// </summary>
        public void InitInterfacesImplementations()
        {
            //No double computing.
            if (interfacesImplementation != null) { return; }
            // Assigned before any check, so kinds that fail the conditions below end with an empty
            // map rather than null and are never recomputed.
            interfacesImplementation = new Dictionary<TypedKind, List<TypedKindFeature>>();

            //Exclude only items.
            if (IsModeKind && !IsInterface)
            {
                // Only mode kinds with several core kinds, or with a single core kind that is an
                // interface, pull in interface features. This relies on a mode kind having at
                // least one core kind.
                if (CoreKindsNodes.Count > 1 || typedNodeSet.GetTypedKind(CoreKindsNodes[0]).IsInterface)
                {
                    addInterfacesImplementationsAux(this);
                }
            }
        }
        /// <summary>
        /// Walks up through core kinds that are interfaces and records each one once with a copy of
        /// its features. Non-interface core kinds are not walked, and recursion stops at an
        /// interface that is the base kind. The ContainsKey check also stops revisits when
        /// interfaces share ancestors.
        /// </summary>
        private void addInterfacesImplementationsAux(TypedKind currentKind)
        {
            foreach (TypedKind typedCoreKind in currentKind.GetTypedCoreKinds())
            {
                if (typedCoreKind.IsInterface && !interfacesImplementation.ContainsKey(typedCoreKind))
                {
                    // For an interface, getAllFeatures finds an empty implementation map, so this
                    // copies only its own properties plus its rank comparer.
                    interfacesImplementation.Add(typedCoreKind, typedCoreKind.getAllFeatures());

                    if (!typedCoreKind.IsBaseKind)
                    {
                        addInterfacesImplementationsAux(typedCoreKind);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the first mode-to-core link of each node upward until it reaches a base kind;
        /// for a kind with several core kinds, only that first link is used. Example: mode M with
        /// core C, and C with base core B, gives B.
        /// </summary>
        public static TreeNode GetBaseKindNode(TreeNode kindNode, WritableRuleSet ruleSet)
        {
            if (kindNode.Is(ruleSet.BaseKind))
            {
                return kindNode;
            }

            LinkNode linkParentNode = kindNode.Children(ruleSet.LinkBetweenModeAndCore.LinkBetweenModeAndCore_ModeKind)[0];
            TreeNode coreNode = linkParentNode.KeyNode(ruleSet.LinkBetweenModeAndCore.LinkBetweenModeAndCore_CoreKind);
            return GetBaseKindNode(coreNode, ruleSet);
        }

        /// <summary>
        /// Returns a mode kind's core kinds in link order; any other kind gets an empty list.
        /// </summary>
        public static List<TreeNode> GetCoreKinds(TreeNode kindNode, WritableRuleSet ruleSet)
        {
            List<TreeNode> coreKinds = new List<TreeNode>();

            if (kindNode.Is(ruleSet.ModeKind))
            {
                foreach (LinkNode linkParentNode in kindNode.Children(ruleSet.LinkBetweenModeAndCore.LinkBetweenModeAndCore_ModeKind))
                {
                    TreeNode coreNode = linkParentNode.KeyNode(ruleSet.LinkBetweenModeAndCore.LinkBetweenModeAndCore_CoreKind);
                    coreKinds.Add(coreNode);
                }
            }

            return coreKinds;
        }

        /// <summary>
        /// The reverse of GetCoreKinds: it follows links in which this node is the core and keeps
        /// only modes whose Implemented field is set.
        /// </summary>
        public static List<TreeNode> GetImplementedModes(TreeNode kindNode, WritableRuleSet ruleSet)
        {
            List<TreeNode> modeKinds = new List<TreeNode>();

            foreach (LinkNode linkBackChildNode in kindNode.Children(ruleSet.LinkBetweenModeAndCore.LinkBetweenModeAndCore_CoreKind))
            {
                TreeNode modeNode = linkBackChildNode.KeyNode(ruleSet.LinkBetweenModeAndCore.LinkBetweenModeAndCore_ModeKind);
                if (modeNode[ruleSet.ModeKind.Implemented_Field])
                {
                    modeKinds.Add(modeNode);
                }
            }

            return modeKinds;
        }

        /// <summary>
        /// Recursively descends implemented modes and returns the leaves, without duplicates when a
        /// mode is reached by several paths. Example: kind A implemented by B and C, with B
        /// implemented by D, gives D then C. A kind with no implemented modes returns itself.
        /// </summary>
        public static List<TreeNode> GetTerminalModes(TreeNode kind, WritableRuleSet ruleSet)
        {
            List<TreeNode> terminalModeKinds = new List<TreeNode>();
            if (GetImplementedModes(kind, ruleSet).Count == 0)
            {
                terminalModeKinds.Add(kind);
            }
            else
            {
                foreach (TreeNode mode in GetImplementedModes(kind, ruleSet))
                {
                    foreach (TreeNode terminalMode in GetTerminalModes(mode, ruleSet))
                    {
                        if (!terminalModeKinds.Contains(terminalMode))
                        {
                            terminalModeKinds.Add(terminalMode);
                        }
                    }
                }
            }
            return terminalModeKinds;
        }

        /// <summary>
        /// The grouping code is used as the plural unless it equals the key, which would clash, or
        /// is empty. Example: key "Order" with grouping code "Order" gives "Order_List", with no
        /// grouping code gives "Orders", and with "Orders" returns it unchanged.
        /// </summary>
        public static string GetPlural(TreeNode kind, WritableRuleSet ruleSet)
        {
            string plural = kind[ruleSet.Kind.GroupingNodeCode_Field];
            if (plural == kind.StringKey)
            {
                plural += "_List";
            }
            else if (plural == null || plural.Trim() == "")
            {
                plural = kind.StringKey + "s";
            }
            return plural;
        }

        #endregion

        #region Summary util methods
        /// <summary>
        /// Empty string when there is no description; otherwise one labelled line ending in a
        /// newline.
        /// </summary>
        protected string getSummaryDescription()
        {
            if (string.IsNullOrEmpty(description))
            {
                return "";
            }
            else
            {
                return "Description: " + description + Environment.NewLine;
            }
        }

        /// <summary>
        /// Returns text only for abstract kinds: base kinds with implemented modes, interface mode
        /// kinds with several cores, and non-leaf mode kinds with a single core. Mode kinds also
        /// get a Base line taken from baseKindTreeNode, so InitFeatures must have run. The terminal
        /// modes are joined through StringTools.AddComaIfNotEmpty into the final line.
        /// </summary>
        protected string getSummaryImplementation()
        {
            string baseInfo = "";
            if (IsModeKind)
            {
                baseInfo = "Base: " + baseKindTreeNode.StringKey + Environment.NewLine;
                if (CoreKindsNodes.Count == 1)
                {
                    if (IsLeafKind)
                    {
                        return "";
                    }
                }
                else if (!IsInterface)
                {
                    return "";
                }
            }
            else if (IsBaseKind)
            {
                if (IsLeafKind)
                {
                    return "";
                }
            }
            else
            {
                return "";
            }

            string terminalModesInfo = "";
            foreach (TreeNode terminalMode in GetTerminalModes(treeNode, RuleSet))
            {
                terminalModesInfo = StringTools.AddComaIfNotEmpty(terminalModesInfo);
                terminalModesInfo += terminalMode.StringKey;
            }

            return baseInfo + "Abstract, implemented in: " + terminalModesInfo + Environment.NewLine;
        }

        #endregion

        #region Class writing actions

        /// <summary>
        /// The order of checks matters: root and leaf kinds are always partial classes, even when
        /// IsInterface is set, because those tests come first. Remaining interfaces become C#
        /// interfaces, multi-core mode kinds and link kinds become concrete partial classes, and
        /// everything else is abstract.
        /// </summary>
        public string GetTypeOfClass()
        {
            if (IsRootKind)
            {
                return "partial class";
            }
            else if (IsLeafKind)
            {
                //Because there might be an interface in the hierarchy.
                return "partial class";
            }
            else if (IsInterface)
            {
                return "interface";
            }
            else if (IsModeKind && CoreKindsNodes.Count != 1)
            {
                return "partial class";
            }
            else if (treeNode.Is(RuleSet.LinkKind))
            {
                return "partial class";
            }
            else
            {
                return "abstract partial class";
            }
        }

        /// <summary>
        /// Builds the base list for the generated type: the base object when needed, then, for mode
        /// kinds, the keys of all core kinds, then IComparable if a rank field exists. Example: a
        /// non-interface mode kind with cores X and Y gives baseObjectName, X, Y. An interface mode
        /// kind whose single core is not an interface returns an empty array before anything else
        /// is added, IComparable included. A kind that is neither root, base nor mode throws
        /// ArgumentException.
        /// </summary>
        public string[] GetSuperClasses(string baseObjectName)
        {
            List<string> superTypes = new List<string>();

            if (IsRootKind)
            {
                //Root does not inherit from the base object.
                superTypes.Add(baseObjectName);
            }
            else if (IsBaseKind)
            {
                if (!IsInterface)
                {
                    superTypes.Add(baseObjectName);
                }
            }
            else if (IsModeKind)
            {
                if (CoreKindsNodes.Count == 1)
                {
                    // A leaf whose single core is an interface gets the base object added, because
                    // no class in its core chain provides it; a leaf with a class core gets only
                    // that core.
                    if (IsLeafKind)
                    {
                        if (typedNodeSet.GetTypedKind(CoreKindsNodes[0]).IsInterface)
                        {
                            superTypes.Add(baseObjectName);
                        }
                    }
                    else if (IsInterface)
                    {
                        if (!typedNodeSet.GetTypedKind(CoreKindsNodes[0]).IsInterface)
                        {
                            //Not really something to generate.
                            return new String[0];
                        }
                    }
                }
                else if (!IsInterface)
                {
                    superTypes.Add(baseObjectName);
                }

                foreach (TreeNode coreKindNode in CoreKindsNodes)
                {
                    superTypes.Add(coreKindNode.StringKey);
                }
            }
            else
            {
                throw new ArgumentException("Not a kind");
            }

            if (rankBasedComparer != null)
            {
                superTypes.Add("IComparable");
            }

            return superTypes.ToArray();
        }

        /// <summary>
        /// Code followed by the unqualified writable node class name, passed through
        /// ToLowerCaseCSharpCompliant.
        /// </summary>
        public string GetWritableNodeVariable() { return (Code + GetWritableNodeClass(false)).ToLowerCaseCSharpCompliant(); }
        public string GetWritableNodeClassAndVariable() { return GetWritableNodeClass(true) + " " + GetWritableNodeVariable(); }
        /// <summary>
        /// Gives either the typed parameter list or the matching argument list built from the same
        /// variable names, so declarations and calls stay in step.
        /// </summary>
        public string GetConstructorArguments(string serviceName, bool includeTypes)
        {
            string serviceNameVariable = serviceName.ToLowerCaseCSharpCompliant();
            if (includeTypes)
            {
                return serviceName + " " + serviceNameVariable + ", " + GetWritableNodeClass(true) + " " + GetWritableNodeVariable();
            }
            else
            {
                return serviceNameVariable + ", " + GetWritableNodeVariable();
            }
        }

        /// <summary>
        /// Keeps implemented modes whose typed kind is not an interface; every implemented mode
        /// must have a typed kind in the node set.
        /// </summary>
        public List<TreeNode> GetInstanciableImplementedModes()
        {
            List<TreeNode> implementedModes = new List<TreeNode>();
            foreach (TreeNode node in ImplementedModeNodes)
            {
                if (!typedNodeSet.GetTypedKind(node).IsInterface)
                {
                    implementedModes.Add(node);
                }
            }
            return implementedModes;
        }

        /// <summary>
        /// Built from the base kind's key, so base kind "Item" gives "_InterfaceManager.ItemNew";
        /// it needs InitFeatures to have run.
        /// </summary>
        public string GetInterfaceManagerNewMethod()
        {
            return "_InterfaceManager." + baseKindTreeNode.StringKey + "New";
        }

        /// <summary>
        /// Emits, in a "TypedConstants Tools" region, one bool property named "Is" plus the key
        /// string for each node of this kind in the data node set. Each generated getter opens a
        /// readable transaction on the service's node set and compares the wrapped node's key
        /// string with the constant, so a node keyed "Red" yields IsRed, which is true only for
        /// that node.
        /// </summary>
        public void WriteConstantsGeneratedRegion(FileWriter writer, BaseTransaction transaction)
        {
            if (!(IsConstantsGenerated && !IsInterface))
            {
                return;
            }

            Norrizo.Ralvivia.Data.Kind kindData;
            string constantName;
            using (RegionBlock regionTools = new RegionBlock(writer, "TypedConstants Tools"))
            {
                kindData = typedNodeSet.WritableNodeSet.NodeSet.FindKind(Code, transaction);
                foreach (Norrizo.Ralvivia.Data.Node nodeData in kindData.GetAllNodes(transaction))
                {
                    constantName = nodeData.GetStringFromKeys(transaction);
                    using (PropertyBlock nodeProperty = new PropertyBlock(writer, "public", "bool", "Is" + constantName))
                    {
                        using (new GetterBlock(writer))
                        {
                            writer.WriteLine("using (global::Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new global::Norrizo.Ralvivia.Data.ReadableUsableTransaction(this." + ServiceVariable + ".WritableNodeSet.NodeSet))");
                            using (new CodeBlock(writer))
                            {
                                writer.WriteLine("return this.Node.GetStringFromKeys(transaction) == \"" + constantName + "\";");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Own properties come first, then each implemented interface's features, then the rank
        /// comparer. Reading InterfacesImplementation here builds that map on first use, and
        /// subclasses can override this to add more features.
        /// </summary>
        protected virtual List<TypedKindFeature> getAllFeatures()
        {
            List<TypedKindFeature> allFeatures = new List<TypedKindFeature>();

            allFeatures.AddRange(properties);
            foreach (List<TypedKindFeature> interfacePropertys in InterfacesImplementation.Values)
            {
                allFeatures.AddRange(interfacePropertys);
            }
            if (rankBasedComparer != null)
            {
                allFeatures.Add(rankBasedComparer);
            }

            return allFeatures;
        }

        public string GetVariable() { return Code.ToLowerCaseCSharpCompliant(); }
        /// <summary>
        /// Needs baseKindTreeNode from InitFeatures and a typed kind for the base kind.
        /// </summary>
        public bool GetBaseKindIsInterface()
        {
            return typedNodeSet.GetTypedKind(baseKindTreeNode).IsInterface;
        }
        public string GetBaseKindCode() { return baseKindTreeNode.StringKey; }
        public string GetBaseKindVariable() { return GetBaseKindCode().ToLowerCaseCSharpCompliant(); }

        /// <summary>
        /// Unlike getCoreTypedKinds, this keeps order and puts a null entry for any core node that
        /// has no typed kind.
        /// </summary>
        public List<TypedKind> GetTypedCoreKinds()
        {
            List<TypedKind> typedCoreKindNodes = new List<TypedKind>();
            foreach (TreeNode nodeCoreKind in CoreKindsNodes)
            {
                typedCoreKindNodes.Add(typedNodeSet.GetTypedKind(nodeCoreKind));
            }
            return typedCoreKindNodes;
        }

        /// <summary>
        /// The interface check comes first, so an interface goes to Object/Interfaces even if it is
        /// the root. The root kind goes straight into outFolder and any other kind into Object; for
        /// example, kind "Order" goes to outFolder/Object/Order.cs.
        /// </summary>
        public string GetFilePath(string outFolder)
        {
            string fileName = Code + ".cs";
            if (IsInterface)
            {
                return Path.Combine(outFolder, "Object", "Interfaces", fileName);
            }
            else if (IsRootKind)
            {
                return Path.Combine(outFolder, fileName);
            }
            else
            {
                return Path.Combine(outFolder, "Object", fileName);
            }
        }

        #endregion

        #region Auxilliary Methods
        /// <summary>
        /// Non-recursively returns all the core kinds corresponding to the core kind nodes
        /// of the encapsulated kind node;
        /// </summary>
        /// <returns></returns>
        private UniqueList<TypedKind> getCoreTypedKinds()
        {
            UniqueList<TypedKind> coreTypedKinds = new UniqueList<TypedKind>();
            TypedKind coreTypedKind;
            foreach (TreeNode node in CoreKindsNodes)
            {
                coreTypedKind = typedNodeSet.GetTypedKind(node);
                // Core nodes with no typed kind are dropped here, unlike in GetTypedCoreKinds.
                if (coreTypedKind != null)
                {
                    coreTypedKinds.Add(coreTypedKind);
                }
            }
            return coreTypedKinds;
        }

        private static IndexedCollection<TypedKind> getModesBetween(TypedKind modeKind, TypedKind coreKind)
        {
            IndexedCollection<TypedKind> modes = new IndexedCollection<TypedKind>();
            modes.Add(modeKind);

            if (modeKind != coreKind)
            {
                foreach (TypedKind coreKindOfModeKind in modeKind.getCoreTypedKinds())
                {
                    if (coreKindOfModeKind.toWritableKind().Is(coreKind.toWritableKind()))
                    {
                        modes.AddRange(getModesBetween(coreKindOfModeKind, coreKind));
                    }
                }
            }

            return modes;
        }

        private Norrizo.Ralvivia.WritableNodeSet.Kind toWritableKind()
        {
            // Looks the kind up in the writable node set by Code; getModesBetween uses it for the
            // Is test.
            return typedNodeSet.WritableNodeSet.FindKind(Code);
        }
        private Kind toConstrainedKind()
        {
            // Looks the kind up in the constraints graph by Code; InitConstrainedRelations starts
            // from it.
            return typedNodeSet.ConstraintsGraph.FindKind(Code);
        }
        #endregion

        #region IDisposable Member
        /// <summary>
        /// Passes false, so it clears nothing; only an explicit Dispose call empties the
        /// collections.
        /// </summary>
        ~TypedKind()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool isDisposed = false;

        /// <summary>
        /// Clears the owned collections in place, so callers holding lists returned by the
        /// properties see them emptied. isDisposed is set only on this path, so a second Dispose
        /// does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (isDisposed == false)
            {
                if (disposing == true)
                {
                    properties.Clear();
                    constrainedRelations.Clear();
                    constrainedKeyKinds.Clear();
                    if (interfacesImplementation != null)
                    {
                        interfacesImplementation.Clear();
                    }
                    if (coreKindsNodes != null)
                    {
                        coreKindsNodes.Clear();
                    }
                    if (implementedModesNodes != null)
                    {
                        implementedModesNodes.Clear();
                    }
                    isDisposed = true;
                }
            }
        }

        public override string ToString()
        {
            // Example: a link kind coded "Order" prints TypedLinkKind "Order".
            return GetType().Name + " \"" + Code + "\"";
        }
        #endregion
    }
}
