/*
 * Mirrors every kind of the NodeSet as a tree node under ConfigRootNode, keyed by the kind's code,
 * so that the rule set describes the structure's kinds, keys and attributes.
 * fillRuleSetFromStructure runs the work in ordered passes: first it normalizes inheritance-layer
 * kinds, then it creates one node per kind, then it fills in attributes and links between nodes,
 * then it adds filterings. findNodeCorrespondingToDsetaClass is the shared lookup that later
 * passes use to reach other kinds' nodes, and isInheritanceLayerKind decides which relation each
 * kind lives under. The node factories (newTreeNode, newOnlyNode, newLinkNode) all pass through
 * initNode, which applies parsed field defaults and creates heap children.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.RuleSetConstraints;
using Kind = Norrizo.Ralvivia.Data.Kind;
using TreeNode = Norrizo.Ralvivia.Data.TreeNode;

namespace Norrizo.Ralvivia.RuleSetInitializer
{
    public partial class BaseRuleSetStructure
    {
        /// <summary>
        /// Creates a string field on the kind whose value is expression text, and registers it
        /// against ExpressionEditorNode in editorNodes. The field is built and configured before
        /// ExpressionEditorNode is checked, so callers must set that node before the first call or
        /// an ArgumentException is thrown.
        /// </summary>
        protected StringField newExpressionField(Kind kind, string code, Boolean allowsNull, string description)
        {
            StringField f = new StringField(kind, this.transaction, code);
            f.SetAllowNull(allowsNull, this.transaction);
            // The default is the expression text "null", which computeDefaultValue later parses
            // and evaluates. A null default means no default at all, so initNode leaves the field
            // unset.
            if (allowsNull)
                f.SetDefaultValue("null", this.transaction);
            else
                f.SetDefaultValue(null, this.transaction);
            f.SetDescription(description, this.transaction);
            if (this.ExpressionEditorNode == null)
                throw new ArgumentException("The expression Editor node is not defined yet.");

            this.editorNodes.Add(f, this.ExpressionEditorNode);
            return f;
        }

        /// <summary>
        /// Gives a freshly constructed node its starting state. Every field of the node's kind gets
        /// its evaluated default, and fields whose default evaluates to null are skipped and not
        /// overwritten. Then one HeapNode is created per child heap kind, so each node made through
        /// the factories below already has its heap children.
        /// </summary>
        private void initNode(Node node)
        {
            foreach (Field f in node.GetKind(this.transaction).Fields[this.transaction])
            {
                Object value = computeDefaultValue(f);
                if (value != null)
                {
                    // DateTime.SpecifyKind only relabels the value and does not convert it. For
                    // example, 12:00 stays 12:00 and is marked Utc or Local according to the
                    // field's time-zone-invariant flag.
                    if (f is DateTimeField)
                    {
                        if (((DateTimeField)f).GetTimeZoneInvariant(this.transaction))
                            value = DateTime.SpecifyKind((DateTime)value, DateTimeKind.Utc);
                        else
                            value = DateTime.SpecifyKind((DateTime)value, DateTimeKind.Local);
                    }
                    node.SetValue(f, value, this.transaction);
                }
            }
            foreach (HeapKind heapKind in node.GetKind(this.transaction).ChildHeapKinds[this.transaction])
                new HeapNode(heapKind, node, this.transaction);
        }

        /// <summary>
        /// Returns the evaluated default for a field, or null when the field has no default text.
        /// The text is parsed once into an ObjectStaticExpression and cached on the field, so later
        /// nodes of the same kind reuse the parse. The expression is still evaluated on every call.
        /// </summary>
        private Object computeDefaultValue(Field field)
        {
            if (field.GetDefaultValue(this.transaction) == null)
                return null;
            if (field.GetParsedDefaultValue(this.transaction) == null)
            {
                try
                {
                    // Parsing happens only when no parsed default is cached yet. A
                    // ParsingException gets a prefix naming the field and "DefaultValue", and the
                    // bare throw rethrows it with its original stack trace.
                    field.SetParsedDefaultValue(new ObjectStaticExpression(this.parser, field.GetDefaultValue(this.transaction)), this.transaction);
                }
                catch (ParsingException e)
                {
                    e.Prefix("NodeExpressionParsingFailedMessage", field.ToString(this.transaction), "DefaultValue");
                    throw;
                }
            }
            // The cast holds for values cached by this method, which only stores
            // ObjectStaticExpression instances.
            return ((ObjectStaticExpression)field.GetParsedDefaultValue(this.transaction)).Evaluate(this.transaction);
        }

        protected TreeNode newTreeNode(TreeKind kind, Node parent, Object key)
        {
            // Tree nodes are identified by key under their parent, so a null key is rejected
            // before any node is created.
            if (key == null)
                throw new System.ArgumentException("Null key");

            TreeNode treeNode = new TreeNode(kind, parent, key, this.transaction);
            initNode(treeNode);
            return treeNode;
        }

        protected OnlyNode newOnlyNode(OnlyKind kind, Node parent)
        {
            OnlyNode onlyNode = new OnlyNode(kind, parent, this.transaction);
            initNode(onlyNode);
            return onlyNode;
        }

        protected LinkNode newLinkNode(LinkKind kind, params Node[] keyNodes)
        {
            LinkNode linkNode = new LinkNode(kind, keyNodes, this.transaction);
            initNode(linkNode);
            return linkNode;
        }

        /// <summary>
        /// This overload constructs the link under the supplied transaction, but initNode still
        /// applies defaults and heap children through this.transaction.
        /// </summary>
        protected LinkNode newLinkNode(LinkKind linkKind, Node p1, Node p2, BaseTransaction t)
        {
            LinkNode linkNode = new LinkNode(linkKind, new Node[] { p1, p2}, t);
            initNode(linkNode);
            return linkNode;
        }

        /// <summary>
        /// Finds the config node for a kind by looking up the ConfigRootNode child keyed by the
        /// kind's code. Inheritance-layer kinds are looked up under the InheritanceLayer relation
        /// and all others under the Kind relation. A null kind yields null, so callers can pass
        /// GetParentKind or GetBaseKind results straight in.
        /// </summary>
        protected TreeNode findNodeCorrespondingToDsetaClass(Kind kind)
        {
            if (kind == null)
                return null;

            string kindCode = kind.GetCode(this.transaction);
            if (!isInheritanceLayerKind(kind))
                return this.ConfigRootNode.Child(Kind.GetParentRelation(this.transaction), kindCode, this.transaction);
            else
                return this.ConfigRootNode.Child(InheritanceLayer.GetParentRelation(this.transaction), kindCode, this.transaction);
        }

        /// <summary>
        /// Decides recursively whether a kind belongs under iRoot. RootKind ends the walk with
        /// false and iRoot ends it with true. Tree kinds defer to their parent kind. For example, a
        /// tree kind whose parent's parent is iRoot returns true after two steps.
        /// </summary>
        private Boolean isInheritanceLayerKind(Kind kind)
        {
            if (kind == null)
                return false;

            if (kind == this.RootKind)
                return false;

            if (kind == this.iRoot)
                return true;

            if (kind is TreeKind)
                return isInheritanceLayerKind(((TreeKind)kind).GetParentKind(this.transaction));

            if (kind is LinkKind)
            {
                // The return inside the loop means only the first key kind's parenthood kind
                // decides the answer. A link kind with no key kinds falls through to false.
                foreach (KeyKind keyKind in ((LinkKind)kind).KeyKinds[this.transaction])
                    return isInheritanceLayerKind(keyKind.ParenthoodKind);                                    
            }
           
            return false;            
        }

        /// <summary>
        /// The three passes must stay separate and in this order. Updating and filtering look up
        /// other kinds' nodes through findNodeCorrespondingToDsetaClass, so every kind's node has
        /// to exist before any of them runs.
        /// </summary>
        protected void fillRuleSetFromStructure()
        {
            // Normalizes inheritance-layer kinds and their keys before any node is created or
            // updated, so every pass below sees the adjusted kinds.
            this.setInheritanceLayerParameters();
            // 1. Create nodes
            foreach (Kind ralviviaClass in this.NodeSet.GetKinds(this.transaction))
            {                
                // Thread.Sleep(0) gives up the rest of the time slice to other ready threads
                // without blocking, so a large kind set does not monopolize the processor during
                // the loop.
                Thread.Sleep(0);
                this.createKindNode(ralviviaClass);
            }
            
            // 2. Update nodes
            foreach (Kind ralviviaClass in this.NodeSet.GetKinds(this.transaction))
            {
                Thread.Sleep(0);
                this.updateKindNode(ralviviaClass);
            }

            // Third pass. It adds filterings once every kind node exists and has been updated.
            foreach (Kind ralviviaClass in this.NodeSet.GetKinds(this.transaction))
            {
                Thread.Sleep(0);
                this.addDsetaClassFilterings(ralviviaClass);
            }
        }

        /// <summary>
        /// For each inheritance-layer kind this clears the description. For tree kinds it also
        /// forces the key into a fixed form: code InheritanceLayerKeyName, no description, and a
        /// length from 1 to InheritanceLayerKeyMaxLength. The cast to StringKey throws
        /// InvalidCastException if such a kind has another key type.
        /// </summary>
        private void setInheritanceLayerParameters()
        {
            foreach (Kind kind in nodeSet.GetKinds(this.transaction))
                if (this.isInheritanceLayerKind(kind))
                {
                    kind.SetDescription(null,transaction);
                    if (kind is TreeKind)
                    {
                        StringKey key = (StringKey)((TreeKind)kind).GetKey(transaction);
                        key.SetCode(InheritanceLayerKeyName, transaction);
                        key.SetDescription(null, transaction);
                        key.SetMaxLength(InheritanceLayerKeyMaxLength, this.transaction);
                        key.SetMinLength(1, transaction);
                    }
                }
        }

        /// <summary>
        /// Creates the config node for a kind and picks which config tree kind that node gets. The
        /// choice depends on whether the kind is an inheritance-layer kind, a base kind or a mode
        /// kind, and on its class. The method returns early when the node already exists, so
        /// running it again is harmless.
        /// </summary>
        private void createKindNode(Kind kind)
        {
            // Create the node
            TreeNode kindNode = findNodeCorrespondingToDsetaClass(kind);
            if (kindNode != null)
                return;
            TreeKind parent;
            if (!isInheritanceLayerKind(kind))
            {
                if (kind.IsBaseKind)
                {
                    if (kind is OnlyKind)
                    {
                        if (((OnlyKind)kind).GetIsMandatory(this.transaction))
                            parent = BaseMandatoryOnlyKind;
                        else
                            parent = BaseOptionalOnlyKind;
                    }
                    else if (kind is TreeKind)
                    {
                        // Key types are tested in this order, and any key type not listed,
                        // including a plain StringKey, falls through to BaseStringTreeKind.
                        if (((TreeKind)kind).GetKey(this.transaction) is RankKey)
                            parent = BaseRankTreeKind;
                        else if (((TreeKind)kind).GetKey(this.transaction) is IntKey)
                            parent = BaseIntTreeKind;
                        else if (((TreeKind)kind).GetKey(this.transaction) is AutoIncrementKey)
                            parent = BaseAutoIncrementTreeKind;
                        else if (((TreeKind)kind).GetKey(this.transaction) is DecimalKey)
                            parent = BaseDecimalTreeKind;
                        else if (((TreeKind)kind).GetKey(this.transaction) is DateTimeKey)
                            parent = BaseDateTimeTreeKind;
                        else
                            parent = BaseStringTreeKind;
                    }
                    else if(kind is LinkKind)
                        parent = BaseLinkKind;
                    else if (kind is HeapKind)
                        parent = BaseHeapKind;
                    else
                        throw new NotImplementedException();
                }
                else
                {
                    // Non-base (mode) kinds are classified by class only. Key type does not matter
                    // here, and heap kinds are not supported and throw.
                    if (kind is OnlyKind)
                    {
                        if (((OnlyKind)kind).GetIsMandatory(this.transaction))
                            parent = ModeMandatoryOnlyKind;
                        else
                            parent = ModeOptionalOnlyKind;
                    }
                    else if (kind is TreeKind)
                        parent = ModeTreeKind;
                    else if (kind is LinkKind)
                        parent = ModeLinkKind;
                    else
                        throw new NotImplementedException();
                }
            }
            else
            {
                // Inside the inheritance layer only tree kinds and iRoot itself get a node. For
                // example, a link kind whose first key points into the layer reaches the throw.
                if (kind is TreeKind)
                    parent = InheritanceLayer;
                else if (kind.Equals(this.iRoot))
                    parent = InheritanceLayer;
                else
                    throw new NotImplementedException();
            }
            // The node key is the kind code, which is exactly what
            // findNodeCorrespondingToDsetaClass looks up later.
            kindNode = newTreeNode(parent, ConfigRootNode, kind.GetCode(transaction));
        }

        /// <summary>
        /// Fills in a kind's node once every kind node exists. It assumes createKindNode already
        /// ran for this kind, so kindNode is not null.
        /// </summary>
        private void updateKindNode(Kind kind)
        {
            TreeNode kindNode = findNodeCorrespondingToDsetaClass(kind);
            if (isInheritanceLayerKind(kind))
            {
                if (kind is TreeKind)
                {
                    // The parent kind's node may itself be an inheritance-layer node, or null when
                    // the parent kind is null, and it is stored as-is.
                    TreeNode parentNode = findNodeCorrespondingToDsetaClass(((TreeKind)kind).GetParentKind(this.transaction));
                    kindNode.SetNode(InheritanceLayer_ParentInheritanceLayer, parentNode, this.transaction);
                }
                // Inheritance-layer kinds stop here. Only their parent-layer link is recorded, and
                // they get no mode, key, attribute or property nodes.
                return;
            }
            // The remaining steps always run in this order for every kind that is not in the
            // inheritance layer.
            updateKindModeNodes(kind, kindNode);
            setBaseInheritanceNodes(kind, kindNode);
            addKeyKindConstraintNodes(kind, kindNode);
            setKindAttributesToNode(kind, kindNode);
            this.addPropertiesNodes(kind, kindNode);
        }

        /// <summary>
        /// Makes sure a single PropertyGroup link joins the kind node to ConfigRootNode, creating
        /// it only when it is missing, and then writes the kind's attributes by class.
        /// </summary>
        private void setKindAttributesToNode(Kind kind, TreeNode kindNode)
        {
            if (PropertyGroup.GetNode(transaction, kindNode, ConfigRootNode) == null)
                newLinkNode(PropertyGroup, kindNode, ConfigRootNode);
            if (kind is OnlyKind)
            {
                setKindSpecificAttributesToNode((OnlyKind)kind, kindNode);
                setKindGeneralAttributesToNode(kind, kindNode);
            }
            else
                if (kind is TreeKind)
                {
                    setKindSpecificAttributesToNode((TreeKind)kind, kindNode);
                    setKindGeneralAttributesToNode(kind, kindNode);
                }
                else
                    if (kind is LinkKind)
                    {
                        // For link kinds the general attributes are written before the specific
                        // ones, the reverse of the other branches.
                        setKindGeneralAttributesToNode(kind, kindNode);
                        setKindSpecificAttributesToNode((LinkKind)kind, kindNode);
                    }
                    else
                        if (kind is HeapKind)
                        {
                            setKindSpecificAttributesToNode((HeapKind)kind, kindNode);
                            setKindGeneralAttributesToNode(kind, kindNode);
                        }
        }

        /// <summary>
        /// Copies description, typed-constant generation, plural, and reference-data flag from the
        /// kind. Name, header and grouping label are then produced by the NodeSet defaults from the
        /// node itself. Storage mode is always set to server.
        /// </summary>
        private void setKindGeneralAttributesToNode(Kind kind, TreeNode kindNode)
        {            
            kindNode.SetValue(Kind_Description, kind.GetDescription(transaction), transaction);
            kindNode.SetValue(Kind_AreTypedConstantsGenerated, kind.GetAreTypedConstantsGenerated(transaction), transaction);
            kindNode.SetValue(Kind_GroupingNodeCode, kind.GetPlural(transaction), transaction);
            kindNode.SetValue(Kind_Name, this.NodeSet.DefaultName(kindNode, transaction), transaction);
            kindNode.SetValue(Kind_Header, this.NodeSet.DefaultHeader(kindNode, transaction), transaction);
            kindNode.SetValue(Kind_GroupingNodeLabel, this.NodeSet.DefaultGroupingNodeLabel(kindNode, transaction), transaction);
            kindNode.SetNode(Kind_StorageMode, StorageMode_Server, transaction);
            kindNode.SetValue(Kind_IsReferenceData, kind.GetIsReferenceData(transaction), transaction);
        }

        /// <summary>
        /// Only kinds are handled as follows. Base kinds record their parent kind's node,
        /// always-present lazy loading, a keep-data-and-structure migration, and the can-be-frozen
        /// flag. Mode kinds only link to their base kind's node. Inheritance-layer kinds get
        /// nothing.
        /// </summary>
        private void setKindSpecificAttributesToNode(OnlyKind kind, TreeNode kindNode)
        {          
            if (!this.isInheritanceLayerKind(kind))
            {
                Boolean baseKind = kind.IsBaseKind;
                if (baseKind)
                {
                    Node p = this.findNodeCorrespondingToDsetaClass(kind.GetParentKind(this.transaction));
                    kindNode.SetNode(MonoParentKind_ParentKind, p, this.transaction);
                    kindNode.SetNode(BaseKind_LazyLoading, LazyLoading_AlwaysPresent, this.transaction);
                    kindNode.SetNode(BaseKind_MigrationBehaviour, MigrationBehaviour_KeepDataAndKeepStructure, this.transaction);
                    kindNode.SetValue(BaseMonoParentKind_CanBeFrozen, kind.GetCanBeFrozen(this.transaction), this.transaction);
                }
                else
                {
                    Node p = this.findNodeCorrespondingToDsetaClass(kind.GetBaseKind(this.transaction));
                    kindNode.SetNode(ModeMonoParentKind_BaseMonoParentKind, p, transaction);
                }
            }            
        }

        /// <summary>
        /// Tree kinds receive the same base or mode links as only kinds, plus the key's code and
        /// description. Base kinds also get limits that depend on the key type. There is no
        /// inheritance-layer check here, because updateKindNode already returned early for those
        /// kinds.
        /// </summary>
        private void setKindSpecificAttributesToNode(TreeKind kind, TreeNode kindNode)
        {
            Boolean baseKind = kind.IsBaseKind;
            if (baseKind)
            {                
                TreeNode p = this.findNodeCorrespondingToDsetaClass(kind.GetParentKind(this.transaction));
                kindNode.SetNode(MonoParentKind_ParentKind, p, this.transaction);
                kindNode.SetValue(BaseTreeKind_KeyDescription, kind.GetKey(this.transaction).GetDescription(this.transaction), this.transaction);
                kindNode.SetValue(BaseTreeKind_KeyCode, kind.GetKey(this.transaction).GetCode(this.transaction), this.transaction);
                kindNode.SetNode(BaseKind_LazyLoading, LazyLoading_AlwaysPresent, this.transaction);
                kindNode.SetNode(BaseKind_MigrationBehaviour, MigrationBehaviour_KeepDataAndKeepStructure, transaction);
                kindNode.SetValue(BaseMonoParentKind_CanBeFrozen, kind.GetCanBeFrozen(this.transaction), this.transaction);
                // Rank keys store no extra limits. Unlike createKindNode, a StringKey is matched
                // explicitly here, and an unrecognized key type throws.
                if (kind.GetKey(this.transaction) is RankKey)
                {
                }
                else
                    if (kind.GetKey(this.transaction) is IntKey)
                    {
                        IntKey intKey = kind.GetKey(this.transaction) as IntKey;
                        kindNode.SetValue(BaseIntTreeKind_KeyMinValue, intKey.GetMinValue(this.transaction), this.transaction);
                        kindNode.SetValue(BaseIntTreeKind_KeyMaxValue, intKey.GetMaxValue(this.transaction), this.transaction);
                    }
                    else
                        if (kind.GetKey(this.transaction) is StringKey)
                        {
                            StringKey stringKey = kind.GetKey(this.transaction) as StringKey;
                            kindNode.SetValue(BaseStringTreeKind_KeyMinLength, stringKey.GetMinLength(this.transaction), this.transaction);
                            kindNode.SetValue(BaseStringTreeKind_KeyMaxLength, stringKey.GetMaxLength(this.transaction), this.transaction);
                        }
                        else
                            if (kind.GetKey(this.transaction) is AutoIncrementKey)
                            {
                                AutoIncrementKey autoIncrementKey = kind.GetKey(this.transaction) as AutoIncrementKey;
                                // The auto-increment last value goes on the kind node's existing
                                // only child for key properties. That child is looked up here, not
                                // created.
                                OnlyNode keyProperties = kindNode.Child(AutoIncrementTreeKeyProperties.GetParentRelation(this.transaction), this.transaction);
                                keyProperties.SetValue(AutoIncrementTreeKeyProperties_KeyLastValue, autoIncrementKey.GetLastValue(this.transaction), this.transaction);
                            }
                            else
                                if (kind.GetKey(this.transaction) is DecimalKey)
                                {
                                    DecimalKey decimalKey = kind.GetKey(this.transaction) as DecimalKey;
                                    kindNode.SetValue(BaseDecimalTreeKind_KeyMinValue, decimalKey.GetMinValue(this.transaction), this.transaction);
                                    kindNode.SetValue(BaseDecimalTreeKind_KeyMaxValue, decimalKey.GetMaxValue(this.transaction), this.transaction);
                                }
                                else
                                    if (kind.GetKey(this.transaction) is DateTimeKey)
                                    {
                                        DateTimeKey dateTimeKey = kind.GetKey(this.transaction) as DateTimeKey;
                                        kindNode.SetValue(BaseDateTimeTreeKind_KeyMinValue, dateTimeKey.GetMinValue(this.transaction), this.transaction);
                                        kindNode.SetValue(BaseDateTimeTreeKind_KeyMaxValue, dateTimeKey.GetMaxValue(this.transaction), this.transaction);
                                        kindNode.SetValue(BaseDateTimeTreeKind_TimeZoneInvariant, dateTimeKey.GetTimeZoneInvariant(this.transaction), this.transaction);
                                        // Accuracy is stored as a link to the RootNode child whose
                                        // key is the accuracy's ToString() text.
                                        kindNode.SetNode(BaseDateTimeTreeKind_Accuracy, RootNode.Child(DateTimeTreeKindAccuracy.GetParentRelation(this.transaction), dateTimeKey.GetAccuracy(this.transaction).ToString(), this.transaction), this.transaction);
                                    }
                                    else
                                        throw new NotImplementedException(kind.ToString(this.transaction) + ": unknown type of key.");
            }
            else
            {
                Node parentNode = this.findNodeCorrespondingToDsetaClass(kind.GetBaseKind(this.transaction));
                kindNode.SetNode(ModeMonoParentKind_BaseMonoParentKind, parentNode, this.transaction);
            }
        }

        /// <summary>
        /// Finds the KeyKind child of a link kind node that matches both the key's parent kind node
        /// and its version string, or returns null. For example, two keys to the same parent kind
        /// with versions "A" and "B" map to two separate children.
        /// </summary>
        private TreeNode findKeyKindNode(KeyKind keyKind, TreeNode kindNode)
        {
            TreeNode keyParentKindNode = this.findNodeCorrespondingToDsetaClass(keyKind.ParenthoodKind);
            foreach (TreeNode keyKindNode in kindNode.Children(KeyKind.GetParentRelation(transaction), transaction))
                if (keyKindNode.GetNode(KeyKind_KeyParentKind, transaction) == keyParentKindNode 
                    && ((string)keyKindNode.GetValue(KeyKind_Version, transaction)) == keyKind.GetVersion(transaction))
                    return keyKindNode;                
            return null;

        }

        private void setKindSpecificAttributesToNode(LinkKind kind, TreeNode kindNode)
        {      
            // Every link kind handled here is looked up in breaksOnSuccessfulCombinationCheckings
            // by the kind itself.
            kindNode.SetValue(LinkKind_BreaksOnSuccessfulCombinationChecking, 
                breaksOnSuccessfulCombinationCheckings[kind], transaction);
            Boolean baseKind = kind.IsBaseKind;
            if (baseKind)
            {
                kindNode.SetNode(BaseKind_LazyLoading, LazyLoading_AlwaysPresent, this.transaction);
                kindNode.SetNode(BaseKind_MigrationBehaviour, MigrationBehaviour_KeepDataAndKeepStructure, transaction);
            }
            else
            {
                Node parentNode = this.findNodeCorrespondingToDsetaClass(kind.GetBaseKind(this.transaction));
                kindNode.SetNode(ModeLinkKind_BaseLinkKind, parentNode, this.transaction);
            }                
            // Only key kinds that belong to this link kind are written to its node.
            foreach (KeyKind keyKind in kind.KeyKinds[transaction])
                if (keyKind.LinkKind == kind)
                {
                    Node keyParentKindNode = this.findNodeCorrespondingToDsetaClass(keyKind.ParenthoodKind);
                    string keyParentKindCode = keyKind.ParenthoodKind.GetCode(transaction);
                    TreeNode keyKindNode = this.findKeyKindNode(keyKind, kindNode);
                    string keyVersion = keyKind.GetVersion(transaction);
                    // The child's key joins version and parent code. For example, version "From"
                    // with parent code "Person" gives "FromPerson".
                    string keycode = keyVersion + keyParentKindCode;
                    // An existing matching child is reused and re-keyed, so the key follows the
                    // current version and parent code instead of a duplicate child being created.
                    if (keyKindNode == null)
                    {
                        keyKindNode = newTreeNode(KeyKind, kindNode, keycode);
                        keyKindNode.SetValue(KeyKind_Rank, kindNode.Children(KeyKind.GetParentRelation(transaction), transaction).Count + 1, transaction);
                    }
                    else
                        keyKindNode.SetKey(keycode, transaction);                    
                    // The rank always ends up as the key kind's own rank, whether the child is new
                    // or reused.
                    keyKindNode.SetValue(KeyKind_Rank, keyKind.GetRank(transaction), transaction);
                    keyKindNode.SetNode(KeyKind_KeyParentKind, keyParentKindNode, transaction);
                    keyKindNode.SetValue(KeyKind_Version, keyVersion, transaction);
                    keyKindNode.SetValue(KeyKind_ReverseVersion, keyKind.GetReverseVersion(transaction), transaction);
                    keyKindNode.SetValue(KeyKind_Description, keyKind.GetDescription(transaction), transaction);
                    // Name, header and reverse grouping label are derived by the NodeSet from the
                    // key kind node after the values above have been written to it.
                    keyKindNode.SetValue(KeyKind_Name, this.NodeSet.DefaultName(keyKindNode, transaction), transaction);
                    keyKindNode.SetValue(KeyKind_Header, this.NodeSet.DefaultHeader(keyKindNode, transaction), transaction);
                    keyKindNode.SetValue(KeyKind_ReverseGroupingNodeLabel, this.NodeSet.DefaultReverseGroupingNodeLabel(keyKindNode, transaction), transaction);
                    keyKindNode.SetValue(KeyKind_CanBeFrozen, keyKind.GetCanBeFrozen(transaction), transaction);
                }
        }
    }
 }
