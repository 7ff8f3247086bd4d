/*
 * Holds a set of itok nodes that together describe a mode combination, plus static helpers that
 * walk up the node tree. Add normalizes entries and skips duplicates. IsAllowed rejects sets in
 * which two entries' ancestor chains hold different nodes of the same kind. Compress drops each
 * entry that has another entry under it. The Compute methods order the entries by
 * inheritance-layer rank and build codes and names from their keys. GetModes yields the
 * combinations one step up. ComputeRuleSetKind matches this set against the combinations gathered
 * from a base kind's mode links.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetInitializer;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    class ItokCombination : IEnumerable<Node>
    {
        private TypedRuleSet.TypedRuleSet ruleSet;

        /// <summary>
        /// Only tree nodes have parents, so any other node is treated as a root.
        /// </summary>
        public static Node GetParent(Node node, BaseTransaction transaction)
        {
            if (node is TreeNode)
            {
                return ((TreeNode)node).GetParent(transaction);
            }
            return null;
        }

        /// <summary>
        /// True when parent is child itself or one of its ancestors, found by walking up until a
        /// match or null. With parent null, the walk always ends in a match, so the result is true.
        /// </summary>
        public static bool Is(Node child, Node parent, BaseTransaction transaction)
        {
            if (child == parent)
            {
                return true;
            }
            else if (child == null)
            {
                return false;
            }
            else
            {
                return Is(GetParent(child, transaction), parent, transaction);
            }
        }

        public static bool IsRoot(Node node, BaseTransaction transaction)
        {
            return GetParent(node, transaction) == null;
        }

        /// <summary>
        /// Kept in insertion order with no duplicates; Add enforces this, while Duplicate copies an
        /// already valid list directly.
        /// </summary>
        private List<Node> itocks = new List<Node>();
        
        public ItokCombination(TypedRuleSet.TypedRuleSet ruleSet)
        {            
            this.ruleSet = ruleSet;
        }

        /// <summary>
        /// Null is ignored. A tree node whose key is empty or whitespace is replaced by its nearest
        /// ancestor with a non-blank key; for example, an itok with key "  " adds its parent
        /// instead.
        /// </summary>
        public void Add(Node itok, BaseTransaction transaction)
        {
            if (itok == null)
            {
                return;
            }
            if (itok is TreeNode)
            {
                if (((TreeNode)itok).GetKey(transaction).ToString().Trim() == "")
                {
                    Add(GetParent(itok, transaction), transaction);
                    return;
                }
            }
            if (!itocks.Contains(itok))
            {
                itocks.Add(itok);
            }
        }

        /// <summary>
        /// Checks every ordered pair of entries, including each entry with itself; the first
        /// failing pair stops the check.
        /// </summary>
        public bool IsAllowed(BaseTransaction transaction)
        {
            foreach (Node node in new List<Node>(itocks))
            {
                foreach (Node node2 in new List<Node>(itocks))
                {
                    if (!isAllowedInSameCombination(node, node2, transaction))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Compares every node on node1's chain, including node1, with every node on node2's chain.
        /// Two different nodes of the same kind make the pair invalid. For example, sibling values
        /// A/x and A/y of one kind conflict, while A and A/x share their common nodes and pass.
        /// </summary>
        private bool isAllowedInSameCombination(Node node1, Node node2, BaseTransaction transaction)
        {
            for (Node n1 = node1; n1 != null; n1 = GetParent(n1, transaction))
            {
                for (Node n2 = node2; n2 != null; n2 = GetParent(n2, transaction))
                {
                    if (n1.GetKind(transaction) == n2.GetKind(transaction))
                    {
                        if (n1 != n2)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a new combination without entries that another entry descends from; for example,
        /// {A, A/x} becomes {A/x}. Entries go through Add again, so blank-key normalization
        /// applies.
        /// </summary>
        public ItokCombination Compress(BaseTransaction transaction)
        {
            ItokCombination keeped = new ItokCombination(ruleSet);
            foreach (Node node in new List<Node>(itocks))
            {
                if (!isAlreadyDefined(node, transaction))
                {
                    keeped.Add(node, transaction);
                }
            }
            return keeped;
        }

        /// <summary>
        /// True when some other entry lies at or below itok in the tree, so itok adds nothing.
        /// </summary>
        private bool isAlreadyDefined(Node itok, BaseTransaction transaction)
        {
                foreach (Node node in itocks)
                {
                    if (node != itok)
                    {
                        if (Is(node, itok, transaction))
                        {
                            return true;
                        }
                    }
                }

            return false;
        }

        #region IEnumerable<Node> Members
        public IEnumerator<Node> GetEnumerator()
        {
            return itocks.GetEnumerator();
        }
        #endregion

        #region IEnumerable Members
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Compares as sets and ignores order; since entries are unique, equal counts plus
        /// containment mean the same set.
        /// </summary>
        public bool IsEquals(ItokCombination x)
        {
            if (x.itocks.Count != itocks.Count)
            {
                return false;
            }
            foreach (Node node in new List<Node>(x.itocks))
            {
                if (!itocks.Contains(node))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A shallow copy that shares the nodes and the rule set; it bypasses Add because the
        /// source entries are already normalized and unique.
        /// </summary>
        public ItokCombination Duplicate()
        {
            ItokCombination result = new ItokCombination(ruleSet);
            result.itocks.AddRange(itocks);
            return result;
        }

        /// <summary>
        /// Orders entries by the rank of the inheritance layer they fall under. Entries matching no
        /// layer get Int32.MinValue and sort first; with a null base kind every pair compares
        /// equal. List.Sort is not stable, so ties may come out in any order.
        /// </summary>
        private class ItokSorter: IComparer<Node>
        {
            private BaseMonoParentKind baseKind;
            private BaseTransaction transaction;

            public ItokSorter(BaseMonoParentKind baseKind, BaseTransaction transaction)
            {
                this.baseKind = baseKind;
                this.transaction = transaction;
            }

			private int rankOf(Node x)
			{
				// Layers are tried in list order, and each layer's kind is walked up through its
				// parent kinds; the first match decides the rank.
				foreach (ApplyingOfInheritance applyingOfInheritance in baseKind.ApplyingOfInheritances)
				{
					TreeKind kind = baseKind.Node.WritableNodeSet.NodeSet.FindKind(applyingOfInheritance.InheritanceLayer.Code, transaction) as TreeKind;
					TreeKind kindIterator = kind;
					while (kindIterator != null)
					{
						if (x.Is(kindIterator, transaction))
						{
							return applyingOfInheritance.Rank;
						}
						kindIterator = kindIterator.GetParentKind(transaction) as TreeKind;
					}
				}
				return Int32.MinValue;
			}

			#region IComparer<Node> Members
			public int Compare(Node x, Node y)
            {
                if (baseKind != null)
                {
					return rankOf(x).CompareTo(rankOf(y));
                }
                return 0;
            }
            #endregion
        }

        public string ComputeCode(BaseMonoParentKind baseKind, BaseTransaction transaction)
        {
            List<string> modePrefixValues = getModePrefixValues(baseKind, transaction);

            // A null base kind gives an empty base code, so the code comes from the mode prefixes
            // alone.
            string baseKindCode = baseKind == null ? "" : baseKind.Code;

            return Tools.Common.StringTools.DefaultModeMonoParentKindCode(baseKindCode, modePrefixValues, ruleSet.Root.ReverseModeKindNaming);
        }

        public string ComputeName(BaseMonoParentKind baseKind, BaseTransaction transaction)
        {
            List<string> modePrefixValues = getModePrefixValues(baseKind, transaction);

            List<string> decamelizedModePrefixValues = new List<string>();
            foreach (string mode in modePrefixValues)
            {
                decamelizedModePrefixValues.Add(Tools.Common.StringTools.Decamelize(mode, true));
            }

            string baseKindName = baseKind == null ? "" : baseKind.Name;

            return Tools.Common.StringTools.DefaultModeMonoParentKindName(baseKindName, decamelizedModePrefixValues);
        }

        public string ComputeGroupingNodeCode(BaseMonoParentKind baseKind, BaseTransaction transaction)
        {
            List<string> modePrefixValues = getModePrefixValues(baseKind, transaction);

            string baseKindGroupingNodeCode = baseKind == null ? "" : baseKind.GroupingNodeCode;

            return Tools.Common.StringTools.DefaultModeMonoParentKindGroupingNodeCode(baseKindGroupingNodeCode, modePrefixValues, 
                ruleSet.Root.ReverseModeKindNaming);
        }

        public string ComputeGroupingNodeLabel(BaseMonoParentKind baseKind, BaseTransaction transaction)
        {
            List<string> modePrefixValues = getModePrefixValues(baseKind, transaction);

            string baseKindGroupingNodeLabel = baseKind == null ? "" : baseKind.GroupingNodeLabel;

            return Tools.Common.StringTools.DefaultModeMonoParentKindGroupingNodeLabel(baseKindGroupingNodeLabel, modePrefixValues);
        }

        /// <summary>
        /// Sorts ascending by rank, then inserts each name at the front, so the result runs from
        /// the highest rank to the lowest; for example, ranks 1 and 3 give [rank-3 name, rank-1
        /// name].
        /// </summary>
        private List<string> getModePrefixValues(BaseMonoParentKind baseKind, BaseTransaction transaction)
        {
            List<string> modePrefixValues = new List<string>();

            List<Node> ordered = new List<Node>(itocks);
            ordered.Sort(new ItokSorter(baseKind, transaction));

            foreach (Node node in ordered)
            {
                modePrefixValues.Insert(0, getItokFullName(node, transaction));
            }

            return modePrefixValues;
        }

        /// <summary>
        /// Concatenates the keys from itok up to, but not including, the root. For root/A/B this
        /// gives "BA", or "AB" with ReverseModeKindNaming. The cast holds because non-tree nodes
        /// count as roots and return early.
        /// </summary>
        private string getItokFullName(Node itok, BaseTransaction transaction)
        {
            if ((itok == null) || IsRoot(itok, transaction))
            {
                return "";
            }

            if (!ruleSet.Root.ReverseModeKindNaming)
            {
                return ((TreeNode)itok).GetKey(transaction).ToString() + getItokFullName(GetParent(itok, transaction), transaction);
            }
            else
            {
                return getItokFullName(GetParent(itok, transaction), transaction) + ((TreeNode)itok).GetKey(transaction).ToString();
            }
        }

        public Node GetItokIfThereIsOnlyOne()
        {
            if (itocks.Count == 1)
            {
                return itocks[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// For each non-root entry, builds a combination with that entry replaced by its parent,
        /// then compresses it; root entries produce nothing. For example, {A/x, B/y} gives [{A,
        /// B/y}, {A/x, B}].
        /// </summary>
        public List<ItokCombination> GetModes(BaseTransaction transaction)
        {
            List<ItokCombination> result = new List<ItokCombination>();

            foreach (Node node in new List<Node>(itocks))
            {
                if (IsRoot(node, transaction))
                {
                    continue;
                }

                ItokCombination itokCombination = new ItokCombination(ruleSet);
                foreach (Node node2 in itocks)
                {
                    if (node2 == node)
                    {
                        itokCombination.Add(GetParent(node, transaction), transaction);
                    }
                    else
                    {
                        itokCombination.Add(node2, transaction);
                    }
                }
                
                ItokCombination compressedItokCombination = itokCombination.Compress(transaction);

                result.Add(compressedItokCombination);
            }

            return result;
        }

        /// <summary>
        /// Builds a path such as "Base/A/B" from the root down.
        /// </summary>
        private static string getItokName(Node node, BaseTransaction transaction)
        {
            if (IsRoot(node, transaction))
            {
                return "Base";
            }
            else
            {
                return getItokName(GetParent(node, transaction), transaction) + "/" + ((TreeNode)node).GetKey(transaction);
            }
        }

        public static Dictionary<Kind, ItokCombination> GetModeCombnationsFromRuleSet(TypedRuleSet.TypedRuleSet ruleSet, BaseKind baseKind, BaseTransaction transaction)
        {
            Dictionary<Kind, ItokCombination> returned = new Dictionary<Kind, ItokCombination>();

            doTheRecursionToGetModeCombnationsFromRuleSet(ruleSet, returned, baseKind, transaction);

            return returned;
        }

        /// <summary>
        /// Maps each kind to its combination. A BaseKind maps to the root node alone, and a
        /// ModeMonoParentKind maps to the compressed contributors of its mode prefixes. Other kinds
        /// get no entry but are still searched for linked mode kinds. The ContainsKey check stops a
        /// mapped kind from being processed twice.
        /// </summary>
        private static void doTheRecursionToGetModeCombnationsFromRuleSet(TypedRuleSet.TypedRuleSet ruleSet,
            Dictionary<Kind, ItokCombination> returned, Kind k,
            BaseTransaction transaction)
        {
            if (returned.ContainsKey(k))
            {
                return;
            }

            if (k is BaseKind)
            {
                ItokCombination itokCombination = new ItokCombination(ruleSet);
                itokCombination.Add(BaseRuleSetStructure.Get_iRootNode(ruleSet.WritableNodeSet.NodeSet, transaction), transaction);
                returned.Add(k, itokCombination);
            }
            else if (k is ModeMonoParentKind)
            {
                ModeMonoParentKind modeMonoParentKind = (ModeMonoParentKind)k;
                ItokCombination itokCombination = new ItokCombination(ruleSet);
                foreach (ModeGenesis modeIndex in modeMonoParentKind.ModeGeneses)
                {
					if (modeIndex.ModePrefix != null)
					{
						itokCombination.Add(((Data.HeapNode)modeIndex.ModePrefix.Node).GetContributor(transaction), transaction);
					}
                }
                returned.Add(k, itokCombination.Compress(transaction));
            }

            foreach (LinkBetweenModeAndCore l in k.LinksBetweenModeAndCoreBeingCoreKind)
            {
                doTheRecursionToGetModeCombnationsFromRuleSet(ruleSet, returned, l.ModeKind, transaction);
            }
        }

        /// <summary>
        /// Returns the first kind, in dictionary order, whose combination holds the same set as
        /// this one, or null if none does.
        /// </summary>
        public Kind ComputeRuleSetKind(BaseKind baseKind, BaseTransaction transaction)
        {
            Dictionary<Kind, ItokCombination> combinationsFromRuleSet = GetModeCombnationsFromRuleSet(ruleSet, baseKind, transaction);
            foreach (Kind k in combinationsFromRuleSet.Keys)
            {
                if (IsEquals(combinationsFromRuleSet[k]))
                {
                    return k;
                }
            }
            return null;
        }
		
		/// <summary>
		/// Passes a null base kind, so the ranks play no part and the name is built from the
		/// prefixes alone.
		/// </summary>
		private string _Name(BaseTransaction transaction)
		{
			return ComputeCode(null, transaction);
		}
        /// <summary>
        /// Keys are the entries' path names; Hashtable.Add throws if two entries share a path.
        /// </summary>
        private Hashtable _Content(BaseTransaction transaction)
        {
            Hashtable content= new Hashtable();
            foreach (Node node in this)
            {
                content.Add(getItokName(node, transaction), node);
            }

            return content;
        }

        public string ToString(BaseTransaction transaction)
        {
            return _Name(transaction);
        }
    }
}
