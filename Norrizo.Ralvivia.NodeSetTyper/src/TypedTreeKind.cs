/*
 * Turns one tree kind of the rule set into generated code for the destination node set.
 * InitFeatures first sets up the inherited features and then adds a key feature and a
 * parent-relation feature, but only for base kinds that are not the root. The key's data type
 * comes from which tree-kind rule the node matches, and rank keys also get a comparer feature.
 * getAllFeatures lists the key first, then the parent, then the inherited features.
 * TypedIComparable writes an IComparable region whose CompareTo orders instances by the rank
 * member.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Tools.Common;
using RuleSet = Norrizo.Ralvivia.RuleSetConstraints.WritableRuleSet;
using Kind = Norrizo.Ralvivia.RuleSetConstraints.Kind;

namespace Norrizo.Ralvivia.NodeSetTyper
{
    /// <summary>
    /// A class defining the code and behavior of a class in the destination NodeSet
    /// </summary>
    class TypedTreeKind : TypedKind
    {
        /// <summary>
        /// Stays null for root or non-base kinds, when no parent node is declared, when the parent
        /// is Root, or when the node set has no typed kind for the parent; getAllFeatures, Parents
        /// and GetSummary then leave it out.
        /// </summary>
        private TypedKindFeature parentKind;

        public TypedKindFeature TreeKey { get { return treeKey; } }
        /// <summary>
        /// Stays null for the root kind and for non-base kinds, so such kinds list no key feature.
        /// </summary>
        private TypedKindFeature treeKey = null;

        /// <summary>
        /// Construct a typedTreeKind using its TreeNode in the ruleSet
        /// </summary>
        public TypedTreeKind(TreeNode treeNode, bool isInterface, TypedNodeSet nodeSet) : base(treeNode, isInterface, nodeSet) { }

        /// <summary>
        /// Initialize the TypedTreeKind's features
        /// </summary>
        public override void InitFeatures(BaseTransaction transaction)
        {
            base.InitFeatures(transaction);
            // Both init steps do nothing unless the kind is a base kind and not the root.
            initKey();
            initParent();
        }

        /// <summary>
        /// Initialization of the INodeKey
        /// </summary>
        private void initKey()
        {
            if (IsBaseKind && !IsRootKind)
            {
                string dataType;
                bool isAutoIncremented = false;
                bool isRank = false;
                // The first matching test wins, so a node that is both a rank kind and an int kind
                // counts as a rank: its data type is "int" and isRank is true. A node that matches
                // none of the tests throws NotImplementedException.
                if (treeNode.Is(RuleSet.StringTreeKind))
                    dataType = "string";
                else if (treeNode.Is(RuleSet.RankTreeKind))
                {
                    isRank = true;
                    dataType = "int";
                }
                else if (treeNode.Is(RuleSet.IntTreeKind))
                    dataType = "int";
                else if (treeNode.Is(RuleSet.AutoIncrementTreeKind))
                { isAutoIncremented = true; dataType = "int"; }
                else if (treeNode.Is(RuleSet.DateTimeTreeKind))
                    dataType = "DateTime";
                else if (treeNode.Is(RuleSet.DecimalTreeKind))
                    dataType = "decimal";
                else
                    throw new System.NotImplementedException("Unhandled type of TreeKind's key");

                string keyCode = treeNode[RuleSet.BaseTreeKind.KeyCode_Field];
                string keyDescription = treeNode[RuleSet.BaseTreeKind.KeyDescription_Field];
                treeKey = new TypedTreeKey(this, dataType, isAutoIncremented, isRank, keyCode, keyDescription);
                // A rank key also gets a comparer that compares instances by the member named
                // keyCode; it is stored in the inherited rankBasedComparer.
                if (isRank)
                    rankBasedComparer = new TypedIComparable(this, keyCode);
            }
        }

        /// <summary>
        /// Initialization of the INodeParent
        /// </summary>
        private void initParent()
        {
            if (!IsRootKind && IsBaseKind)
            {
                TreeNode tParentKindNode = getParentKindNode();
                // No parent is declared in the rule set, so parentKind stays null.
                if (tParentKindNode == null)
                    return;

                // A parent whose key is "Root" only sets isUnderRoot; no parent-relation feature
                // is made.
                if (tParentKindNode.StringKey == "Root") // necessary when the parent is Root
                {
                    isUnderRoot = true;
                    return;
                }

                TypedKind tParentKind = typedNodeSet.GetTypedKind(tParentKindNode);
                string tParentKindKey = tParentKindNode.StringKey;
                string tKeyCode = tParentKindNode[RuleSet.Kind.GroupingNodeCode_Field];
                string tKeyDescription = tParentKindNode[RuleSet.Kind.Description_Field];
                // If the node set has no typed kind for the parent node, no relation is made and
                // parentKind stays null.
                if (tParentKind != null)
                    parentKind = new TypedParentRelation(this, tParentKind, tParentKindKey, tKeyCode, tKeyDescription);
            }
        }

        /// <summary>
        /// Get the TreeNode describing this TreeKind's parent in the ruleset
        /// </summary>
        TreeNode getParentKindNode()
        {
            // Base kinds read the parent directly from ParentKind_State. Other kinds look up their
            // mono-parent relation in the constraints graph and take its first allowed kind, or
            // return null if there is no original parent. initParent calls this only for base
            // kinds, so it never reaches the else branch.
            if (IsBaseKind)
            {
                return treeNode[RuleSet.MonoParentKind.ParentKind_State];
            }
            else
            {
                Kind tKind = typedNodeSet.ConstraintsGraph.FindKind(treeNode);
                Relation tRelation = tKind.MonoParentRelation; // will work if there is no more than one MonoParent relation defined
                if (tKind.HasOriginalParent(tRelation))
                {
                    Kind tParent = tKind.AllowedKinds(tRelation)[0];
                    return tParent.RuleSetNode;
                }
                else // has no parent.
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Get all the features
        /// </summary>
        protected override List<TypedKindFeature> getAllFeatures()
        {
            // The order is key, then parent, then the inherited features, and callers receive
            // features in that order.
            List<TypedKindFeature> allFeatures = new List<TypedKindFeature>();
            if (treeKey != null)
                allFeatures.Add(treeKey);
            if (parentKind != null)
                allFeatures.Add(parentKind);
            allFeatures.AddRange(base.getAllFeatures());
            return allFeatures;
        }

        /// <summary>
        /// Get this TypedTreeKind relations summary (for validation)
        /// </summary>
        public override string GetSummary()
        {
            string tSummary = getSummaryDescription();
            // The root's line names the service class; a non-root kind with no parent relation
            // adds no line here.
            if (IsRootKind)
                tSummary += "The Root TreeKind of " + typedNodeSet.ServiceClass + Environment.NewLine;
            else if (parentKind != null)
                tSummary += "A TreeKind child of: " + parentKind.DataType + Environment.NewLine;
            tSummary += getSummaryImplementation();
            return tSummary;
        }

        /// <summary>
        /// Gets the kind of Node that is supposed to host this kind
        /// </summary>
        public override String GetWritableNodeClass(bool addNameSpace)
        {
            // The root is hosted by Node and every other kind by TreeNode. With addNameSpace the
            // result is "global::" plus the type's full name; otherwise it is just the short type
            // name.
            Type tBaseType = IsRootKind ? typeof(Node) : typeof(TreeNode);
            if (addNameSpace)
                return "global::" + tBaseType.FullName;
            else
                return tBaseType.Name;
        }

        /// <summary>
        /// Every kind except the root counts as a tree kind.
        /// </summary>
        public override bool IsTreeKind { get { return !IsRootKind; } }

        /// <summary>
        /// The list of all TypedParentRelation
        /// </summary>
        public override List<TypedKindFeature> Parents
        {
            get
            {
                // A new list is built on each get, holding zero or one parent relation.
                List<TypedKindFeature> tParents = new List<TypedKindFeature>();
                if (parentKind != null)
                    tParents.Add(parentKind);
                return tParents;
            }
        }

        public override string GetParentsRegionLabel()
        {
            return "Parent";
        }
    }


    /// <summary>
    /// Defines a TypedKindFeature that represents the rankBased Comparer of a TypedKind
    /// </summary>
    class TypedIComparable : TypedKindFeature
    {
        private readonly string ownerKindCode;
        private readonly string rankName;
        /// <summary>
        /// Every argument except the owner is passed to the base as null; this feature only needs
        /// the owner's code and the rank member's name.
        /// </summary>
        public TypedIComparable(TypedKind ownerKind, string rankName) : base(ownerKind, null, null, null, null, null)
        {
            ownerKindCode = ownerKind.Code;
            this.rankName = rankName;
        }
        public override string Suffix
        {
            get { return "IComparable"; }
        }
        public override string NameInSignature
        {
            get { return "CompareTo"; }
        }
        public override void WriteFeatureImplementation(Norrizo.Tools.Common.FileWriter writer, string namespacePlusDot)
        {
            using (new RegionBlock(writer, "IComparable"))
            {
                using (new MethodBlock(writer, "public", "int", "CompareTo", "object obj"))
                {
                    // For example, with owner code Foo and rank name Rank, the generated code is
                    // "return this.Rank.CompareTo(((Foo)obj).Rank);". When obj is not a Foo, the
                    // generated code throws an ArgumentException that names obj's type.
                    using (new IfBlock(writer, "obj is " + ownerKindCode))
                    {
                        writer.WriteLine(string.Format(
                            "return this.{0}.CompareTo((({1})obj).{0});", rankName, ownerKindCode));
                    }
                    using (new ElseBlock(writer))
                    {
                        writer.WriteLine(string.Format(
                            "throw new ArgumentException(\"Cannot compare a {0} with a \" + obj.GetType().ToString());", ownerKindCode));
                    }

                }
            }
        }
        /// <summary>
        /// The feature writes a CompareTo method rather than a property, so it needs no getter or
        /// setter.
        /// </summary>
        public override bool NeedsGetter
        {
            get
            {
                return false;
            }
        }
        public override bool NeedsSetter
        {
            get
            {
                return false;
            }
        }
    }
}
