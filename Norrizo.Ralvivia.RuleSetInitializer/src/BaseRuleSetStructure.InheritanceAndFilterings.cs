using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetInitializer
{  
    public partial class BaseRuleSetStructure
    {  
		public enum StringFieldEditorNodes {None, Expression, 
				Password, EncryptedPassword, FileChooser, DirectoryChooser};

        static string iRootKindCode = "iRoot";

		public static string DsetaClassFilterRuleSet = "RuleSet";
		public static string DsetaClassFilterAccessing = "Accessing";
		public static string DsetaClassFilterDual = "Dual";
        public static string DsetaClassFilterApplication = "Application";

        /**************************************************************
        * Add missing Link Between Mode And Core nodes
        ***/
        private void addMissingLinkBetweenModeAndCoreNodes(Kind modeKind, TreeNode modeKindNode)
        {
            foreach (Kind coreKind in modeKind.GetCoreKinds(transaction))
            {
                TreeNode kindNode = findNodeCorrespondingToDsetaClass(coreKind);

                // A link is created only when none exists between the mode node and the core node,
                // so running this again adds no duplicates and leaves earlier ranks as they are.
                if (LinkBetweenModeAndCore.GetNode(transaction, modeKindNode, kindNode) == null)
                {
                    LinkKind linkKind = null;

                    // Only tree, link and only kinds get a link kind; any other mode kind leaves
                    // it null when the link node is created.
                    if (modeKind is TreeKind) linkKind = this.LinkBetweenModeAndCore_Tree_Tree;
                    else if (modeKind is LinkKind) linkKind = this.LinkBetweenModeAndCore_Link_Link;
                    else if (modeKind is OnlyKind)
                    {
                        if (((OnlyKind)modeKind).GetIsMandatory(transaction))
                            linkKind = this.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly;
                        else linkKind = this.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly;
                    }

                    Node linkNode = newLinkNode(linkKind, modeKindNode, kindNode, transaction);

                    // The rank is the count of mode-kind children after the new link is created,
                    // so with two existing links the new one gets rank 3; ranks number links in
                    // creation order.
                    linkNode.SetValue(LinkBetweenModeAndCore_Rank, modeKindNode.Children(
                                                LinkBetweenModeAndCore_ModeKind,
                                                transaction).Count, 
                                            transaction);
                }
            }
        }
        
        private void setBaseInheritanceNodes(Kind kind, TreeNode kindNode)
        {
            // Only base tree or only kinds that are not themselves inheritance-layer kinds receive
            // inheritance links.
            if (kind.IsBaseKind && !isInheritanceLayerKind(kind)
                && (kind is TreeKind || kind is OnlyKind))
            {
                List<TreeKind> kindList = computeAllInheritanceLayersKind(kind);

                foreach (TreeKind baseKind in kindList)
                {
                    TreeNode baseKindNode = findNodeCorrespondingToDsetaClass(baseKind);

                    if (ApplyingOfInheritance.GetNode(transaction, kindNode, baseKindNode) == null)
                    {
                        LinkKind linkKind = null;

                        if (kind is TreeKind) linkKind = this.ApplyingOfInheritance_Tree;
                        else if (kind is OnlyKind)
                        {
                            if (((OnlyKind)kind).GetIsMandatory(transaction))
                                linkKind = this.ApplyingOfInheritance_MandatoryOnly;
                            else linkKind = this.ApplyingOfInheritance_OptionalOnly;
                        }

                        LinkNode linkNode = this.newLinkNode(linkKind, kindNode, baseKindNode);

                        // The rank is read after the link exists, so the first inheritance link of
                        // a kind gets rank 1 and each later one the next number.
                        linkNode.SetValue(this.ApplyingOfInheritance_Rank, kindNode.Children(
                                                this.ApplyingOfInheritance_BaseMonoParentKind,
                                                transaction).Count, transaction);
                    }

                }
            }
        }

        private List<TreeKind> computeAllInheritanceLayersKind(Kind baseKind)
        {
            List<TreeKind> kindList = new List<TreeKind>();

            foreach (Kind modeKind in baseKind.GetAllModeKinds(transaction))
            {
                // Mode kinds with no recorded inheritance-layer node add nothing; a layer kind
                // reached through several mode kinds is added once.
                if (inheritanceLayerNodes.ContainsKey(modeKind))
                {
                    TreeKind kind = (TreeKind)inheritanceLayerNodes[modeKind].GetKind(transaction);

                    if (!kindList.Contains(kind))
                    {
                        kindList.Add(kind);
                    }
                }
            }

            // The list is narrowed so that a layer kind is kept only when no kind already kept is
            // a different kind that Is it; later duplicates of a more general layer are dropped,
            // and order follows the mode-kind order.
            List<TreeKind> betterKindList = new List<TreeKind>();

            foreach (TreeKind kind in new List<TreeKind>(kindList))
            {
                if (!containingBetterDefinition(betterKindList, kind))
                {
                    betterKindList.Add(kind);
                }
            }

            return betterKindList;
        }

        private bool containingBetterDefinition(List<TreeKind> reference, TreeKind kind)
        {
            foreach (TreeKind referenceKind in reference)
            {
                // A kind never counts as a better definition of itself, so an equal entry does not
                // stop it being added.
                if (referenceKind != kind
                    && referenceKind.Is(kind, transaction))
                {
                    return true;
                }
            }
            
            return false;
        }

        private void addKeyKindConstraintNodes(Kind kind, TreeNode kindNode)
        {
            // Key constraints apply only to derived link kinds; they are taken from the key kinds
            // of the base kind's node.
            if (kind is LinkKind  && !kind.IsBaseKind)
            {
                TreeNode baseKindNode = findNodeCorrespondingToDsetaClass(kind.GetBaseKind(transaction));
                LinkKind linkKind = (LinkKind)kind;

                foreach (TreeNode keyKindNode in baseKindNode.Children(
                                                    KeyKind.GetParentRelation(transaction),
                                                    transaction))
                {
                    TreeNode keyParentKindNode = (TreeNode)keyKindNode.GetNode(
                                                            KeyKind_KeyParentKind,
                                                            transaction);

                    // The key kind is found by its parent kind's key and its version, so both must
                    // match an existing key kind of this link kind.
                    KeyKind keyKind = linkKind.KeyKinds[
                        nodeSet.FindKind((string)keyParentKindNode.GetKey(transaction),
                                            transaction),
                        (string)keyKindNode.GetValue(KeyKind_Version, transaction),
                        transaction];

                    Kind parentKind = linkKind.LinkParentConstraints.KeyKindConstraints[
                            keyKind, transaction]; 

                    TreeNode parentKindNode = findNodeCorrespondingToDsetaClass(parentKind);

                    // The constraint link between the kind and the key kind is created only once;
                    // its parent-kind node is set when it is created.
                    if (KeyKindConstraint.GetNode(transaction, kindNode, keyKindNode) == null)
                    {
                        LinkNode linkNode = new LinkNode(this.KeyKindConstraint,
                            new Node[] { kindNode, keyKindNode }, transaction);

                        linkNode.SetNode(this.KeyKindConstraint_KeyParentKind, parentKindNode, transaction);
                       
                    }

                }
            }
        }

        private void addDsetaClassFilterings(Kind kind)
        {
            Node kindNode = findNodeCorrespondingToDsetaClass(kind);

            HeapNode container = kindNode.Child(this.DsetaClass.GetContributorKinds(transaction), transaction);

            // The rule-set filter is linked to the class's contributor-kinds container only if
            // that link is not there yet.
            if (this.DsetaClassFiltering.GetNode(transaction, container, this.DsetaClassFilter_RuleSet)==null)
            {
                LinkNode linkNode = this.newLinkNode(this.DsetaClassFiltering, 
                    container, this.DsetaClassFilter_RuleSet);
            }
        }
    }
}
