/*
 * Works out which concrete mode of a link kind fits a given set of parents, one parent per key
 * kind, and reports ambiguous cases. The FindModeLinkKind overloads take parent nodes, node guids,
 * kinds by rank or kinds by key, and convert their input towards either the guid form or the
 * kind-dictionary form. Those two forms scan every non-abstract mode of the child kind, skip any
 * mode that Is one already kept, test the rest with the matching isACompatibleMode overload, and
 * pass the survivors to getSingleLinkKind, which demands exactly one. GetConflictedKinds runs a
 * similar scan but returns a readable report instead of throwing. Per-key parent constraints live
 * in the KeyKindConstraints object created in the constructor.
 */
namespace Norrizo.Ralvivia.Data
{
    using System;
    using System.Collections.Generic;
    using Norrizo.Ralvivia.Multithreading;
    using Norrizo.Ralvivia.Data.ListsKind;
    using System.Diagnostics;

    public class LinkParentConstraints : ParentConstraints
    {
        #region Fields

        /// <summary>
        /// Per-key-kind parent constraints of the child link kind, created once in the constructor;
        /// isACompatibleMode reads them through other modes'
        /// LinkParentConstraints.KeyKindConstraints.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private KeyKindConstraints keyKindConstraints;

        #endregion Fields

        #region Constructors

        internal LinkParentConstraints(LinkKind childKind) : base(childKind) 
        {
            this.keyKindConstraints = new KeyKindConstraints(childKind);
        }

        #endregion Constructors

        #region Properties

        public LinkKind ChildLinkKind
        {
            get => (LinkKind)this.ChildKind;
        }

        public KeyKindConstraints KeyKindConstraints
        {
            get => this.keyKindConstraints;
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Extends the base result with one entry per key kind of the child link, in the order
        /// KeyKinds yields them, so a link with two keys adds two kinds.
        /// </summary>
        public override List<Kind> GetAllParentKinds(bool includeStates, BaseTransaction transaction)
        {
            List<Kind> ks = base.GetAllParentKinds(includeStates, transaction);
            foreach (KeyKind k in this.ChildLinkKind.KeyKinds[transaction])
            {
                ks.Add(this.keyKindConstraintsDictionary[k, transaction]);
            }
            return ks;
        }

        public bool GetIsImplementable(BaseTransaction transaction)
            => this.getReadableContent(transaction).linkKind_IsImplementable;

        public void SetIsImplementable(bool value, BaseTransaction transaction)
            => this.getEditableContent(transaction).linkKind_IsImplementable = value;

        /// <summary>
        /// Returns null when at most one mode is compatible; otherwise it returns the parent kinds'
        /// codes in braces, then a blank line, then one line per conflicting mode. For example,
        /// parents A and B matching modes M1 and M2 give "{A, B}:", a blank line, "  &gt; M1" and "
        /// &gt; M2".
        /// </summary>
        public string GetConflictedKinds(Dictionary<KeyKind, Kind> parentKinds, BaseTransaction transaction)
        {
            List<LinkKind> linkKinds = new List<LinkKind>();
            // Starts from the base kind's modes rather than only this child kind's, and considers
            // only modes whose key constraints are complete.
            foreach (LinkKind linkMode in this.ChildKind.GetBaseKind(transaction).GetAllModeKinds(transaction))
            {
                if (!linkMode.GetIsAbstract(transaction) && linkMode.LinkParentConstraints.KeyKindConstraints.GetIsComplete(transaction))
                {
                    bool alreadyContains = false;
                    // A mode is skipped when it Is a mode already kept, so which modes survive
                    // depends on the order GetAllModeKinds returns.
                    foreach (LinkKind linkKind in linkKinds)
                    {
                        if (linkMode.Is(linkKind, transaction)) { alreadyContains = true; break; }
                    }
                    if (!alreadyContains && isACompatibleMode(linkMode, parentKinds, transaction))
                    {
                        linkKinds.Add(linkMode);
                    }
                }
            }

            if (linkKinds.Count <= 1)
            {
                return null;
            }
            string s = "{";
            foreach (Kind parentKind in parentKinds.Values)
            {
                s += parentKind.GetCode(transaction);
                s += ", ";
            }
            // Drops the trailing ", " before closing the brace.
            s = s.Substring(0, s.Length - 2) + "}:";
            s += Environment.NewLine;
            foreach (Kind conflictedKind in linkKinds)
            {
                s += Environment.NewLine;
                s += "  > " + conflictedKind.GetCode(transaction);
            }
            return s;
        }

        /// <summary>
        /// Pairs parentNodes[i] with the i-th key kind, so the list must be in key order and
        /// exactly as long as the key count. A null entry becomes an empty-guid placeholder of that
        /// key's parenthood kind, and isACompatibleMode ignores such placeholders.
        /// </summary>
        public LinkKind FindModeLinkKind(List<Node> parentNodes, BaseTransaction transaction)
        {
            if (parentNodes.Count != this.ChildLinkKind.KeyKinds.GetCount(transaction)) { throw new ArgumentException(parentNodes.Count + " keyKinds provided for " + this.ChildKind.ToString(transaction) + ", where " + this.ChildLinkKind.KeyKinds.GetCount(transaction) + " were expected."); }
            var parentNodeGuids = new List<LinkKeyKindNode>();
            for (int i = 0; i < parentNodes.Count; i++)
            {
                KeyKind keyKind = this.ChildLinkKind.KeyKinds[i, transaction];
                if (parentNodes[i] != null)
                {
                    parentNodeGuids.Add(new LinkKeyKindNode(keyKind, NodeGuid.Get(parentNodes[i], transaction)));
                }
                else // no parent for this child link kind key!
                {
                    parentNodeGuids.Add(new LinkKeyKindNode(keyKind, NodeGuid.Get(Guid.Empty, keyKind.ParenthoodKind, transaction)));
                }
            }
            return this.FindModeLinkKind(parentNodeGuids, transaction);
        }

        /// <summary>
        /// Returns the child kind itself when it has no mode kinds. Otherwise it keeps the
        /// non-abstract modes whose constraints match every loaded parent, and getSingleLinkKind
        /// throws if none or several remain.
        /// </summary>
        public LinkKind FindModeLinkKind(IEnumerable<LinkKeyKindNode> parentNodes, BaseTransaction transaction)
        {
            if (this.ChildKind.GetModeKinds(transaction).Count == 0)
            {
                return this.ChildLinkKind;
            }
            List<LinkKind> linkModes = new List<LinkKind>();
            foreach (LinkKind linkMode in this.ChildKind.GetAllModeKinds(transaction))
            {
                if (!linkMode.GetIsAbstract(transaction))
                {
                    bool alreadyContains = false;
                    foreach (LinkKind linkKind in linkModes)
                    {
                        if (linkMode.Is(linkKind, transaction)) { alreadyContains = true; break; }
                    }
                    if (!alreadyContains && isACompatibleMode(linkMode, parentNodes, transaction))
                    {
                        linkModes.Add(linkMode);
                    }
                }
            }
            return this.getSingleLinkKind(linkModes, transaction);
        }

        /// <summary>
        /// Maps each key kind to keyParentKinds[rank - 1], so ranks are 1-based: the list's first
        /// item goes to the rank-1 key. A list shorter than the highest rank throws
        /// ArgumentOutOfRangeException from the list indexer.
        /// </summary>
        public LinkKind FindModeLinkKind(List<Kind> keyParentKinds, BaseTransaction transaction)
        {
            var keyParentKindsDict = new Dictionary<KeyKind, Kind>();
            foreach (KeyKind keyKind in this.ChildLinkKind.KeyKinds[transaction])
            {
                keyParentKindsDict.Add(keyKind, keyParentKinds[keyKind.GetRank(transaction) - 1]);
            }
            return this.FindModeLinkKind(keyParentKindsDict, transaction);
        }

        /// <summary>
        /// Uses the same selection as the guid overload, but compares kinds instead of node
        /// instances through the two-way kind check.
        /// </summary>
        public LinkKind FindModeLinkKind(Dictionary<KeyKind, Kind> keyParentKinds, BaseTransaction transaction)
        {
            if (this.ChildKind.GetModeKinds(transaction).Count == 0)
            {
                return this.ChildLinkKind;
            }
            List<LinkKind> linkModes = new List<LinkKind>();
            foreach (LinkKind linkMode in this.ChildKind.GetAllModeKinds(transaction))
            {
                if (!linkMode.GetIsAbstract(transaction))
                {
                    bool alreadyContains = false;
                    foreach (LinkKind linkKind in linkModes)
                    {
                        if (linkMode.Is(linkKind, transaction)) { alreadyContains = true; break; }
                    }
                    if (!alreadyContains && isACompatibleMode(linkMode, keyParentKinds, transaction))
                    {
                        linkModes.Add(linkMode);
                    }
                }
            }
            return this.getSingleLinkKind(linkModes, transaction);
        }

        /// <summary>
        /// Throws ArgumentException when no mode fits and also when several fit, naming every
        /// candidate. For example, two matches give "2 different compatible modeKinds of X were
        /// found for the provided parents: {'M1', 'M2'}".
        /// </summary>
        private LinkKind getSingleLinkKind(List<LinkKind> linkModes, BaseTransaction transaction)
        {
            if (linkModes.Count == 0)
            {
                throw new ArgumentException(this.ChildKind.ToString(transaction) + " cannot be instantiated with the provided parent nodes.");
            }
            if (linkModes.Count > 1)
            {
                var s = linkModes.Count.ToString() + " different compatible modeKinds of " + this.ChildKind.ToString(transaction) + " were found for the provided parents: {";
                foreach (LinkKind linkMode in linkModes)
                {
                    s += "'" + linkMode.GetCode(transaction) + "', ";
                }
                s = s.Substring(0, s.Length - 2) + "}";
                throw new ArgumentException(s);
            }
            return linkModes[0];
        }

        /// <summary>
        /// Returns false at the first loaded parent node that is not a kind of the mode's
        /// constraint for its key, and true when every node passes or is a placeholder.
        /// </summary>
        private static bool isACompatibleMode(LinkKind mode, IEnumerable<LinkKeyKindNode> parentNodes, BaseTransaction transaction)
        {
            foreach (LinkKeyKindNode parentNode in parentNodes)
            {
                // An empty-guid placeholder stands for a missing parent and constrains nothing.
                if (parentNode.NodeGuid.IsNull)
                {
                    continue;
                }
                // Every other parent node must be loaded before it can be checked; an unloaded one
                // aborts with LazyLoadingException instead of being treated as a mismatch.
                if (parentNode.NodeGuid.IsLoadedAndExists(transaction))
                {
                    if (!parentNode.NodeGuid.GetNode(transaction).Is(mode.LinkParentConstraints.KeyKindConstraints[parentNode.KeyKind, transaction], transaction))
                    {
                        return false;
                    }
                }
                else
                {
                    throw new LazyLoadingException("Called nodes are not loaded");
                }
            }
            return true;
        }

        /// <summary>
        /// A key is accepted when the supplied kind and the mode's constraint are related in either
        /// direction, so a parent kind more general than the constraint still matches. Only keys
        /// present in the dictionary are checked, so an empty dictionary matches any mode.
        /// </summary>
        private static bool isACompatibleMode(LinkKind mode, Dictionary<KeyKind, Kind> parentKinds, BaseTransaction transaction)
        {
            foreach (KeyKind key in parentKinds.Keys)
            {
                if (!parentKinds[key].Is(mode.LinkParentConstraints.KeyKindConstraints[key, transaction], transaction) && !mode.LinkParentConstraints.KeyKindConstraints[key, transaction].Is(parentKinds[key], transaction))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Clears the base constraints first and then the per-key dictionary.
        /// </summary>
        public override void Clear(BaseTransaction transaction)
        {
            base.Clear(transaction);
            this.keyKindConstraintsDictionary.Clear(transaction);            
        }
        #endregion Methods
    }
}
