/*
 * Wraps an IWriter and its NodeSet so that Data-layer nodes, kinds, key kinds and properties can
 * be handed out as wrapper objects bound to this instance. Most single lookups open their own
 * short ReadableUsableTransaction; the list-based and naming methods use the caller's transaction
 * instead. The default-name, code, label and header methods test a tree node against RuleSet kinds
 * that they look up by code through TryFindKind. The first branch that matches picks a StringTools
 * formatter, and when no branch applies they throw ArgumentException. SendWarning and SendInfo log
 * a message, wrap it in a ServerMessageAction and run it through Execute on the writer. Dispose
 * releases NodeChangeEvents and the expression parser.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Tools.Common;
using LogTools = Norrizo.Tools.Common.LogTools;
using System.ComponentModel;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    /// <summary>
    /// Follows the Dispose(bool) pattern: the finalizer passes false, which releases nothing here,
    /// so NodeChangeEvents and the parser are released only through an explicit Dispose call.
    /// </summary>
    public class WritableNodeSet : System.IDisposable
    {
        /// <summary>
        /// Assigned once in the constructor after a null check and never replaced, so NodeSet,
        /// Execute and every lookup below can read through it without testing for null.
        /// </summary>
        private readonly IWriter writer;


        #region Fields
        /// <summary>
        /// Built in the constructor from NodeSet and this instance; it must come after the writer
        /// is stored, because NodeSet reads through the writer.
        /// </summary>
        public readonly NodeSetStructure Structure;
        /// <summary>
        /// Wrapper around the NodeSet's root node, created with no input buffer;
        /// GetRoot1to1UniqueInstance buffers it on demand, and the mode-naming branches read
        /// ReverseModeKindNaming from it.
        /// </summary>
        public readonly Node Root;
        /// <summary>
        /// Created last in the constructor, once Root exists, and disposed by Dispose(true).
        /// </summary>
        public readonly NodeChangeEvents NodeChangeEvents;

        /// <summary>
        /// Typed as object; it is written through the ExpressionParser setter, cast to IDisposable
        /// and disposed in Dispose(true), then set back to null.
        /// </summary>
        private object expressionParser;
        #endregion


        #region Propriétés

        /// <summary>
        /// Browsable(false) keeps this property out of designer property grids; the value is not
        /// cached and is read from the writer on each access.
        /// </summary>
        [Browsable(false)]
        public NodeSet NodeSet
        {
            get
            {
                return this.Writer.NodeSet;
            }
        }

        public IWriter Writer
        {
            get
            {
                return this.writer;
            }
        }

        public object ExpressionParser
        {
            get
            {
                return this.expressionParser;
            }
            // Write-once: assigning while a parser is already held throws ArgumentException.
            // Assigning null while none is held leaves the field null, so a later assignment still
            // succeeds. Because Dispose clears the field, a new parser can be assigned after
            // disposal.
            set
            {
                if (this.expressionParser != null)
                    throw new ArgumentException();
                this.expressionParser = value;
            }
        }
        #endregion


        #region Méthodes publiques
        /// <summary>
        /// Passes the actions straight to the writer and returns the Data nodes it yields;
        /// SendWarning and SendInfo send their server messages through here.
        /// </summary>
        public List<Data.Node> Execute(ActionsList actionsList)
        {
            return this.writer.Execute(actionsList);
        }
        #endregion


        #region Constructeurs
        /// <summary>
        /// Order matters: the writer comes first because NodeSet reads through it, then Structure,
        /// then Root, and NodeChangeEvents last. A null writer throws ArgumentNullException before
        /// any member is set.
        /// </summary>
        public WritableNodeSet(IWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException("Null writer.");
            this.writer = writer;
            this.Structure = new NodeSetStructure(this.NodeSet, this);
            // The read transaction is needed only while the root node is wrapped, and it is closed
            // at the end of the using block, before NodeChangeEvents is created.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
            {
                this.Root = Node.NewNode(this.NodeSet.Root, this, null, transaction);
            }
            this.NodeChangeEvents = new NodeChangeEvents(this);

        }
        #endregion


        #region Méthodes retournant un Node à partir d'un node du NodeSet
        /// <summary>
        /// Opens its own read transaction for the wrap and passes the input buffer through to
        /// Node.NewNode; the overload below does the same with no buffer.
        /// </summary>
        public Node Convert(Data.Node node_, InputBuffer inputBuffer)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
            {
                return Node.NewNode(node_, this, inputBuffer, transaction);
            }
        }

        public Node Convert(Data.Node node_)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
            {
                return Node.NewNode(node_, this, null, transaction);
            }
        }

        /// <summary>
        /// Uses the caller's transaction instead of opening one, so it can run inside a larger
        /// operation. The output keeps the input order, and an empty list gives an empty list.
        /// Entries are handed to NewNode as they are, with no null filtering here, unlike
        /// FindNodes.
        /// </summary>
        public List<Node> Convert(List<Data.Node> dNodeList, BaseTransaction transaction)
        {
            List<Node> result = new List<Node>();
            foreach (Data.Node dNode in dNodeList)
                result.Add(Node.NewNode(dNode, this, null, transaction));
            return result;
        }

        /// <summary>
        /// Kind wrapping needs no transaction here, while node, key-kind and property wrapping each
        /// open one.
        /// </summary>
        public Kind Convert(Data.Kind kind_)
        {
            return Kind.NewKind(kind_, this);
        }

        /// <summary>
        /// Opens a read transaction held only while the Data key kind is wrapped.
        /// </summary>
        public KeyKind Convert(Data.KeyKind dKeyKind)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
            { return KeyKind.NewKeyKind(dKeyKind, this, transaction); }
        }

        /// <summary>
        /// Opens a read transaction held only while the Data property is wrapped.
        /// </summary>
        public Property Convert(Data.Property dProperty)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
            { return Property.NewProperty(dProperty, this, transaction); }
        }
        #endregion
        #region Méthodes retournant un Writable à partir d'un autre élément du kernel
        /// <summary>
        /// Looks the node up by its primary-key string, then wraps it through Convert(Data.Node),
        /// which opens a second read transaction while the first is still open.
        /// </summary>
        public Node ConvertToNode(string pkString)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
            {
                return Convert(this.NodeSet.FindNodeByPKString(pkString, transaction));
            }
        }
        #endregion


        #region Méthodes renvoyant des données du NodeSet
        /// <summary>
        /// Returns true if a Kind having the code passed as a parameter exists in the NodeSet.
        /// </summary>
        /// <param name="kindCode">Kind code.</param>
        public bool ContainsKind(string kindCode)
        {
            // The transaction is held only for the lookup and is closed before the result is
            // returned.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
            {
                return this.NodeSet.ContainsKind(kindCode, transaction);
            }
        }

        /// <summary>
        /// Shorthand for the buffered overload with a null input buffer.
        /// </summary>
        public Node FindNodeByPKString(string pKString)
        {
            return FindNodeByPKString(pKString, null);
        }

        /// <summary>
        /// Returns the Node corresponding to primary key passed as a parameter.
        /// </summary>
        /// <param name="pKString">Primary key of the Node searched.</param>
        public Node FindNodeByPKString(string pKString, InputBuffer inputBuffer)
        {
            // The lookup and the wrap share one transaction, whereas ConvertToNode spreads them
            // over two.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
            {
                Data.Node dNode = this.NodeSet.FindNodeByPKString(pKString, transaction);
                return Node.NewNode(dNode, this, inputBuffer, transaction);
            }
        }

        /// <summary>
        /// Renvoi la liste des noeuds du Kind dont le code est passé en paramètre
        /// correspondant aux guids passés en paramètre.
        /// </summary>
        /// <param name="kindCode">Kind code.</param>
        public List<Node> FindNodes(string kindCode, List<Guid> guids)
        {
            // The result has one entry for each Data node the NodeSet returns, in the same order.
            // A null from the lookup stays null instead of being wrapped, so positions still line
            // up with the NodeSet's list.
            List<Node> result = new List<Node>();
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
            {
                List<Data.Node> dNodeList = this.NodeSet.FindNodes(kindCode, guids, transaction);
                // Each non-null node is wrapped through Convert, which opens its own transaction
                // while the outer one is still open.
                foreach (Data.Node dNode in dNodeList)
                    if (dNode == null)
                        result.Add(null);
                    else
                        result.Add(this.Convert(dNode));
            }
            return result;
        }

        /// <summary>
        /// Opens its own transaction and uses the NodeSet's FindKind; TryFindKind is the variant
        /// that returns null for an unknown code.
        /// </summary>
        public Kind FindKind(string kindCode)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
            {
                Data.Kind dKind = this.NodeSet.FindKind(kindCode, transaction);
                return Kind.NewKind(dKind, this);
            }
        }

        /// <summary>
        /// Runs on the caller's transaction and returns null for an unknown code instead of
        /// wrapping. Every Default… method depends on that null to skip branches whose RuleSet
        /// kinds are absent from the NodeSet.
        /// </summary>
        public Kind TryFindKind(string kindCode, BaseTransaction transaction)
        {
            Data.Kind dKind = this.NodeSet.TryFindKind(kindCode, transaction);
            if (dKind != null)
                return Kind.NewKind(dKind, this);
            else return null;
        }

        /// <summary>
        /// Wraps every kind the NodeSet lists, in the order it lists them, using the caller's
        /// transaction.
        /// </summary>
        public KindList Kinds(Multithreading.BaseTransaction transaction)
        {
            KindList result = new KindList();
            foreach (Data.Kind dKind in this.NodeSet.GetKinds(transaction))
                result.Add(Kind.NewKind(dKind, this));
            return result;
        }

        /// <summary>
        /// Retourne la root des TreeKind.
        /// </summary>
        public TreeKind RootKind
        {
            get
            {
                // A new TreeKind wrapper is built on each read, so two reads give two separate
                // objects over the same Data root kind.
                return new TreeKind(this.NodeSet.RootKind, this);
            }
        }
        #endregion


        #region Méthodes renvoyant des données du RuleSet

        /// <summary>
        /// Default name of an HeapNode : the Name field if it exists, the name of the contributor if it exists,
        /// the string key of the contributor if it has one, the string Identifier in the other cases.
        /// </summary>
        /// <param name="heapNode">HeapNode concerned.</param>
        public static string GetHeapNodeDefaultName(HeapNode heapNode, Multithreading.BaseTransaction transaction)
        {
            // Static, and works on the Data layer under the wrapper with the caller's transaction.
            // Example: a heap node whose kind has a string Name field holding empty text falls
            // through to its contributor; if it has no contributor, its own string identifier is
            // returned.
            Data.HeapNode dHeapNode = (Data.HeapNode)heapNode.Node_;
            Data.Kind dKind = dHeapNode.GetKind(transaction);
            // A Name field of any type other than StringField is ignored, as is a null or empty
            // value, and the search moves on.
            if (dKind.Fields.Contains("Name", transaction))
            {
                Data.Field field = dKind.Fields["Name", transaction];
                if (field is Data.StringField)
                {
                    string name = (string)dHeapNode.GetValue(field, transaction);
                    if (!string.IsNullOrEmpty(name))
                        return name;
                }
            }
            // A heap node that has no contributor falls back to its own string Identifier.
            Data.Node contributor = dHeapNode.GetContributor(transaction);
            if (contributor == null)
                return dHeapNode.GetStringIdentifier(null, transaction);
            // The same Name test is repeated on the contributor's own kind and value.
            Data.Kind contributorKind = contributor.GetKind(transaction);
            if (contributorKind.Fields.Contains("Name", transaction))
            {
                Data.Field field = contributorKind.Fields["Name", transaction];
                if (field is Data.StringField)
                {
                    string name = (string)contributor.GetValue(field, transaction);
                    if (!string.IsNullOrEmpty(name))
                        return name;
                }
            }
            // When the contributor's kind is a TreeKind whose key is a StringKey, the contributor
            // is read as a TreeNode and its key is returned as the name.
            if (contributorKind is Data.TreeKind && ((Data.TreeKind)contributorKind).GetKey(transaction) is Data.StringKey)
                return (string)((Data.TreeNode)contributor).GetKey(transaction);
            // Any other contributor, with no usable Name and no string key, falls back to its own
            // string identifier.
            return contributor.GetStringIdentifier(null, transaction);
        }
        #endregion


        #region Méthodes renvoyant des noeuds à partir d'attributRoleName
        /// <summary>
        /// Shorthand for the buffered overload with a null input buffer.
        /// </summary>
        public Node FindNodeByUniqueInKindAttribute(Attribute uniqueInKindAttribute, object attributeValue)
        {
            return this.FindNodeByUniqueInKindAttribute(uniqueInKindAttribute, attributeValue, null);
        }

        public Node FindNodeByUniqueInKindAttribute(Attribute uniqueInKindAttribute, object attributeValue, InputBuffer inputBuffer)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
            {
                // The wrapper attribute is cast down to its Data form for the lookup, and the
                // result is wrapped inside the same transaction.
                return Node.NewNode(this.NodeSet.FindNodeByUniqueInKindAttribute((Data.Attribute)uniqueInKindAttribute, attributeValue, transaction), this, inputBuffer, transaction);
            }
        }
        #endregion


        #region Renvoyer des xml à partir du noeud server
        /// <summary>
        /// Reads the key XML through the caller's transaction and keeps no copy of it here.
        /// </summary>
        public string GetRsaPrivateXml(BaseTransaction transaction)
        {
            return this.NodeSet.GetRsaPrivateXml(transaction);
        }
        #endregion


        #region Divers
        /// <summary>
        /// Returns the unique instance of the specified root or Only kind.
        /// </summary>
        /// <param name="root1to1Kind">The root or Only kind whose unique instance is searched.</param>
        /// <param name="transaction">The current transaction.</param>
        /// <returns>The unique instance of the specified kind. Null if not found or the kind is neither a root nor an Only kind.</returns>
        public Node GetRoot1to1UniqueInstance(Data.Kind root1to1Kind, InputBuffer inputBuffer, Multithreading.BaseTransaction transaction)
        {
            // Resolved recursively. A root kind maps to Root, buffered through inputBuffer. An
            // Only kind first resolves its parent kind in the same way and then takes that
            // instance's child. Example: Only kind A under Only kind B under the root gives Root,
            // then Root.Child(B), then that node's Child(A).
            if (root1to1Kind.IsRoot)
                return this.Root.GetBufferedNode(inputBuffer);
            if (root1to1Kind is Data.OnlyKind)
            {
                // A kind that is neither root nor Only, at any step of the chain, yields null, and
                // that null passes back up through every caller in the recursion.
                Node parent = GetRoot1to1UniqueInstance(((Data.OnlyKind)root1to1Kind).GetParentKind(transaction), inputBuffer, transaction);
                if (parent != null)
                    return parent.Child((OnlyKind)Convert(root1to1Kind));
            }
            return null;
        }

        public string DefaultName(TreeNode treeNode, Multithreading.BaseTransaction transaction)
        {
            // Tests run in a fixed order and the first match returns: BaseTreeKind, BaseOnlyKind,
            // ModeMonoParentKind, LinkKind, HeapKind, KeyKind, State, Property. When a node passes
            // more than one Is test, the earlier branch wins. A kind missing from the NodeSet only
            // skips its own branch.
            Kind baseTreeKind = TryFindKind("BaseTreeKind", transaction);
            if (baseTreeKind != null && treeNode.Kind.Is(baseTreeKind))
            {
                string key = (string)treeNode.Key;
                return StringTools.DefaultBaseTreeKindName(key);
            }
            // kind and monoParentKind are also used by the mode, KeyKind and State branches
            // further down, so they are looked up once here.
            Kind baseOnlyKind = TryFindKind("BaseOnlyKind", transaction);
            Kind kind = TryFindKind("Kind", transaction);
            Kind monoParentKind = TryFindKind("MonoParentKind", transaction);
            if (baseOnlyKind != null && kind != null && monoParentKind != null && treeNode.Kind.Is(baseOnlyKind))
            {
                // The Parent state leads from MonoParentKind to Kind. The parent reached through
                // it gives its key and Name to the formatter, and a node without a parent passes
                // nulls for both.
                State toParent = monoParentKind.State(kind, "Parent");
                Field name = kind.Field("Name");
                if (toParent != null && name != null)
                {
                    string key = (string)treeNode.Key;
                    TreeNode parent = (TreeNode)(Node)treeNode[toParent];
                    string parentKey = parent != null ? (string)parent.Key : null;
                    string parentName = parent != null ? (string)parent[name] : null;
                    return StringTools.DefaultBaseOnlyKindName(key, parentKey, parentName);
                }
            }
            // Mode nodes need five RuleSet items plus the Name, Value and ReverseModeKindNaming
            // fields. If any state or field is missing, the branch is skipped and control
            // continues to the LinkKind test.
            Kind modeMonoParentKind = TryFindKind("ModeMonoParentKind", transaction);
            if (modeMonoParentKind != null && kind != null && treeNode.Kind.Is(modeMonoParentKind))
            {
                Field name = kind.Field("Name");
                Kind baseMonoParentKind = TryFindKind("BaseMonoParentKind", transaction);
                LinkKind modeGenesis = (LinkKind)TryFindKind("ModeGenesis", transaction);
                Kind modePrefix = TryFindKind("ModePrefix", transaction);
                if (name != null && baseMonoParentKind != null && modeGenesis != null && modePrefix != null)
                {
                    State toAncestor = modeMonoParentKind.State(baseMonoParentKind, "");
                    State toModePrefix = modeGenesis.State(modePrefix, "");
                    Field valueField = modePrefix.Field("Value");
                    if (toAncestor != null && toModePrefix != null && valueField != null)
                    {
                        List<string> prefixValues = new List<string>();
                        // Prefix values are collected from each child under the ModeGenesis key
                        // kind that reaches a ModePrefix node, in child order; children that reach
                        // no prefix are skipped.
                        foreach (Node child in treeNode.Children(modeGenesis.KeyKind(modeMonoParentKind, "")))
                        {
                            Node prefix = child[toModePrefix];
                            if (prefix != null)
                                prefixValues.Add((string)prefix[valueField]);
                        }
                        // ReverseModeKindNaming stays false when the root kind lacks that field;
                        // otherwise the flag is read from the root node and passed into the
                        // default code computation.
                        bool reverseModeKindNaming = false;
                        Field field = this.RootKind.Field("ReverseModeKindNaming");
                        if (field != null)
                            reverseModeKindNaming = (bool)Root[field];
                        TreeNode ancestor = (TreeNode)(Node)treeNode[toAncestor];
                        // A mode node with no ancestor gets a null ancestor key and a null
                        // ancestor name.
                        string ancestorKey = ancestor != null ? (string)ancestor.Key : null;
                        // The node's own key is compared below against the code that StringTools
                        // would generate from the ancestor key and the prefixes.
                        string key = (string)treeNode.Key;
                        string defaultCode = StringTools.DefaultModeMonoParentKindCode(ancestorKey, prefixValues, reverseModeKindNaming);
                        // The mode-specific name is produced only when the key still equals that
                        // generated code. If the key differs, the node is tested as a ModeTreeKind
                        // and then as a ModeOnlyKind, and if neither applies it drops through to
                        // the LinkKind test below.
                        if (key == defaultCode)
                        {
                            string ancestorName = ancestor != null ? (string)ancestor[name] : null;
                            return StringTools.DefaultModeMonoParentKindName(ancestorName, prefixValues);
                        }
                        Kind modeTreeKind = TryFindKind("ModeTreeKind", transaction);
                        if (modeTreeKind != null && treeNode.Kind.Is(modeTreeKind))
                            return StringTools.DefaultBaseTreeKindName(key);
                        Kind modeOnlyKind = TryFindKind("ModeOnlyKind", transaction);
                        // Same parent-based naming as the BaseOnlyKind branch, applied to a
                        // ModeOnlyKind whose key differs from the generated code.
                        if (modeOnlyKind != null && kind != null && monoParentKind != null && treeNode.Kind.Is(modeOnlyKind))
                        {
                            State toParent = monoParentKind.State(kind, "Parent");
                            if (toParent != null && name != null)
                            {
                                TreeNode parent = (TreeNode)(Node)treeNode[toParent];
                                string parentKey = parent != null ? (string)parent.Key : null;
                                string parentName = parent != null ? (string)parent[name] : null;
                                return StringTools.DefaultBaseOnlyKindName(key, parentKey, parentName);
                            }
                        }
                    }
                }
            }
            // Link and heap kinds are named from their key alone.
            Kind linkKind = TryFindKind("LinkKind", transaction);
            if (linkKind != null && treeNode.Kind.Is(linkKind))
            {
                string key = (string)treeNode.Key;
                return StringTools.DefaultBaseLinkKindName(key);
            }
            Kind heapKind = TryFindKind("HeapKind", transaction);
            if (heapKind != null && treeNode.Kind.Is(heapKind))
            {
                string key = (string)treeNode.Key;
                return StringTools.DefaultBaseHeapKindName(key);
            }
            // A KeyKind node is named from its Version value and the Name of the Kind node reached
            // through its KeyParent state; a missing key parent passes null.
            Kind keyKind = TryFindKind("KeyKind", transaction);
            if (keyKind != null && kind != null && treeNode.Kind.Is(keyKind))
            {
                State toKeyParent = keyKind.State(kind, "KeyParent");
                Field version = keyKind.Field("Version");
                Field name = kind.Field("Name");
                if (toKeyParent != null && version != null && name != null && treeNode.Kind.Is(keyKind))
                {
                    string versionString = (string)treeNode[version];
                    TreeNode keyParent = (TreeNode)(Node)treeNode[toKeyParent];
                    string keyParentName = keyParent != null ? (string)keyParent[name] : null;
                    return StringTools.DefaultKeyKindName(versionString, keyParentName);
                }
            }
            // Same scheme as the KeyKind branch, using the StateParent state and the State kind's
            // Version field.
            Kind stateKind = TryFindKind("State", transaction);
            if (stateKind != null && kind != null && treeNode.Kind.Is(stateKind))
            {
                State toStateParent = stateKind.State(kind, "StateParent");
                Field version = stateKind.Field("Version");
                Field name = kind.Field("Name");
                if (toStateParent != null && version != null && name != null && treeNode.Kind.Is(stateKind))
                {
                    string versionString = (string)treeNode[version];
                    TreeNode stateParent = (TreeNode)(Node)treeNode[toStateParent];
                    string stateParentName = stateParent != null ? (string)stateParent[name] : null;
                    return StringTools.DefaultStateKindName(versionString, stateParentName);
                }
            }
            // Property nodes are named from their key alone.
            Kind propertyKind = TryFindKind("Property", transaction);
            if (propertyKind != null && treeNode.Kind.Is(propertyKind))
            {
                string key = (string)treeNode.Key;
                return StringTools.DefaultPropertyName(key);
            }
            // Reached when the node matches none of the tested kinds, or when a matched branch
            // lacked one of its RuleSet states or fields; the message carries the node's LogLink.
            throw new ArgumentException("The method 'WritableNodeSet.DefaultName' is not defined for " + treeNode.Node_.LogLink + " or a RuleSet Kind/Property is missing in the NodeSet.");
        }

        /// <summary>
        /// Same dispatch order as DefaultName up to HeapKind, reading the GroupingNodeCode field
        /// wherever DefaultName reads Name. There are no KeyKind, State or Property branches here,
        /// so such nodes reach the exception unless an earlier test matches.
        /// </summary>
        public string DefaultGroupingNodeCode(TreeNode treeNode, Multithreading.BaseTransaction transaction)
        {
            Kind baseTreeKind = TryFindKind("BaseTreeKind", transaction);
            if (baseTreeKind != null && treeNode.Kind.Is(baseTreeKind))
            {
                string key = (string)treeNode.Key;
                return StringTools.DefaultBaseTreeKindGroupingNodeCode(key);
            }
            Kind baseOnlyKind = TryFindKind("BaseOnlyKind", transaction);
            Kind kind = TryFindKind("Kind", transaction);
            Kind monoParentKind = TryFindKind("MonoParentKind", transaction);
            if (baseOnlyKind != null && kind != null && monoParentKind != null && treeNode.Kind.Is(baseOnlyKind))
            {
                State toParent = monoParentKind.State(kind, "Parent");
                // The parent's GroupingNodeCode value, with its key, is passed to the formatter; a
                // node without a parent passes nulls.
                Field groupingNodeCodeField = kind.Field("GroupingNodeCode");
                if (toParent != null && groupingNodeCodeField != null)
                {
                    string key = (string)treeNode.Key;
                    TreeNode parent = (TreeNode)(Node)treeNode[toParent];
                    string parentKey = parent != null ? (string)parent.Key : null;
                    string groupingNodeCodeValue = parent != null ? (string)parent[groupingNodeCodeField] : null;
                    return StringTools.DefaultBaseOnlyKindGroupingNodeCode(key, parentKey, groupingNodeCodeValue);
                }
            }
            Kind modeMonoParentKind = TryFindKind("ModeMonoParentKind", transaction);
            if (modeMonoParentKind != null && kind != null && treeNode.Kind.Is(modeMonoParentKind))
            {
                Field groupingNodeCodeField = kind.Field("GroupingNodeCode");
                Kind baseMonoParentKind = TryFindKind("BaseMonoParentKind", transaction);
                LinkKind modeGenesis = (LinkKind)TryFindKind("ModeGenesis", transaction);
                Kind modePrefix = TryFindKind("ModePrefix", transaction);
                if (groupingNodeCodeField != null && baseMonoParentKind != null && modeGenesis != null && modePrefix != null)
                {
                    State toAncestor = modeMonoParentKind.State(baseMonoParentKind, "");
                    State toModePrefix = modeGenesis.State(modePrefix, "");
                    Field valueField = modePrefix.Field("Value");
                    if (toAncestor != null && toModePrefix != null && valueField != null)
                    {
                        List<string> prefixValues = new List<string>();
                        foreach (Node child in treeNode.Children(modeGenesis.KeyKind(modeMonoParentKind, "")))
                        {
                            Node prefix = child[toModePrefix];
                            if (prefix != null)
                                prefixValues.Add((string)prefix[valueField]);
                        }
                        // Unlike in DefaultName, the reverse flag is passed both to the code
                        // computation and to the grouping-code formatter below.
                        bool reverseModeKindNaming = false;
                        Field field = this.RootKind.Field("ReverseModeKindNaming");
                        if (field != null)
                            reverseModeKindNaming = (bool)Root[field];
                        TreeNode ancestor = (TreeNode)(Node)treeNode[toAncestor];
                        string ancestorKey = ancestor != null ? (string)ancestor.Key : null;
                        string key = (string)treeNode.Key;
                        string defaultCode = StringTools.DefaultModeMonoParentKindCode(ancestorKey, prefixValues, reverseModeKindNaming);
                        // When the key equals the generated code, the ancestor's GroupingNodeCode
                        // and the prefixes build the result; a null ancestor passes null.
                        if (key == defaultCode)
                        {
                            string groupingNodeCodeValue = ancestor != null ? (string)ancestor[groupingNodeCodeField] : null;
                            return StringTools.DefaultModeMonoParentKindGroupingNodeCode(groupingNodeCodeValue, prefixValues, reverseModeKindNaming);
                        }
                        Kind modeTreeKind = TryFindKind("ModeTreeKind", transaction);
                        if (modeTreeKind != null && treeNode.Kind.Is(modeTreeKind))
                            return StringTools.DefaultBaseTreeKindGroupingNodeCode(key);
                        Kind modeOnlyKind = TryFindKind("ModeOnlyKind", transaction);
                        if (modeOnlyKind != null && kind != null && monoParentKind != null && treeNode.Kind.Is(modeOnlyKind))
                        {
                            State toParent = monoParentKind.State(kind, "Parent");
                            if (toParent != null && groupingNodeCodeField != null)
                            {
                                TreeNode parent = (TreeNode)(Node)treeNode[toParent];
                                string parentKey = parent != null ? (string)parent.Key : null;
                                string groupingNodeCodeValue = parent != null ? (string)parent[groupingNodeCodeField] : null;
                                return StringTools.DefaultBaseOnlyKindGroupingNodeCode(key, parentKey, groupingNodeCodeValue);
                            }
                        }
                    }
                }
            }
            Kind linkKind = TryFindKind("LinkKind", transaction);
            if (linkKind != null && treeNode.Kind.Is(linkKind))
            {
                string key = (string)treeNode.Key;
                return StringTools.DefaultBaseLinkKindGroupingNodeCode(key);
            }
            Kind heapKind = TryFindKind("HeapKind", transaction);
            if (heapKind != null && treeNode.Kind.Is(heapKind))
            {
                string key = (string)treeNode.Key;
                return StringTools.DefaultBaseHeapKindGroupingNodeCode(key);
            }
            // Reached when no branch matched or a matched branch lacked a RuleSet state or field.
            throw new ArgumentException("The method 'WritableNodeSet.DefaultGroupingNodeCode' is not defined for " + treeNode.Node_.LogLink + " or a RuleSet Kind/Property is missing in the NodeSet.");
        }

        public string DefaultGroupingNodeLabel(TreeNode treeNode, Multithreading.BaseTransaction transaction)
        {
            // Nothing is tried unless the Kind kind and its GroupingNodeCode field both exist;
            // otherwise the method throws at once. Labels start from the node's own
            // GroupingNodeCode value, not from its key.
            Kind kind = TryFindKind("Kind", transaction);
            Field groupingNodeCodeField = kind != null ? kind.Field("GroupingNodeCode") : null;
            if (kind != null && groupingNodeCodeField != null)
            {
                Kind baseTreeKind = TryFindKind("BaseTreeKind", transaction);
                if (baseTreeKind != null && treeNode.Kind.Is(baseTreeKind))
                {
                    string label = (string)treeNode[groupingNodeCodeField];
                    return StringTools.DefaultBaseTreeKindGroupingNodeLabel(label);
                }
                Kind baseOnlyKind = TryFindKind("BaseOnlyKind", transaction);
                Kind monoParentKind = TryFindKind("MonoParentKind", transaction);
                if (baseOnlyKind != null && monoParentKind != null && treeNode.Kind.Is(baseOnlyKind))
                {
                    State toParent = monoParentKind.State(kind, "Parent");
                    // In this branch parentLabel is read from the parent's GroupingNodeCode field
                    // and parentGroupingNodeCode from the parent's GroupingNodeLabel field, and
                    // they are passed in that order.
                    Field groupingNodeLabel = kind.Field("GroupingNodeLabel");
                    if (toParent != null && groupingNodeLabel != null)
                    {
                        string label = (string)treeNode[groupingNodeCodeField];
                        TreeNode parent = (TreeNode)(Node)treeNode[toParent];
                        string parentLabel = parent != null ? (string)parent[groupingNodeCodeField] : null;
                        string parentGroupingNodeCode = parent != null ? (string)parent[groupingNodeLabel] : null;
                        return StringTools.DefaultBaseOnlyKindGroupingNodeLabel(label, parentLabel, parentGroupingNodeCode);
                    }
                }
                Kind modeMonoParentKind = TryFindKind("ModeMonoParentKind", transaction);
                if (modeMonoParentKind != null && kind != null && treeNode.Kind.Is(modeMonoParentKind))
                {
                    // The mode branch requires GroupingNodeLabel in addition to the prefix
                    // machinery that DefaultName uses.
                    Field groupingNodeLabelField = kind.Field("GroupingNodeLabel");
                    Kind baseMonoParentKind = TryFindKind("BaseMonoParentKind", transaction);
                    LinkKind modeGenesis = (LinkKind)TryFindKind("ModeGenesis", transaction);
                    Kind modePrefix = TryFindKind("ModePrefix", transaction);
                    if (groupingNodeLabelField != null && baseMonoParentKind != null && modeGenesis != null && modePrefix != null)
                    {
                        State toAncestor = modeMonoParentKind.State(baseMonoParentKind, "");
                        State toModePrefix = modeGenesis.State(modePrefix, "");
                        Field valueField = modePrefix.Field("Value");
                        if (toAncestor != null && toModePrefix != null && valueField != null)
                        {
                            List<string> prefixValues = new List<string>();
                            foreach (Node child in treeNode.Children(modeGenesis.KeyKind(modeMonoParentKind, "")))
                            {
                                Node prefix = child[toModePrefix];
                                if (prefix != null)
                                    prefixValues.Add((string)prefix[valueField]);
                            }
                            bool reverseModeKindNaming = false;
                            Field field = this.RootKind.Field("ReverseModeKindNaming");
                            if (field != null)
                                reverseModeKindNaming = (bool)Root[field];
                            TreeNode ancestor = (TreeNode)(Node)treeNode[toAncestor];
                            string ancestorKey = ancestor != null ? (string)ancestor.Key : null;
                            string key = (string)treeNode.Key;
                            string defaultCode = StringTools.DefaultModeMonoParentKindCode(ancestorKey, prefixValues, reverseModeKindNaming);
                            // The reverse flag only affects the generated code used for this
                            // comparison; the label formatter below receives the ancestor's
                            // GroupingNodeLabel value, held in groupingNodeCodeValue, and the
                            // prefixes.
                            if (key == defaultCode)
                            {
                                string groupingNodeCodeValue = ancestor != null ? (string)ancestor[groupingNodeLabelField] : null;
                                return StringTools.DefaultModeMonoParentKindGroupingNodeLabel(groupingNodeCodeValue, prefixValues);
                            }
                            Kind modeTreeKind = TryFindKind("ModeTreeKind", transaction);
                            if (modeTreeKind != null && treeNode.Kind.Is(modeTreeKind))
                            {
                                string label = (string)treeNode[groupingNodeCodeField];
                                return StringTools.DefaultBaseTreeKindGroupingNodeLabel(label);
                            }
                            Kind modeOnlyKind = TryFindKind("ModeOnlyKind", transaction);
                            if (modeOnlyKind != null && kind != null && monoParentKind != null && treeNode.Kind.Is(modeOnlyKind))
                            {
                                State toParent = monoParentKind.State(kind, "Parent");
                                // Only toParent needs checking here, because
                                // groupingNodeLabelField was already required to be non-null at
                                // the outer test.
                                if (toParent != null)
                                {
                                    string label = (string)treeNode[groupingNodeCodeField];
                                    TreeNode parent = (TreeNode)(Node)treeNode[toParent];
                                    string parentLabel = parent != null ? (string)parent[groupingNodeCodeField] : null;
                                    string parentGroupingNodeCode = parent != null ? (string)parent[groupingNodeLabelField] : null;
                                    return StringTools.DefaultBaseOnlyKindGroupingNodeLabel(label, parentLabel, parentGroupingNodeCode);
                                }
                            }
                        }
                    }
                }
                // Link and heap kinds use the node's own GroupingNodeCode value as the label
                // source.
                Kind linkKind = TryFindKind("LinkKind", transaction);
                if (linkKind != null && treeNode.Kind.Is(linkKind))
                {
                    string label = (string)treeNode[groupingNodeCodeField];
                    return StringTools.DefaultBaseLinkKindGroupingNodeLabel(label);
                }
                Kind heapKind = TryFindKind("HeapKind", transaction);
                if (heapKind != null && treeNode.Kind.Is(heapKind))
                {
                    string label = (string)treeNode[groupingNodeCodeField];
                    return StringTools.DefaultBaseHeapKindGroupingNodeLabel(label);
                }
            }
            // Thrown when the Kind kind or its GroupingNodeCode field is missing, when no branch
            // matched, or when a matched branch lacked a state or field.
            throw new ArgumentException("The method 'WritableNodeSet.DefaultGroupingNodeLabel' is not defined for " + treeNode.Node_.LogLink + " or a RuleSet Kind/Property is missing in the NodeSet.");
        }

        public string DefaultHeader(TreeNode treeNode, Multithreading.BaseTransaction transaction)
        {
            Kind kind = TryFindKind("Kind", transaction);
            Field name = kind != null ? kind.Field("Name") : null;
            // Is(kind) is tested first, so any node whose kind passes it gets a header from its
            // Name field before KeyKind, State or Property are tried.
            if (kind != null && name != null && treeNode.Kind.Is(kind))
            {
                string kindName = (string)treeNode[name];
                return StringTools.DefaultBaseKindHeader(kindName);
            }
            Kind keyKind = TryFindKind("KeyKind", transaction);
            if (keyKind != null && kind != null && treeNode.Kind.Is(keyKind))
            {
                // A KeyKind node's header comes from its Version value and the Header of the Kind
                // node reached through its KeyParent state; a missing parent passes null.
                State toKeyParent = keyKind.State(kind, "KeyParent");
                Field version = keyKind.Field("Version");
                Field header = kind.Field("Header");
                if (toKeyParent != null && version != null && header != null && treeNode.Kind.Is(keyKind))
                {
                    string versionString = (string)treeNode[version];
                    TreeNode keyParent = (TreeNode)(Node)treeNode[toKeyParent];
                    string keyParentHeader = keyParent != null ? (string)keyParent[header] : null;
                    return StringTools.DefaultKeyKindHeader(versionString, keyParentHeader);
                }
            }
            Kind stateKind = TryFindKind("State", transaction);
            if (stateKind != null && kind != null && treeNode.Kind.Is(stateKind))
            {
                // Same scheme as the KeyKind branch, using the StateParent state and the State
                // kind's Version field.
                State toStateParent = stateKind.State(kind, "StateParent");
                Field version = stateKind.Field("Version");
                Field header = kind.Field("Header");
                if (toStateParent != null && version != null && header != null && treeNode.Kind.Is(stateKind))
                {
                    string versionString = (string)treeNode[version];
                    TreeNode stateParent = (TreeNode)(Node)treeNode[toStateParent];
                    string stateParentHeader = stateParent != null ? (string)stateParent[header] : null;
                    return StringTools.DefaultStateKindHeader(versionString, stateParentHeader);
                }
            }
            Kind propertyKind = TryFindKind("Property", transaction);
            if (propertyKind != null && treeNode.Kind.Is(propertyKind))
            {
                // Property headers use the Name field defined on the Property kind; if that field
                // is missing, control reaches the exception.
                Field field = propertyKind.Field("Name");
                if (field != null)
                {
                    string fieldName = (string)treeNode[field];
                    return StringTools.DefaultPropertyHeader(fieldName);
                }
            }
            // Reached when no branch matched or a matched branch lacked a state or field.
            throw new ArgumentException("The method 'WritableNodeSet.DefaultHeader' is not defined for " + treeNode.Node_.LogLink + " or a RuleSet Kind/Property is missing in the NodeSet.");
        }

        public string DefaultReverseGroupingNodeLabel(TreeNode treeNode, Multithreading.BaseTransaction transaction)
        {
            Kind kind = TryFindKind("Kind", transaction);
            Kind keyKind = TryFindKind("KeyKind", transaction);
            // The KeyKind branch reads the key parent directly from treeNode.Parent instead of
            // through a named state, and requires Version, ReverseVersion and GroupingNodeLabel to
            // exist.
            if (keyKind != null && kind != null && treeNode.Kind.Is(keyKind))
            {
                Field version = keyKind.Field("Version");
                Field reverseVersion = keyKind.Field("ReverseVersion");
                Field groupingNodeLabel = kind.Field("GroupingNodeLabel");
                if (version != null && reverseVersion != null && groupingNodeLabel != null && treeNode.Kind.Is(keyKind))
                {
                    string versionString = (string)treeNode[version];
                    string reverseVersionString = (string)treeNode[reverseVersion];
                    TreeNode keyParent = (TreeNode)(Node)treeNode.Parent;
                    string keyParentGroupingNodeLabel = keyParent != null ? (string)keyParent[groupingNodeLabel] : null;
                    return StringTools.DefaultKeyKindReverseGroupingNodeLabel(versionString, reverseVersionString, keyParentGroupingNodeLabel);
                }
            }
            Kind stateKind = TryFindKind("State", transaction);
            LinkKind propertyGroup = (LinkKind)TryFindKind("PropertyGroup", transaction);
            if (stateKind != null && kind != null && propertyGroup != null && treeNode.Kind.Is(stateKind))
            {
                // The State branch reaches its Kind node in two steps: the State node's parent is
                // cast to LinkNode, and the PropertyGroup key kind picks which of that link's key
                // nodes supplies the GroupingNodeLabel.
                KeyKind keyKindFilter = propertyGroup.KeyKind(kind, "");
                Field version = stateKind.Field("Version");
                Field reverseVersion = stateKind.Field("ReverseVersion");
                Field groupingNodeLabel = kind.Field("GroupingNodeLabel");
                if (keyKindFilter != null && version != null && groupingNodeLabel != null && treeNode.Kind.Is(stateKind))
                {
                    string versionString = (string)treeNode[version];
                    string reverseVersionString = (string)treeNode[reverseVersion];
                    LinkNode stateParent = (LinkNode)(Node)treeNode.Parent;
                    // A missing key node passes null to the formatter instead of failing.
                    Node keyParent = stateParent.KeyNode(keyKindFilter);
                    string keyParentGroupingNodeLabel = keyParent != null ? (string)keyParent[groupingNodeLabel] : null;
                    return StringTools.DefaultStateKindReverseGroupingNodeLabel(versionString, reverseVersionString, keyParentGroupingNodeLabel);
                }
            }
            // Reached when the node is neither a KeyKind nor a State, or when a required RuleSet
            // item was missing.
            throw new ArgumentException("The method 'WritableNodeSet.DefaultReverseGroupingNodeLabel' is not defined for " + treeNode.Node_.LogLink + " or a RuleSet Kind/Property is missing in the NodeSet.");
        }

        public string DefaultReverseName(TreeNode treeNode, Multithreading.BaseTransaction transaction)
        {
            Kind kind = TryFindKind("Kind", transaction);
            Kind stateKind = TryFindKind("State", transaction);
            LinkKind propertyGroup = (LinkKind)TryFindKind("PropertyGroup", transaction);
            // Only State nodes are handled. The Is(stateKind) test sits in the inner condition, so
            // a node that is not a State falls through to the exception even when all the RuleSet
            // kinds exist.
            if (stateKind != null && kind != null && propertyGroup != null)
            {
                KeyKind keyKindFilter = propertyGroup.KeyKind(kind, "");
                Field version = stateKind.Field("Version");
                Field reverseVersion = stateKind.Field("ReverseVersion");
                Field name = kind.Field("Name");
                if (keyKindFilter != null && version != null && name != null && treeNode.Kind.Is(stateKind))
                {
                    string stringVersion = (string)treeNode[version];
                    string stringReverseVersion = (string)treeNode[reverseVersion];
                    // Same two-step path as in DefaultReverseGroupingNodeLabel: the parent link
                    // node, then its key node selected through PropertyGroup, whose Name is passed
                    // on, or null if no key node is found.
                    LinkNode stateParent = (LinkNode)(Node)treeNode.Parent;
                    Node keyParent = stateParent.KeyNode(keyKindFilter);
                    string keyParentName = keyParent != null ? (string)keyParent[name] : null;
                    return StringTools.DefaultStateKindReverseName(stringVersion, stringReverseVersion, keyParentName);
                }
            }
            // Reached for any node that is not a State, or when the PropertyGroup kind, a State
            // field or the Name field is missing.
            throw new ArgumentException("The method 'WritableNodeSet.DefaultReverseName' is not defined for " + treeNode.Node_.LogLink + " or a RuleSet Kind/Property is missing in the NodeSet.");
        }
        #endregion


        #region Divers pour les observers
        public void SendWarning(string message, string title, List<HeapNode> roles)
        {
            // A null or empty role list does nothing at all, not even logging. Otherwise the
            // message is logged with up to three role names, the wrappers are unwrapped to Data
            // heap nodes, and one Warning-level ServerMessageAction is added and executed.
            if (roles != null && roles.Count > 0)
            {
                Log.DsetaDebug("[SendWarning][" + rolesString(roles) + "] " + title, message);
                List<Data.HeapNode> dRoles = new List<Data.HeapNode>();
                foreach (HeapNode role in roles)
                    dRoles.Add(role.HeapNode_);
                // The action is added inside a short read transaction, which is closed before
                // Execute runs, so Execute is never called inside it.
                ActionsList actionsList = new ActionsList(null);
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
                    actionsList.Add(new ServerMessageAction(title, message, dRoles, LogTools.LogLevel.Warning), transaction);
                this.Execute(actionsList);
            }
        }

        public void SendWarning(string message, string title, HeapNode role)
        {
            // A null role becomes an empty list, which turns the list overload into a no-op.
            List<HeapNode> roles = new List<HeapNode>();
            if (role != null)
                roles.Add(role);
            SendWarning(message, title, roles);
        }

        /// <summary>
        /// Each role name resolves through GetHeapNodeDefaultName, before any message is sent.
        /// </summary>
        private string rolesString(List<HeapNode> roles)
        {
            // Example: five roles named A to E give "A,B,C... (5)": the first three names joined
            // by commas, then the total count. A null or empty list gives "nobody".
            string rolesString = "";
            if (roles == null || roles.Count == 0)
                rolesString = "nobody";
            else
            {
                // A single transaction covers the default-name lookups of all listed roles.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
                {
                    for (int i = 0; i < roles.Count; i++)
                    {
                        if (i >= 3)
                        {
                            rolesString = rolesString + "... (" + roles.Count + ")";
                            break;
                        }
                        if (i > 0)
                            rolesString = rolesString + ",";
                        rolesString = rolesString + GetHeapNodeDefaultName(roles[i], transaction);
                    }
                }
            }
            return rolesString;
        }

        public void SendInfo(string message, string title, List<HeapNode> roles)
        {
            // Same flow as SendWarning, but at Information level; the writeTransaction here is a
            // ReadableUsableTransaction, as in SendWarning.
            if (roles != null && roles.Count > 0)
            {
                Log.DsetaDebug("[SendInfo][" + rolesString(roles) + "] " + title, message);
                List<Data.HeapNode> dRoles = new List<Data.HeapNode>();
                foreach (HeapNode role in roles)
                    dRoles.Add(role.HeapNode_);
                ActionsList actionsList = new ActionsList(null);
                using (ReadableUsableTransaction writeTransaction = new ReadableUsableTransaction(this.NodeSet))
                    actionsList.Add(new ServerMessageAction(title, message, dRoles, LogTools.LogLevel.Information), writeTransaction);
                this.Execute(actionsList);
            }
        }

        public void SendInfo(string message, string title, HeapNode roleNode)
        {
            // A null role becomes an empty list, which turns the list overload into a no-op.
            List<HeapNode> roles = new List<HeapNode>();
            if (roleNode != null)
                roles.Add(roleNode);
            SendInfo(message, title, roles);
        }
        #endregion

        #region Destructors
        ~WritableNodeSet()
        {
            // The finalizer passes false, so it releases nothing held by this class.
            this.Dispose(false);
        }

        public void Dispose()
        {
            // Dispose(true) releases the managed members, and GC.SuppressFinalize then stops the
            // finalizer from running Dispose(false) later.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Overridable by subclasses. Clearing expressionParser after disposing it means a second
        /// call skips the parser, and it also lets the write-once setter accept a new parser.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.NodeChangeEvents.Dispose();
                if (expressionParser != null)
                {
                    ((System.IDisposable)expressionParser).Dispose();
                    this.expressionParser = null;
                }
            }
        }
        #endregion
    }
}
