/*
 * Models a heap kind whose generated class also exposes its contributors. When features are
 * initialised, each contribution link whose contributor is not the inheritance layer becomes a
 * TypedContributor. A "Root" contributor sets isUnderRoot instead, and the "ItokHeap" kind gets no
 * contributors. These contributors serve as the kind's Parents and come before the base features
 * in getAllFeatures. The writable node class is HeapNode.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
    class TypedHeapKind : TypedKind
    {
        /// <summary>
        /// Empty until InitFeatures runs, so Parents and getAllFeatures see contributors only after
        /// that call.
        /// </summary>
        private List<TypedKindFeature> contributors = new List<TypedKindFeature>();

        #region Constructor

        public TypedHeapKind(TreeNode treeNode, bool isInterface, TypedNodeSet nodeSet)
            :base(treeNode, isInterface, nodeSet)
        {
        }

        #endregion

        #region initializing contributors

        public override void InitFeatures(BaseTransaction transaction)
        {
            base.InitFeatures(transaction);
            
            // Base features are initialised before the contributors are added.
            initContributors();
        }

        private void initContributors()
        {
            // The kind keyed "ItokHeap" never gets contributors.
            if (treeNode.StringKey != "ItokHeap")
            {
                List<TreeNode> contributorNodes = getContributorNodes();
                foreach (TreeNode node in contributorNodes)
                {
                    // Root is recorded as a flag and produces no contributor feature.
                    if (node.StringKey == "Root")
                    {
                        isUnderRoot = true;
                        continue;
                    }
                    
                    TypedKind contributor = typedNodeSet.GetTypedKind(node);
                    string name = node.StringKey;
                    // The plural comes from the node's grouping code, and the description adds a
                    // note that the getter may return null.
                    string pluralName = node[RuleSet.Kind.GroupingNodeCode_Field];
                    string description = node[RuleSet.Kind.Description_Field] + Environment.NewLine +
                        "Return the " + node.StringKey + " contributor if it exists." + Environment.NewLine +
                        "If not found, return null.";

                    // Contributor nodes with no typed kind, where GetTypedKind returns null,
                    // produce no feature.
                    if (contributor != null)
                    {
                        contributors.Add(new TypedContributor(this, contributor, name, pluralName, description));
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilt on every call from the ContributionLink children of the tree node; it keeps Root
        /// and untyped contributors, which initContributors filters later.
        /// </summary>
        private List<TreeNode> getContributorNodes()
        {
            List<TreeNode> list = new List<TreeNode>();

            foreach (LinkNode node in treeNode.Children(RuleSet.ContributionLink.ContributionLink_BaseHeapKind))
            {
                HeapNode contributorHeapNode = node.KeyNode(RuleSet.ContributionLink.ContributionLink_ContributorDsetaClass);
                if (!contributorHeapNode.Contributor.Is(RuleSet.InheritanceLayer))
                {
                    list.Add(contributorHeapNode.ContributorTreeNode);
                }
                else
                {
                    // we do not implement the InheritanceLayer class as a contributor
                }
            }

            return list;
        }

        #endregion

        protected override List<TypedKindFeature> getAllFeatures()
        {
            List<TypedKindFeature> allFeatures = new List<TypedKindFeature>();  // keep same method with other types

            // contributors first to chain with this.LinkNode.HeapNode.Contributor
            allFeatures.AddRange(contributors);
            
            allFeatures.AddRange(base.getAllFeatures());

            return allFeatures;
        }

        /// <summary>
        /// Names come from getContributorNodes, so Root and untyped contributors appear here too;
        /// two nodes give "contributors: ", while one or zero give "contributor: ".
        /// </summary>
        public override string GetSummary()
        {
            string summary = getSummaryDescription();

            string contributorNames = "";
            List<TreeNode> contributorNodes = getContributorNodes();
            foreach (TreeNode node in contributorNodes)
            {
                contributorNames = StringTools.AddComaIfNotEmpty(contributorNames);
                contributorNames += node.StringKey;
            }
            string plural = (contributorNodes.Count > 1) ? "s" : ""; 
            summary += "A HeapKind that admits as contributor" + plural + ": " + contributorNames + Environment.NewLine;


            summary += getSummaryImplementation();

            return summary;
        }

        /// <summary>
        /// With the namespace, returns "global::" plus HeapNode's full name; otherwise returns the
        /// bare name "HeapNode".
        /// </summary>
        public override string GetWritableNodeClass(bool addNameSpace)
        {
            if (addNameSpace)
            {
                return "global::" + typeof(HeapNode).FullName;
            }
            else
            {
                return typeof(HeapNode).Name;
            }
        }

        public override List<TypedKindFeature> Parents
        {
            // Returns the contributors list itself, not a copy.
            get { return contributors; }
        }
        public override string GetParentsRegionLabel()
        {
                return "Parent Contributor";
        }

        public override bool IsHeapKind
        {
            get { return true; }
        }
    }
}
