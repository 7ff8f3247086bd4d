/*
 * Works out, for a node kind or a node, its relevant parent kinds or nodes as reached through link
 * keys, and turns the paths to them into dotted getter strings. GetRelevantParentKinds and
 * GetRelevantParentNodes share one merge rule: each link key contributes candidates, which are
 * grouped by their base kind, and ancestry checks decide whether a candidate joins, is dropped or
 * replaces a kept entry. findAPath walks parent links depth-first to build paths. isAnAncestorOf
 * makes the merge decisions. Every call carries the transaction, so all reads see one state.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    static class LinkRelevantParents
    {
        /// <summary>
        /// Maps each kind on the way from a relevant parent toward the root to "source" followed by
        /// the dotted codes on the first path from sourceKind to that kind. For example, a path
        /// with codes A, B, C gives "sourceA.B.C". Kinds with no path from sourceKind are left out.
        /// </summary>
        public static Dictionary<Kind, string> GetRelevantParentsGetters(HeapNode roleNode, Kind sourceKind, BaseTransaction transaction)
        {
            Dictionary<Kind, string> relevantParentGetters = new Dictionary<Kind, string>();

            Kind rootKind = sourceKind.NodeSet.RootKind;

            string rootGetter="source"+sourceKind.GetCode(transaction);

            // Each relevant parent is expanded into every non-root kind on its first path to the
            // root, so intermediate ancestors also get getters.
            foreach (Kind relevantParentKind in GetRelevantParentKinds(roleNode, sourceKind, transaction))
            {
                foreach (Kind kind in findAPath(relevantParentKind, rootKind, transaction))
                {
                    string pathAsString = findAPathAsString(sourceKind, kind, transaction);

                    if (pathAsString == null)
                        continue;

                    // Skips paths with exactly one dot, meaning sourceKind plus one other kind.
                    // "A.B" becomes "AB", and 2 plus 1 equals its length 3, so it is skipped.
                    // "A.B.C" gives 3 plus 1 against 5 and is kept. A path with no dot, where kind
                    // is sourceKind itself, is also kept.
                    if (pathAsString.Replace(".", "").Length+1==pathAsString.Length)
                        continue;

                    // Relevant parents can share ancestors, so only the first getter found for a
                    // kind is stored.
                    if (!relevantParentGetters.ContainsKey(kind))
                    {
                        relevantParentGetters[kind]="source"+pathAsString;
                    }
                }
            }
            return relevantParentGetters;
        }

        /// <summary>
        /// Returns the kinds that stand as separate parents of sourceKind. For a link kind it
        /// gathers the relevant parents of every key's parenthood kind and merges them. The merge
        /// groups candidates by their base kind, and where one candidate turns out to be an
        /// ancestor of a kept one, or the reverse, only the descendant stays.
        /// </summary>
        public static UniqueList<Kind> GetRelevantParentKinds(HeapNode roleNode, Kind sourceKind, BaseTransaction transaction)
        {
            // Tree and heap kinds count as relevant parents themselves and end the recursion. Only
            // kinds are transparent and defer to their parent kind.
            if (sourceKind is TreeKind)
            {
                return new UniqueList<Kind>(new Kind[]{sourceKind});
            }

            if (sourceKind is OnlyKind)
            {
                return GetRelevantParentKinds(roleNode, ((OnlyKind)sourceKind).GetParentKind(transaction), transaction);
            }
            
            if (sourceKind is HeapKind)
            {
                return new UniqueList<Kind>(new Kind[]{sourceKind});
            }

            // Any other kind is taken to be a link kind, and the cast below throws
            // InvalidCastException if it is not.
            UniqueList<Kind> relevantParentKinds = new UniqueList<Kind>();

            // Records, for each kept parent kind, the base kind it was merged under, so later
            // candidates can be compared by contributor.
            Dictionary<Kind, Kind> parentsContributors = new Dictionary<Kind, Kind>();
                
            LinkKind linkKind = (LinkKind)sourceKind;

            foreach (KeyKind keyKind in linkKind.KeyKinds[transaction])
            {
                Kind keyKindParenthoodKind = keyKind.ParenthoodKind;

                UniqueList<Kind> parentKinds = GetRelevantParentKinds(roleNode, keyKindParenthoodKind, transaction);

                if (parentKinds==null)
                {
                    return null;
                }

                foreach (Kind parentKind in parentKinds)
                {
                    bool skip = false;

                    // The base kind groups candidates: a new candidate is compared with a kept one
                    // only when one base kind equals, or is an ancestor of, the other.
                    Kind contributor = parentKind.GetBaseKind(transaction);

                    // Iterates over a copy because the loop body may add entries to
                    // relevantParentKinds and remove entries from it.
                    foreach (Kind relevantParentKind in new List<Kind>(relevantParentKinds))
                    {
                        Kind currentContributor = parentsContributors[relevantParentKind];

                        // The new contributor equals the kept one or lies above it, so the kept
                        // entry stays. The candidate is added beside it only when it is neither an
                        // ancestor of the kept entry nor already listed. Equal contributors always
                        // land here.
                        if (isAnAncestorOf(contributor, currentContributor, transaction))
                        {
                            if (!isAnAncestorOf(parentKind, relevantParentKind, transaction) && !relevantParentKinds.Contains(parentKind))
                            {
                                relevantParentKinds.Add(parentKind);
                                parentsContributors[parentKind]=contributor;
                            }
                            skip=true;
                            break;
                        }
                        
                        // Reached only when the new contributor lies strictly below the kept one,
                        // because equal contributors were caught above.
                        if (isAnAncestorOf(currentContributor, contributor, transaction))
                        {
                            // If the kept entry is not an ancestor of the candidate, both are
                            // kept. Otherwise the kept entry is removed and the candidate is
                            // appended, so the more specific kind moves to the end of the list.
                            if (!isAnAncestorOf(relevantParentKind, parentKind, transaction) && !relevantParentKinds.Contains(parentKind))
                            {
                                relevantParentKinds.Add(parentKind);
                                parentsContributors[parentKind]=contributor;
                            }

                            else
                            {
                                relevantParentKinds.Remove(relevantParentKind);
                                relevantParentKinds.Add(parentKind);
                                parentsContributors[parentKind]=contributor;
                            }
                            skip=true;
                            break;
                        }
                    }

                    // A candidate whose contributor is unrelated to every kept contributor starts
                    // its own branch and is always added.
                    if (skip)
                    {
                        continue;
                    }

                    relevantParentKinds.Add(parentKind);
                    parentsContributors[parentKind]=contributor;
                }
            }

            return relevantParentKinds;
        }

        /// <summary>
        /// Node-level counterpart of GetRelevantParentKinds with the same merge rules. Candidates
        /// are grouped by the base kind of each node's kind, and ancestry is checked on actual
        /// parent nodes. Unlike the kind version, a heap node is not its own relevant parent but
        /// defers to its contributor node.
        /// </summary>
        public static List<Node> GetRelevantParentNodes(HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            if (sourceNode is TreeNode)
            {
                return new List<Node>(new Node[]{sourceNode});
            }

            if (sourceNode is OnlyNode)
            {
                return GetRelevantParentNodes(roleNode, ((OnlyNode)sourceNode).GetParent(transaction), transaction);
            }

            if (sourceNode is HeapNode)
            {
                return GetRelevantParentNodes(roleNode, ((HeapNode)sourceNode).GetContributor(transaction), transaction);
            }

            List<Node> relevantParentNodes = new List<Node>();

            Dictionary<Node, Kind> parentsContributors = new Dictionary<Node, Kind>();

            LinkNode linkNode = (LinkNode)sourceNode;
            LinkKind linkKind = linkNode.GetLinkKind(transaction);

            foreach (KeyKind keyKind in linkKind.KeyKinds[transaction])
            {
                Node keyNode = linkNode.GetNode(keyKind, transaction);

                List<Node> parentNodes = GetRelevantParentNodes(roleNode, keyNode, transaction);
                
                if (parentNodes==null)
                {
                    return null;
                }

                foreach (Node parentNode in parentNodes)
                {
                    bool skip = false;

                    Kind contributor = parentNode.GetKind(transaction).GetBaseKind(transaction);

                    foreach (Node relevantParentNode in new List<Node>(relevantParentNodes))
                    {
                        Kind currentContributor = parentsContributors[relevantParentNode];

                        if (isAnAncestorOf(contributor, currentContributor, transaction))
                        {
                            if (!isAnAncestorOf(parentNode, relevantParentNode, transaction) && !relevantParentNodes.Contains(parentNode))
                            {
                                relevantParentNodes.Add(parentNode);
                                parentsContributors[parentNode]=contributor;
                            }
                            skip=true;
                            break;
                        }
                        
                        if (isAnAncestorOf(currentContributor, contributor, transaction))
                        {
                            if (!isAnAncestorOf(relevantParentNode, parentNode, transaction) && !relevantParentNodes.Contains(parentNode))
                            {
                                relevantParentNodes.Add(parentNode);
                                parentsContributors[parentNode]=contributor;
                            }

                            else
                            {
                                // The replacement here keeps the kept node's position in the list,
                                // whereas the kind version removes the entry and appends.
                                int index = relevantParentNodes.IndexOf(relevantParentNode);
                                relevantParentNodes[index]=parentNode;
                                parentsContributors[parentNode]=contributor;
                            }
                            skip=true;
                            break;
                        }
                    }

                    if (skip)
                    {
                        continue;
                    }
                    
                    relevantParentNodes.Add(parentNode);
                    parentsContributors[parentNode]=contributor;
                }
            }

            return relevantParentNodes;
        }

        /// <summary>
        /// Resolves the typed rule set key kind to data kinds by matching codes in the writable
        /// node set. The base link kind becomes the child and the key parent kind becomes the
        /// parent. The cast requires the first code to name a link kind.
        /// </summary>
        public static Kind GetLostDegreeOfFreedom(HeapNode roleNode, Norrizo.Ralvivia.TypedRuleSet.KeyKind rsKeyKind, BaseTransaction transaction)
        {
            Data.NodeSet nodeSet = rsKeyKind.TypedRuleSet.WritableNodeSet.NodeSet;

            LinkKind childKind = (LinkKind)nodeSet.FindKind(rsKeyKind.BaseLinkKind.Code, transaction);
            Kind parentKind = nodeSet.FindKind(rsKeyKind.KeyParentKind.Code, transaction);

            return GetLostDegreeOfFreedom(roleNode, childKind, parentKind, transaction);
        }

        /// <summary>
        /// Finds the single relevant parent that the child link kind has and the parent kind lacks.
        /// For example, child {A, B} against parent {A} gives B. {A, B, C} against {A} gives null
        /// at the second miss, and {A} against {A} gives null because nothing is lost.
        /// </summary>
        public static Kind GetLostDegreeOfFreedom(HeapNode roleNode, LinkKind childKind, Kind parentKind, BaseTransaction transaction)
        {
            List<Kind> lostRelevantParentKinds = new List<Kind>();

            UniqueList<Kind> relevantParentKinds = GetRelevantParentKinds(roleNode, parentKind, transaction);
            UniqueList<Kind> relevantChildKinds = GetRelevantParentKinds(roleNode, childKind, transaction);

            if (relevantParentKinds==null || relevantChildKinds==null)
            {
                return null;
            }

            foreach (Kind relevantChildKind in relevantChildKinds)
            {
                if (!relevantParentKinds.Contains(relevantChildKind))
                {
                    // A second missing kind ends the search at once, so the list never holds more
                    // than one entry.
                    if (lostRelevantParentKinds.Count>=1)
                    {
                        return null;
                    }
                    lostRelevantParentKinds.Add(relevantChildKind);
                }
            }

            if (lostRelevantParentKinds.Count==1)
            {
                return lostRelevantParentKinds[0];
            }

            else
            {
                return null;
            }
        }

        /// <summary>
        /// Joins the codes on the first path from childKind up to ancestorKind with dots, childKind
        /// first. Returns null when no path exists, and an empty string when childKind is the root
        /// and ancestorKind is a root too.
        /// </summary>
        static private string findAPathAsString(Kind childKind, Kind ancestorKind, BaseTransaction transaction)
        {
            List<Kind> results = findAPath(childKind, ancestorKind, transaction);

            if (results==null)
            {
                return null;
            }

            string pathAsString="";

            foreach (Kind kind in results)
            {
                if (pathAsString.Length>0)
                {
                    pathAsString+=".";
                }

                pathAsString+=kind.GetCode(transaction);
            }

            return pathAsString;
        }

        /// <summary>
        /// Searches upward depth-first from childKind and returns the kinds from childKind to
        /// ancestorKind, both included, along the first branch that succeeds. The root itself is
        /// never included: reaching it gives an empty tail when ancestorKind is a root, and a dead
        /// end otherwise.
        /// </summary>
        static private List<Kind> findAPath(Kind childKind, Kind ancestorKind, BaseTransaction transaction)
        {
            List<Kind> result = new List<Kind>();

            if (childKind.IsRoot)
            {
                if (ancestorKind.IsRoot)
                {
                    return result;
                }
                return null;
            }

            result.Add(childKind);

            // Checked after the root test, so a root ancestorKind is matched by the root branch
            // and never here.
            if (childKind.Equals(ancestorKind))
            {
                return result;
            }

            List<Kind> parentKinds = new List<Kind>();

            if (childKind is TreeKind)
            {
                parentKinds.Add(((TreeKind)childKind).GetParentKind(transaction));
            }

            else if (childKind is OnlyKind)
            {
                parentKinds.Add(((OnlyKind)childKind).GetParentKind(transaction));
            }

            else if (childKind is HeapKind)
            {
                // A heap kind may list several contributor kinds, and a link kind adds one
                // parenthood kind per key, so these become alternative branches tried in order.
                parentKinds.AddRange(((HeapKind)childKind).GetContributorKinds(transaction)[transaction]);
            }

            else if (childKind is LinkKind)
            {
                foreach (KeyKind keyKind in ((LinkKind)childKind).KeyKinds[transaction])
                {
                    parentKinds.Add(keyKind.ParenthoodKind);
                }
            }

            else
            {
                throw new NotImplementedException("Unexpected childKind: "+childKind);
            }

            foreach (Kind parentKind in parentKinds)
            {
                // The first parent that reaches the ancestor wins and later parents are not
                // explored, so the path need not be the shortest.
                List<Kind> result2 = findAPath(parentKind, ancestorKind, transaction);
                
                if (result2!=null)
                {
                    result.AddRange(result2);
                    return result;
                }
            }

            return null;
        }
        
        /// <summary>
        /// True when kind1 equals kind2 or is reached by walking up from kind2, with each step
        /// reduced to its base kind. Tree and only kinds have one parent, and a heap kind succeeds
        /// if any contributor leads to kind1. Link kinds and the root end the walk with false.
        /// </summary>
        static private bool isAnAncestorOf(Kind kind1, Kind kind2, BaseTransaction transaction)
        {
            // Runs before the null test, so kind1 must be non-null while kind2 may be null.
            if (kind1.Equals(kind2))
            {
                return true;
            }

            if (kind2==null || kind2.IsRoot)
            {
                return false;
            }

            if (kind2 is OnlyKind)
            {
                return isAnAncestorOf(kind1, ((OnlyKind)kind2).GetParentKind(transaction).GetBaseKind(transaction), transaction);
            }

            if (kind2 is TreeKind)
            {
                return isAnAncestorOf(kind1, ((TreeKind)kind2).GetParentKind(transaction).GetBaseKind(transaction), transaction);
            }

            if (kind2 is HeapKind)
            {
                foreach (Kind contributorKind in ((HeapKind)kind2).GetContributorKinds(transaction)[transaction])
                {
                    if (isAnAncestorOf(kind1, contributorKind.GetBaseKind(transaction), transaction))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same walk for nodes, following actual parent and contributor nodes without base-kind
        /// reduction. A heap node has one contributor, so the walk is a single chain.
        /// </summary>
        static private bool isAnAncestorOf(Node node1, Node node2, BaseTransaction transaction)
        {
            if (node1.Equals(node2))
            {
                return true;
            }

            if (node2==null || node2.GetIsRoot(transaction))
            {
                return false;
            }

            if (node2 is OnlyNode)
            {
                return isAnAncestorOf(node1, ((OnlyNode)node2).GetParent(transaction), transaction);
            }

            if (node2 is TreeNode)
            {                
                return isAnAncestorOf(node1, ((TreeNode)node2).GetParent(transaction), transaction);
            }

            if (node2 is HeapNode)
            {
                return isAnAncestorOf(node1, ((HeapNode)node2).GetContributor(transaction), transaction);
            }
            
            return false;
        }
    }
}
