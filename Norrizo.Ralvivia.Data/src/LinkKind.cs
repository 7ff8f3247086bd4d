/*
 * Models a kind whose primary key is built from several parent kinds, one KeyKind per parent, read
 * through the transaction-scoped KeyKinds list. The key kinds feed the parent relations, the node
 * indexers, the PK features and the empty parents dictionary, each time taken in KeyKinds order.
 * That same order fixes where each parent's key values sit in a composite key, which FindNodeByPK
 * relies on to resolve parents before looking up the link node. After a transaction, a complete
 * link kind checks its states and key kind versions, then runs every combination of concrete
 * parent modes through LinkParentConstraints. Node lookups go through the base kind's node
 * dictionary while holding the NodeSet lazy-loading semaphore.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data.ListsKind;
using System.Linq;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// Kind characterized by primary key composite
	/// </summary>
	public class LinkKind : Kind
    {
        #region members
        /// <summary>
        /// Set only by the constructor and never reassigned afterwards.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private KeyKindList keyKinds;

        public KeyKindList KeyKinds { get { return keyKinds; } }
        /// <summary>
        /// Casts the base ParentConstraints; the constructor stores a LinkParentConstraints in
        /// parentCstrs, and any other type there would make this cast throw InvalidCastException.
        /// </summary>
        public LinkParentConstraints LinkParentConstraints { get { return (LinkParentConstraints)ParentConstraints; } }

        public override List<IKindRelation> GetAllParentRelations(bool includeStates, BaseTransaction transaction)
        {
            // The result is the base kind's relations followed by one entry per key kind, since
            // each KeyKind also acts as a parent relation; includeStates is only passed on to the
            // base.
            List<IKindRelation> result = base.GetAllParentRelations(includeStates, transaction);
            foreach (KeyKind keyKind in KeyKinds[transaction])
                result.Add(keyKind);
            return result;
        }
        #endregion members

        #region Indexers/GetParent methods
        /// <summary>
        /// Use to get the value of each parent relation.
        /// For Kind A -> B indexer should be able to retrive B from A.
        /// Functionnaly, a GroupOfNodesIndexer is a part of LinkKind index,
        /// and should return EXACTLY a value for each of its INodeValueindexers
        /// </summary>
        /// <param name="includeStates">should indexers relation to states are returned too</param>
        /// <returns></returns>
        public override List<INodeValueIndexer> GetAllParentNodeIndexer(bool includeStates, BaseTransaction transaction)
        {
            // Unlike GetAllParentRelations, the base list is not used: key kinds come first, in
            // KeyKinds order, then states when includeStates is true, so two key kinds and one
            // state give [key1, key2, state].
            List<INodeValueIndexer> result = new List<INodeValueIndexer>();
            foreach (KeyKind keyKind in KeyKinds[transaction])
                result.Add(keyKind);
            if (includeStates)
                foreach (State state in States[transaction])
                    result.Add(state);
            return result;
        }
        #endregion Indexers/GetParent methods

        #region constructors
        /// <summary>
        /// create a Link Kind directly in database specifing its name
        /// </summary>
        /// <param name="name"></param>
        public LinkKind(NodeSet nodeSet, BaseTransaction transaction, string name, KindType kindType)
            : base(nodeSet, transaction, name, kindType)
        {
            // keyKinds stays null until this line runs, so it is unset for the whole base
            // constructor.
            this.keyKinds = new KeyKindList(this);
            this.parentCstrs = new LinkParentConstraints(this);
        }

        #endregion constructors

        #region Kind management
		protected override void checkKindConstraintsAfterTransaction(BaseTransaction transaction)
		{
            base.checkKindConstraintsAfterTransaction(transaction);
			// Link-specific checks are skipped while the kind is incomplete, which by
			// GetIsComplete means fewer than two key kinds or an incomplete base.
			if (GetIsComplete(transaction))
			{
                foreach (State state in States[transaction])
                {
					// Contains is asked with the state's kind and version together; a state found
					// this way among the key kinds rejects the transaction with ArgumentException.
					if(KeyKinds.Contains(state.GetStateKind(transaction),state.GetVersion(transaction), transaction))
                    {
                        throw new ArgumentException(state.ToString(transaction) + " has the same name than a keyKind.");
                    }
                }

                foreach (KeyKind keyKind in KeyKinds[transaction])
                {
                     // Every key kind must carry a non-null version before the pairwise version
                     // comparison below.
                     if (keyKind.GetVersion(transaction) == null)
                    {
                        throw new ApplicationErrorException("HasNullVersion", keyKind.ToString(transaction));
                    }
                    Kind baseKindOfKeyKind = keyKind.ParenthoodKind.GetBaseKind(transaction);
                    // Pairwise check over all key kinds: two distinct key kinds whose parenthood
                    // kinds have a common mode kind must not use the same version, e.g. both at
                    // version "A" throws AlreadyUsedVersion.
                    foreach (KeyKind keyKind2 in KeyKinds[transaction])
                    {
                        if (keyKind2 != keyKind && keyKind2.ParenthoodKind.HasCommonModeKindWith(keyKind.ParenthoodKind, transaction)
                            && keyKind2.GetVersion(transaction) == keyKind.GetVersion(transaction))
                        {
                            throw new ApplicationErrorException("AlreadyUsedVersion" ,keyKind2.ToString(transaction), keyKind.ToString(transaction));
                        }
                    }
                }
                // Runs last, only once states and versions have passed.
                checkLinkModesConsistency(transaction);
			}
		}

        private void checkLinkModesConsistency(BaseTransaction transaction)
        {
            //this method checks that a store row can be inserted into
            //only one leaf of link leaves tree

            //we build a dictionnary for which, for each leaf of leafTree, we put its directChildKind from basekind

            Dictionary<KeyKind, List<Kind>> leaves = GetFinalModes(transaction);

            //leaves dictionary allows to check two by two (cross leaf directChildKind) that store rows should not be inserted in more than one @leavesRow
            foreach (Dictionary<KeyKind, Kind> keyKindDictionnary in ParentCrossing(leaves))
            {
                // Each combination picks one concrete mode kind per key kind, so the number
                // checked is the product of the leaf list sizes; the first non-null result aborts
                // with a ConstraintException whose suggestion lists the conflicting kinds.
                string conflictedKinds = this.LinkParentConstraints.GetConflictedKinds(keyKindDictionnary, transaction);
                if (conflictedKinds!=null)
                {
                    ConstraintException constraint = new ConstraintException("SeveralLinksForSameParents", ToString(transaction));
                    constraint.AddSuggestion("SeveralLinksForSameParentsSuggestion", conflictedKinds);
                    throw constraint;
                }
            }
        }

        private Dictionary<KeyKind, List<Kind>> GetFinalModes(BaseTransaction transaction)
        {
            // Maps every key kind to the non-abstract kinds among its parenthood kind's
            // GetAllModeKinds; a key kind with no concrete mode gets an empty list, which makes
            // ParentCrossing return no combinations.
            Dictionary<KeyKind, List<Kind>> leaves = new Dictionary<KeyKind, List<Kind>>();
            foreach(KeyKind keyKind in KeyKinds[transaction])
            {
                List<Kind> returnKinds = new List<Kind>();
                foreach (Kind parentKind in keyKind.ParenthoodKind.GetAllModeKinds(transaction))
                {
                    if (!parentKind.GetIsAbstract(transaction))
                    {
                        returnKinds.Add(parentKind);
                    }
                }
                // Dictionary.Add throws ArgumentException if the same KeyKind object appears twice
                // in KeyKinds.
                leaves.Add(keyKind, returnKinds);
            }
            return leaves;
        }

        /// <summary>
        /// this method crosses leaf list and return all possible dictionary for each
        /// combination of (directChildKind,keyKind)
        /// </summary>
        /// <param name="leaves"></param>
        /// <returns></returns>
        private static List<Dictionary<KeyKind, Kind>> ParentCrossing(Dictionary<KeyKind,List<Kind>> leaves)
        {

            // Builds the cartesian product one key kind at a time from a single empty combination.
            // Example: A -> [a1, a2], B -> [b1] gives {A:a1}, {A:a2}, then {A:a1,B:b1},
            // {A:a2,B:b1}. With no key kinds the result is one empty dictionary.
            List<Dictionary<KeyKind, Kind>> combinationList = new List<Dictionary<KeyKind, Kind>>();
            combinationList.Add(new Dictionary<KeyKind, Kind>());

            foreach (KeyKind currentKeyKind in leaves.Keys)
            {
                // The copy is needed because combinationList is cleared and refilled while the
                // previous round is still being iterated.
                List<Dictionary<KeyKind, Kind>> tempCombinationList = new List<Dictionary<KeyKind, Kind>>(combinationList);
                combinationList.Clear();
                foreach (Dictionary<KeyKind, Kind> combination in tempCombinationList)
                    foreach (Kind leafKind in leaves[currentKeyKind])
                    {
                        // Each new combination is a fresh copy, so extending it never alters the
                        // prefix shared with sibling combinations.
                        Dictionary<KeyKind, Kind> newCombination = new Dictionary<KeyKind,Kind>(combination);
                        newCombination.Add(currentKeyKind, leafKind);
                        combinationList.Add(newCombination);
                    }
            }
            return combinationList;
        }

        /// <summary>
        /// unregister KindInParent, then deletes the KeyKinds of a base kind
        /// </summary>
        /// <param name="transaction"></param>
        protected override void unregisterKindInParents(BaseTransaction transaction)
        {
            // Key kinds are deleted only for the base kind and only after the base unregistration;
            // non-base kinds leave them in place.
            base.unregisterKindInParents(transaction);
            if (IsBaseKind)
                foreach (KeyKind keyKind in KeyKinds[transaction])
                    keyKind.delete(transaction);
        }
        #endregion Kind management

        #region GetEmptyParentsDictionnary
        /// <summary>
        /// Return an ordeder dictionary whose keys are the relations that have to be feeded
        /// prior to this LinkKind.
        /// The order of keys is the order of relations feeding.
        /// </summary>
        /// <returns></returns>
        internal override IDictionary<object, NodeGuid> getEmptyParentsDictionary(BaseTransaction transaction)
        {
            IDictionary<object, NodeGuid> dic = base.getEmptyParentsDictionary(transaction);
            // Key kinds are appended after the base entries in KeyKinds order, each with a null
            // NodeGuid.
            foreach (KeyKind keyKind in KeyKinds[transaction])
                dic.Add(keyKind, null);
            return dic;
        }
        #endregion GetEmptyParentsDictionnary

		#region GetIsComplete / GetIsAbstract / IsCompliant / getKindFeaturesOfPK / GetKeyKindKeyIndices / AmbiguousKeys
		public override bool GetIsComplete(BaseTransaction transaction)
		{
			// Two or more key kinds are required; a link kind with a single key kind is never
			// complete.
			return base.GetIsComplete (transaction) && KeyKinds.GetCount(transaction) > 1;
		}

		public override bool GetIsAbstract(BaseTransaction transaction)
		{
            // Non-implementable constraints make the kind abstract outright. Otherwise it returns
            // false at the first mode kind whose constraints are not implementable, true when at
            // least one mode kind exists and all are implementable, and false when there are none;
            // foreach casts each mode kind to LinkKind.
            if (LinkParentConstraints.GetIsImplementable(transaction))
            {
                bool leavesAreAbstracts = false;
                foreach (LinkKind leaf in GetModeKinds(transaction))
                {
                    if (!leaf.LinkParentConstraints.GetIsImplementable(transaction)) return false;
                    leavesAreAbstracts = true;
                }
                return leavesAreAbstracts;
            }
            else
                return true;
		}

        /// <summary>
        /// return true if parent has a link child with validates wth keyKind
        /// </summary>
        /// <param name="keyKind"></param>
        /// <param name="parent"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
		public bool IsCompliant(KeyKind keyKind , Kind parent, BaseTransaction transaction)
		{
            
            // Returns true at the first link child listed by parent's ChildConstraints for keyKind
            // for which Is(link) holds; an empty list gives false.
            foreach (LinkKind link in parent.ChildConstraints.GetLinkChildren(keyKind, transaction))
            {
                if (Is(link, transaction))
                {
                    return true;
                }
            }
            return false;
		}

        protected override List<IKindFeature> getKindFeaturesOfPK(BaseTransaction transaction)
        {
            List<IKindFeature> returnKeyKinds = new List<IKindFeature>();
            foreach (KeyKind kind in KeyKinds[transaction])
                returnKeyKinds.Add(kind);
            return returnKeyKinds;
        }
        internal List<int> GetKeyKindKeyIndices(KeyKind keyKind, BaseTransaction transaction)
        {
            // The result holds the positions of keyKind's key columns in the composite PK, which
            // concatenates each key kind's absolute parent key list in KeyKinds order; a match
            // needs equal parenthood kind and equal version. Example: key kinds P with 2 keys and
            // Q with 1 give [0, 1] for P and, with i at 2 after P, [2] for Q. An unmatched key
            // kind throws ArgumentException.
            List<int> result = new List<int>();
            int i = 0;
            foreach (KeyKind p in KeyKinds[transaction])
            {
                if (p.ParenthoodKind.Equals(keyKind.ParenthoodKind)
                    && p.GetVersion(transaction) == keyKind.GetVersion(transaction))
                {
                    for (int index = i; index < i + p.ParenthoodKind.GetAbsoluteParentKindKeyList(transaction).Count; index++)
                        result.Add(index);

                    return result;
                }

                else
                    i += p.ParenthoodKind.GetAbsoluteParentKindKeyList(transaction).Count;
            }
            throw new ArgumentException(keyKind.ToString(transaction) + " not found.");
        }

        internal List<Kind> AmbigousKeys(BaseTransaction transaction)
        {
            List<Kind> keys = new List<Kind>();
            List<Kind> ambigousKeys = new List<Kind>();
            // First pass: a parenthood kind used by more than one key kind is ambiguous and is
            // recorded once.
            foreach (KeyKind keyKind in KeyKinds[transaction])
            {
                Kind keyKindParent = keyKind.ParenthoodKind;
                if (keys.Contains(keyKindParent))
                {
                    if (!ambigousKeys.Contains(keyKindParent))
                    {
                        ambigousKeys.Add(keyKindParent);
                    }
                }
                else
                {
                    keys.Add(keyKindParent);
                }
            }

            // Second pass: within one key kind's absolute parent key list, a kind occurring more
            // than once is also ambiguous; keys is cleared per key kind, so repeats across
            // different key kinds do not count here.
            foreach (KeyKind keyKind in KeyKinds[transaction])
            {
                keys.Clear();
                foreach (Kind key in keyKind.ParenthoodKind.GetAbsoluteParentKindKeyList(transaction))
                {
                    if (keys.Contains(key))
                    {
                        if (!ambigousKeys.Contains(key))
                        {
                            ambigousKeys.Add(key);
                        }
                    }
                    else
                    {
                        keys.Add(key);
                    }
                }
            }
            return ambigousKeys;
        }
		#endregion GetIsComplete / GetIsAbstract / IsCompliant

		#region nodes management
        /// <summary>
		/// *************************************Link specific*************************
		/// return a node adapted to this kind, build with its primary key
		/// and nodes created from parent kind
		/// </summary>
		/// <returns></returns>
		public LinkNode GetNode(BaseTransaction transaction, params Node[] parentNodes)
		{
            if (GetIsDeleted(transaction))
            {
                throw new ArgumentException(ToString(transaction) + " is deleted.");
            }
            // The number of parent nodes must equal the key kind count, otherwise
            // ArgumentException.
            if (parentNodes.Length != KeyKinds.GetCount(transaction))
            {
                throw new ArgumentException("Provided parent nodes do not match with " + ToString(transaction) + " keyKinds.");
            }
			try
			{
                // The wait here and the Release in finally bracket the lookup, so the semaphore is
                // released on the found, not-found and exception paths.
                NodeSet.lazyLoadingSemaphore.WaitOne();

                List<Node> parentNodesBis = parentNodes[0].Children(KeyKinds[0, transaction], transaction);
                // Parent nodes go into the indexer in the order given; FindNodeByPK supplies them
                // in KeyKinds order.
                GroupOfNodesIndexer indexer = new GroupOfNodesIndexer(parentNodes, transaction);
                NodeGuid tNode;
                // The lookup uses the base kind's dictionary, so every kind with the same base
                // kind shares one node table; no entry gives null rather than an exception.
                if (GetBaseKind(transaction)._baselink_NodeDictionnary.TryGetValue(indexer, out tNode, transaction))
                {
                    return (LinkNode)tNode.GetNode(transaction);
                }
                else
                {
                    return null;
                }
			}
			finally
			{
                NodeSet.lazyLoadingSemaphore.Release();
			}
		}

        /// <summary>
        /// Get link node by it's primary key
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        protected override Node FindNodeByPK(BaseTransaction transaction, List<Object> keys)
        {
            List<Node> parentNodes = new List<Node>();
            foreach (KeyKind keyKind in KeyKinds[transaction])
            {
                // Each key kind's slice of keys is resolved through its parenthood kind's
                // FindNodeByPK; a missing parent returns null at once, and a keys list shorter
                // than the composite key makes the indexer throw ArgumentOutOfRangeException.
                Node parentNode = findParentNode(keys, keyKind, transaction);
                if (parentNode == null)
                {
                    return null;
                }
                parentNodes.Add(parentNode);
            }
            return GetNode(transaction, parentNodes.ToArray());
        }
        private Node findParentNode(List<Object> keys, KeyKind keyKind, BaseTransaction transaction)
        {
            // Example: keys [10, 20, 30] and indices [2] give parentKeys [30].
            List<int> itemIndices = GetKeyKindKeyIndices(keyKind, transaction);
            List<Object> parentKeys = new List<Object>();
            foreach (int index in itemIndices)
                parentKeys.Add(keys[index]);
            
            return keyKind.ParenthoodKind.FindNodeByPK(transaction, parentKeys);
        }
		#endregion nodes management
        /// <summary>
        /// this method sort key by given key (ambigous kinds are passe only once,
        /// and differences in versions are honored
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public override List<Kind> GetAbsoluteParentKindKeyList(BaseTransaction transaction, List<string> versions)
        {
            List<Kind> result = new List<Kind>();
            // Concatenates each key kind's parenthood key list in KeyKinds order, the layout whose
            // offsets GetKeyKindKeyIndices computes. When versions is non-null, each key kind's
            // version is added after its recursive call, so versions gathered by nested link
            // parents come before that key kind's own.
            foreach (KeyKind keyKind in KeyKinds[transaction])
            {
                result.AddRange(keyKind.ParenthoodKind.GetAbsoluteParentKindKeyList(transaction, versions));
                if (versions != null)
                {
                    versions.Add(keyKind.GetVersion(transaction));
                }
            }
            return result;
        }
    }

}
