/*
 * Models one kind of node in a node set as a transactional resource. Its scalar data (code,
 * plural, flags, lazy-loading status, core and mode lists) lives in a KindContent that is read
 * through getReadableContent and written through getEditableContent, and every write also raises
 * the kind's ChangesLevel for the transaction. Fields, triggers, states and child relations are
 * kept in transactional collections over the same DataSource. Each structural edit is also pushed
 * to every loaded node's transactionalNode. Core and mode links form a derivation graph that Is,
 * GetAllModeKinds, GetAllCoreKinds and the topological sorts walk recursively. After a
 * transaction, CheckConstraintsAfterTransaction runs the kind checks once the change level has
 * reached KindInvalidated.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Threading;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data.ListsKind;

namespace Norrizo.Ralvivia.Data
{
    //DebuggerDisplay enable us to see what is the Kind in the debug mode.
    [DebuggerDisplay("{_debugIdentifier}")]
    public abstract class Kind : TransactionalResource, IDisposable
    {
        #region Parent properties
        /// <summary>
        /// Owning node set, assigned once in the constructor. It supplies the kinds dictionary, the
        /// lazy-loading parameters and semaphore, the root kind and the constraints mode.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private NodeSet nodeSet;
        /// <summary>
        /// Released and set to null by Dispose(true). It is exposed through the ParentConstraints
        /// property.
        /// </summary>
        protected ParentConstraints parentCstrs;
        /// <summary>
        /// Created as the very last step of the constructor with this kind as owner, and released
        /// by Dispose(true).
        /// </summary>
        private ChildConstraints childCstrs;
        /// <summary>
        /// Fixed at construction. Base makes IsBaseKind true and ends the getMainCoreKind descent.
        /// Mode makes GetIsComplete also require a complete first core kind.
        /// </summary>
        private KindType kindType;
        /// <summary>
        /// This wrapper and the ones below are built once in the constructor with this kind as
        /// owner. The matching properties return them unchanged, and callers index them by
        /// transaction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ReadOnlyTreeKindList childTrees;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ReadOnlyOnlyKindList childOnlies;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private FieldList fields;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TriggerList triggers;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ParentStateList states;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ReadOnlyStateList childStates;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ReadOnlyKeyKindList childKeyKinds;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ReadOnlyChildHeapKind childHeaps;


        //indexes nodesDictionary: bool wheter node is loaded, NodeGuid
        internal TransactionalDictionary<Guid, NodeGuid> nodesDictionary;
        /// <summary>
        /// Tree child relations, written by addChildTreeKind and deleteChildTreeKind. While it is
        /// non-empty, checkOnDeleteKind refuses to delete the kind.
        /// </summary>
        internal TransactionalList<TreeParentRelation> _childTrees;
        /// <summary>
        /// Only-kind child relations, written by addChildOnlyKind and deleteChildOnlyKind and
        /// checked before deletion.
        /// </summary>
        internal TransactionalList<OnlyParentRelation> _childOnlies;
        internal TransactionalList<Field> _fields;
        /// <summary>
        /// Code-to-field index that invalidatePropertiesIndexer rebuilds from scratch for this kind
        /// and each of its mode kinds.
        /// </summary>
        internal TransactionalDictionary<string, Field> _allFields;
        internal TransactionalList<Trigger> _triggers;
        /// <summary>
        /// Code-to-trigger index, rebuilt together with _allFields by invalidatePropertiesIndexer.
        /// </summary>
        internal TransactionalDictionary<string, Trigger> _allTriggers;
        internal TransactionalList<State> _states;
        /// <summary>
        /// States of other kinds whose target is this kind. _addChildKindByState and
        /// _deleteChildKindByState maintain it, and it blocks Delete while non-empty.
        /// </summary>
        internal TransactionalList<State> _childStates;
        internal TransactionalList<KeyKind> _link_parent2List;
        /// <summary>
        /// Key kinds that have this kind as parent, maintained by addChildKeyKind and
        /// deleteChildKeyKind.
        /// </summary>
        internal TransactionalList<KeyKind> _childLinks;
        /// <summary>
        /// Heap contributor lists this kind contributes to, maintained by addChildKindByHeap and
        /// deleteChildKindByHeap.
        /// </summary>
        internal TransactionalList<ContributorList> _childHeaps;
        internal TransactionalDictionary<GroupOfNodesIndexer, NodeGuid> _baselink_NodeDictionnary;

        #endregion
        #region Abstracts

        public abstract List<INodeValueIndexer> GetAllParentNodeIndexer(
            bool includeStates,
            BaseTransaction transaction);

        /// <summary>
        /// GetKindFeatures appends the properties directly to the list returned here, so the
        /// returned list becomes the result.
        /// </summary>
        protected abstract List<IKindFeature> getKindFeaturesOfPK(BaseTransaction transaction);

        /// <summary>
        /// Reached through the public params overload, which has already checked that the key count
        /// matches the primary-key length.
        /// </summary>
        protected abstract Node FindNodeByPK(BaseTransaction transaction, List<object> keys);

        /// <summary>
        /// The one-argument overload passes null for versions. FindNodeByPK uses the Count of the
        /// result as the expected number of key values.
        /// </summary>
        public abstract List<Kind> GetAbsoluteParentKindKeyList(BaseTransaction transaction, List<string> versions);

        #endregion
        #region Parent methods

        /// <summary>
        /// Runs only from CheckConstraintsAfterTransaction. Incomplete or deleted kinds skip every
        /// other check, but a deleted kind that still has mode kinds throws with their codes.
        /// Otherwise the loaded nodes are rechecked when this transaction has not edited the kind
        /// or raised it to KindAndAllNodesInvalidated or above. Finally, every state's version is
        /// validated.
        /// </summary>
        protected virtual void checkKindConstraintsAfterTransaction(BaseTransaction transaction)
        {
            // needed for lower priority thread not to commit before higher one
            Thread.Sleep(0);

            // avoid incomplete, deleted, too big kinds
            if (!GetIsComplete(transaction) || GetIsDeleted(transaction))
            {
                // a deleted kind must not keep mode kinds
                if (GetIsDeleted(transaction) && GetModeKinds(transaction).Count > 0)
                {
                    // Joins the mode-kind codes with ", " and adds the separator only once er is
                    // non-empty. For example, modes A and B give "A, B".
                    string er = "";
                    foreach (Kind modeKind in GetModeKinds(transaction))
                    {
                        if (er != "")
                        {
                            er += ", ";
                        }
                        er += modeKind.GetCode(transaction);
                    }
                    throw new ConstraintException("ConstraintsInheritanceChildrenRemainingException", ToString(transaction), er);
                }
                return;
            }

            // test all fep code prefixes, names, etc.
            // if won't be test otherwise than when removing node, 
            // it may hide many otherwise invalid situation
            checkFeaturesCodeForAllCoreModeTree(transaction);

            // check nodes domain (in multithread envir it is important
            if (!transaction.HasEdited(this) || getReadableContent(transaction).kindSate >= ChangesLevel.KindAndAllNodesInvalidated)
            {
                // GetAllLoadedNodes covers this kind and every mode kind reached from it, so nodes
                // of derived kinds are rechecked as well.
                foreach (Node node in GetAllLoadedNodes(transaction))
                {
                    node.CheckConstraintsAfterTransaction(transaction);
                }
            }

            // check state name uniqueness
            foreach (State state in States[transaction])
            {
                // A null version is always rejected. An empty version is rejected only under the
                // shared-mode-kind condition below.
                string nodeVersion = state.GetVersion(transaction);
                if (nodeVersion == null)
                {
                    throw new ApplicationErrorException("HasNullVersion", state.ToString(transaction));
                }
                // An empty version is refused when the owning kind and the state's target kind
                // share a mode kind, where the version tells the related states apart.
                if (nodeVersion == "")
                {
                    if (state.Kind.HasCommonModeKindWith(state.GetStateKind(transaction), transaction))
                    {
                        throw new ApplicationErrorException("HasEmptyVersion", state.ToString(transaction));
                    }
                }
            }
        }


        #region Kind definition


        #region NodeSet property

        public NodeSet NodeSet
        {
            get
            {
                return nodeSet;
            }
        }

        #endregion

        #region Code

        /// <summary>
        /// Returns the transaction's view of the code, which may hold an uncommitted rename.
        /// </summary>
        public string GetCode(BaseTransaction transaction)
        {
            return getReadableContent(transaction).code;
        }

        /// <summary>
        /// Reads the committed snapshot directly, so no transaction's pending rename is visible
        /// here.
        /// </summary>
        public string GetCommittedCode()
        {
            return committedKindContent.code;
        }

        /// <summary>
        /// Does nothing when the code is unchanged. Otherwise the new code must pass the identifier
        /// check; its ApplicationException is rewrapped as InvalidKindsCode, and the edit is
        /// recorded at KindInvalidated. The node set's kinds dictionary is re-keyed only when the
        /// old code was a key in it. For example, renaming A to B removes key A and adds B mapped
        /// to this kind.
        /// </summary>
        public void SetCode(string newCode, BaseTransaction transaction)
        {
            string currentCode = getReadableContent(transaction).code;
            if (newCode != currentCode)
            {
                try
                {
                    StringTools.CheckIsIdentifierCompliant(newCode);
                }
                catch (ApplicationException e)
                {
                    throw new ApplicationErrorException("InvalidKindsCode", newCode, e.Message);
                }
                getEditableContent(transaction, ChangesLevel.KindInvalidated).code = newCode;

                // Modify the kindsDictionary in nodeSet
                if (nodeSet.kindsDictionary.Remove(currentCode, transaction))
                {
                    nodeSet.kindsDictionary.Add(newCode, this, transaction);
                }
            }
        }

        #endregion

        #region Constraints

        public ParentConstraints ParentConstraints
        {
            get
            {
                return parentCstrs;
            }
        }

        public ChildConstraints ChildConstraints
        {
            get
            {
                return childCstrs;
            }
        }

        #endregion

        #region Plural

        public string GetPlural(BaseTransaction transaction)
        {
            return getReadableContent(transaction).plural;
        }

        /// <summary>
        /// Falls back to StringTools.DefaultPlural of the code when no plural is stored.
        /// checkSingular and checkPlural therefore compare a derived plural even for kinds without
        /// an explicit one.
        /// </summary>
        public string GetPluralNotNull(BaseTransaction transaction)
        {
            return GetPlural(transaction) ?? StringTools.DefaultPlural(GetCode(transaction));
        }

        /// <summary>
        /// null clears the stored plural and skips the identifier check, so GetPluralNotNull
        /// reverts to the derived plural. Any other value must be identifier-compliant. The edit is
        /// recorded at KindInvalidated, like a code change.
        /// </summary>
        public void SetPlural(string newPlural, BaseTransaction transaction)
        {
            if (newPlural != GetPlural(transaction))
            {
                if (newPlural != null)
                {
                    try
                    {
                        StringTools.CheckIsIdentifierCompliant(newPlural);
                    }
                    catch (ApplicationException e)
                    {
                        throw new ApplicationErrorException("InvalidGroupingNodeCode", newPlural, e.Message);
                    }
                }

                getEditableContent(transaction, ChangesLevel.KindInvalidated).plural = newPlural;
            }
        }

        #endregion

        #region Description

        public string GetDescription(BaseTransaction transaction)
        {
            return getReadableContent(transaction).description;
        }

        /// <summary>
        /// Recorded at MinorChanges, not at the KindInvalidated level used for code and plural
        /// edits.
        /// </summary>
        public void SetDescription(string value, BaseTransaction transaction)
        {
            if (value != GetDescription(transaction))
            {
                getEditableContent(transaction, ChangesLevel.MinorChanges).description = value;
            }
        }

        #endregion

        #region AreTypedConstantsGenerated

        public bool GetAreTypedConstantsGenerated(BaseTransaction transaction)
        {
            return getReadableContent(transaction).areTypedConstantsGenerated;
        }

        /// <summary>
        /// Recorded at KindAndAllNodesInvalidated, the level at which
        /// checkKindConstraintsAfterTransaction rechecks every loaded node.
        /// </summary>
        public void SetAreTypedConstantsGenerated(bool value, BaseTransaction transaction)
        {
            if (value != GetAreTypedConstantsGenerated(transaction))
            {
                getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).areTypedConstantsGenerated = value;
            }
        }

        #endregion

        #region IsReferenceData

        public bool GetIsReferenceData(BaseTransaction transaction)
        {
            return getReadableContent(transaction).isReferenceData;
        }

        /// <summary>
        /// Same change level as the typed-constants flag, so loaded nodes are rechecked after the
        /// transaction.
        /// </summary>
        public void SetIsReferenceData(bool value, BaseTransaction transaction)
        {
            if (value != GetIsReferenceData(transaction))
            {
                getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).isReferenceData = value;
            }
        }

        #endregion

        #region Lazy Loading

        #region Whole kinds


        public LazyLoadingStatus GetLazyLoading(BaseTransaction transaction)
        {
            return getReadableContent(transaction).lazyLoading;
        }

        public bool LazyLoadingIsLazyLoadedOrLateLoaded(BaseTransaction transaction)
        {
            return GetLazyLoading(transaction) == LazyLoadingStatus.LazyLoaded || GetLazyLoading(transaction) == LazyLoadingStatus.LateLoaded;
        }

        public bool LazyLoadingIsAlwaysPresentOrLoadedAtStartUp(BaseTransaction transaction)
        {
            return GetLazyLoading(transaction) == LazyLoadingStatus.AlwaysPresent || GetLazyLoading(transaction) == LazyLoadingStatus.LoadedAtStartUp;
        }

        // depth: for test purpose only, must be given 0
        public IndexedCollection<LazyLoadingStatus> GetLazyLoadings(BaseTransaction transaction, int depth)
        {
            // Collects statuses depth-first: each parent kind's collection comes first,
            // recursively through GetAllParentRelations(false), and this kind's own status is
            // added last. For example, a parent that is LazyLoaded and this kind AlwaysPresent
            // yield LazyLoaded then AlwaysPresent.
            IndexedCollection<LazyLoadingStatus> ret = new IndexedCollection<LazyLoadingStatus>();
            foreach (IKindRelation kr in GetAllParentRelations(false, transaction))
            {
                ret.AddRange(kr.GetParentKind(transaction).GetLazyLoadings(transaction, depth + 1));
            }
            ret.Add(GetLazyLoading(transaction));
            return ret;
        }

        /// <summary>
        /// True when this kind or any kind above it, reached through parent relations, is
        /// LateLoaded or LazyLoaded. getEmptyChildrenInformations uses it to decide whether a child
        /// group starts as unloaded.
        /// </summary>
        public bool LazyLoadingsAreParentsLazyLoadedOrLateLoaded(BaseTransaction transaction)
        {
            IndexedCollection<LazyLoadingStatus> ls = GetLazyLoadings(transaction, 0);
            return ls.Contains(LazyLoadingStatus.LateLoaded) || ls.Contains(LazyLoadingStatus.LazyLoaded);
        }

        /// <summary>
        /// The second test is outside the first: setting AlwaysPresent forces allNodesLoaded to
        /// true even when the status was already AlwaysPresent.
        /// </summary>
        public void SetLazyLoading(LazyLoadingStatus value, BaseTransaction transaction)
        {
            if (value != GetLazyLoading(transaction))
            {
                getEditableContent(transaction, ChangesLevel.MinorChanges).lazyLoading = value;
            }
            if (value == LazyLoadingStatus.AlwaysPresent && !GetAllNodesLoaded(transaction))
            {
                SetAllNodesLoaded(true, transaction);
            }
        }

        #endregion

        #region For each kinds (go internal after debug)


        /// <summary>
        /// When false, GetAllNodes asks the node set to load this kind's nodes dynamically before
        /// reading them. It starts true only when the node set's lazy-loading mode is Off.
        /// </summary>
        public bool GetAllNodesLoaded(BaseTransaction transaction)
        {
            return getReadableContent(transaction).allNodesLoaded;
        }

        public void SetAllNodesLoaded(bool value, BaseTransaction transaction)
        {
            if (value != GetAllNodesLoaded(transaction))
            {
                getEditableContent(transaction, ChangesLevel.MinorChanges).allNodesLoaded = value;
            }
        }

        #endregion

        #endregion

        #region Attributes and Properties

        #region Attributes

        public FieldList Fields
        {
            get
            {
                return fields;
            }
        }

        public TriggerList Triggers
        {
            get
            {
                return triggers;
            }
        }

        public ParentStateList States
        {
            get
            {
                return states;
            }
        }

        
        /// <summary>
        /// Fields[transaction] can yield fields whose Kind is another kind. Only those owned by
        /// this kind are kept, in list order.
        /// </summary>
        public List<Field> GetOwnFields(BaseTransaction transaction)
        {
            List<Field> ret = new List<Field>();
            foreach (Field field in Fields[transaction])
            {
                if (field.Kind == this)
                {
                    ret.Add(field);
                }
            }
            return ret;
        }

        /// <summary>
        /// Same ownership filter as GetOwnFields, applied to triggers.
        /// </summary>
        public List<Trigger> GetOwnTriggers(BaseTransaction transaction)
        {
            List<Trigger> ret = new List<Trigger>();
            foreach (Trigger trigger in Triggers[transaction])
            {
                if (trigger.Kind == this)
                {
                    ret.Add(trigger);
                }
            }
            return ret;
        }

        public List<State> GetOwnStates(BaseTransaction transaction)
        {
            List<State> ret = new List<State>();
            foreach (State state in States[transaction])
            {
                if (state.Kind == this)
                {
                    ret.Add(state);
                }
            }
            return ret;
        }

        /// <summary>
        /// Merges own fields and own states, then sorts them with a PropertyComparer bound to the
        /// same transaction. Triggers are not attributes and are left out.
        /// </summary>
        public IEnumerable<Attribute> GetOwnAttributes(BaseTransaction transaction)
        {
            List<Attribute> ret = new List<Attribute>();
            foreach (Field pv in Fields[transaction])
            {
                if (pv.Kind == this)
                {
                    ret.Add(pv);
                }
            }
            foreach (State state in States[transaction])
            {
                if (state.Kind == this)
                {
                    ret.Add(state);
                }
            }
            ret.Sort(new PropertyComparer<Attribute>(transaction));
            return ret;
        }

        /// <summary>
        /// Like GetOwnAttributes but without the ownership filter, so every field and state listed
        /// for the kind is included.
        /// </summary>
        public IEnumerable<Attribute> GetAttributes(BaseTransaction transaction)
        {
            List<Attribute> ret = new List<Attribute>();
            foreach (Field pv in Fields[transaction])
            {
                ret.Add(pv);
            }
            foreach (State state in States[transaction])
            {
                ret.Add(state);
            }
            ret.Sort(new PropertyComparer<Attribute>(transaction));
            return ret;
        }

        /// <summary>
        /// Fields are looked up by code first, so a field hides a state with the same code. States
        /// are then scanned one by one. A code that matches nothing returns null rather than
        /// throwing.
        /// </summary>
        public Attribute GetAttribute(string code, BaseTransaction transaction)
        {
            if (Fields.Contains(code, transaction))
            {
                return Fields[code, transaction];
            }
            foreach (State state in States[transaction])
            {
                if (state.GetCode(transaction) == code)
                {
                    return state;
                }
            }
            return null;
        }
        

        #endregion

        #region Common to Attributes and Triggers

        /// <summary>
        /// Fields, states and triggers are cast to Property and sorted together. checkSingular
        /// checks their codes for clashes, and GetKindFeatures appends them after the primary-key
        /// features.
        /// </summary>
        public IEnumerable<Property> GetProperties(BaseTransaction transaction)
        {
            List<Property> ret = new List<Property>();
            foreach (Field pv in Fields[transaction])
            {
                ret.Add((Property)pv);
            }
            foreach (State state in States[transaction])
            {
                ret.Add((Property)state);
            }
            foreach (Trigger trigger in Triggers[transaction])
            {
                ret.Add((Property)trigger);
            }
            ret.Sort(new PropertyComparer<Property>(transaction));
            return ret;
        }
        #endregion
        #endregion

        
        #region ChildrenCollections

        #region child type indep

        public ReadOnlyStateList ChildStates
        {
            get
            {
                return childStates;
            }
        }

        public ReadOnlyTreeKindList ChildTreeKinds
        {
            get
            {
                return childTrees;
            }
        }

        public ReadOnlyOnlyKindList ChildOnlyKinds
        {
            get
            {
                return childOnlies;
            }
        }



        public ReadOnlyKeyKindList ChildKeyKinds
        {
            get
            {
                return childKeyKinds;
            }
        }

        public ReadOnlyChildHeapKind ChildHeapKinds
        {
            get
            {
                return childHeaps;
            }
        }

        #endregion
        #endregion

        #region Mode and core kinds

        /// <summary>
        /// Mode kinds are the kinds that list this kind among their cores. AddCoreKind and
        /// RemoveCoreKind edit both sides in the same transaction to keep them in step.
        /// </summary>
        public KindList GetModeKinds(BaseTransaction transaction)
        {
            return getReadableContent(transaction).modes;
        }

        public KindList GetCoreKinds(BaseTransaction transaction)
        {
            return getReadableContent(transaction).cores;
        }

        #endregion

        #region Deleted

        public bool GetIsDeleted(BaseTransaction transaction)
        {
            return getReadableContent(transaction).isDeleted;
        }

        #endregion

        #region IsComplete
        /// <summary>
        /// Returns true at the first modal child only-kind, and false when there is none.
        /// </summary>
        public bool GetHasModalOnlyKind(BaseTransaction transaction)
        {
            foreach (OnlyKind oK in ChildOnlyKinds[transaction])
            {
                if (oK.GetIsModal(transaction))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A Mode-type kind needs at least one core, and its first core must itself be complete,
        /// checked recursively. After that, a base kind is complete, and any other kind needs at
        /// least one core. For example, a Mode kind whose first core is incomplete returns false
        /// even if its other cores are complete.
        /// </summary>
        public virtual bool GetIsComplete(BaseTransaction transaction)
        {
            if (kindType == KindType.Mode)
            {
                if (GetCoreKinds(transaction).Count == 0)
                {
                    return false;
                }
                if (!GetCoreKinds(transaction)[0].GetIsComplete(transaction))
                {
                    return false;
                }
            }
            return IsBaseKind || GetCoreKinds(transaction).Count > 0;
        }
        #endregion

        /// <summary>
        /// Starts at the proposed parent and walks every path upward. It throws when a reached kind
        /// is this kind or is linked to it by core ancestry in either direction, since attaching
        /// newParent would then close a loop.
        /// </summary>
        internal void checkNoLoopBetweenKind(Kind newParent, BaseTransaction transaction)
        {
            checkNoLoopBetweenKind_reccursion(newParent, newParent, new Dictionary<Kind, object>(), transaction);
        }

        /// <summary>
        /// The visited dictionary stops repeated walks over shared ancestors. The root ends a path.
        /// Only and tree kinds follow their single parent, link kinds follow each key's parenthood
        /// kind, and any other kind is handled as a heap and follows each contributor kind.
        /// </summary>
        private void checkNoLoopBetweenKind_reccursion(Kind current, Kind candidate, Dictionary<Kind, object> visited, BaseTransaction transaction)
        {
            if (visited.ContainsKey(current))
                return;
            visited.Add(current, null);

            //Self Dependence
            if (current.Is(this, transaction) || this.Is(current, transaction))
            {
                throw new ConstraintException("ConstraintsParenthoodKindForbiddenBecauseKeyLoopException",
                    candidate.ToString(transaction), this.ToString(transaction));
            }
            if (current.IsRoot)
            {
                return;
            }
            else if (current is OnlyKind)
            {
                checkNoLoopBetweenKind_reccursion(((OnlyKind)current).GetParentKind(transaction), candidate, visited, transaction);
            }
            else if (current is LinkKind)
            {
                foreach (KeyKind link in ((LinkKind)current).KeyKinds[transaction])
                {
                    checkNoLoopBetweenKind_reccursion(link.ParenthoodKind, candidate, visited, transaction);
                }
            }

            else if (current is TreeKind)
            {
                checkNoLoopBetweenKind_reccursion(((TreeKind)current).GetParentKind(transaction), candidate, visited, transaction);
            }
            else // heaps
            {
                foreach (Kind contri in ((HeapKind)current).GetContributorKinds(transaction)[transaction])
                {
                    checkNoLoopBetweenKind_reccursion(contri, candidate, visited, transaction);
                }
            }
        }

        /// <summary>
        /// visited maps each name already used to a description of its user. A repeat throws
        /// CodeConflict naming both users and the name. For example, a parent kind coded Owner and
        /// a field coded Owner collide.
        /// </summary>
        private static void checkUnique(Dictionary<string, string> visited, string code, string name)
        {
            if (visited.ContainsKey(code))
            {
                throw new ApplicationErrorException("CodeConflict", name, visited[code], code);
            }
            visited.Add(code, name);
        }

        /// <summary>
        /// Incomplete kinds are skipped. Each state is looked up again by its (target kind,
        /// version) pair; getting back a different state means two states share that pair. The loop
        /// runs over a copy of the list. The singular and plural name checks follow.
        /// </summary>
        internal void checkFeaturesCode(BaseTransaction transaction)
        {
            if (!GetIsComplete(transaction))
            {
                return;
            }

            foreach (State state in new List<State>(States[transaction]))
            {
                State test = States[state.GetStateKind(transaction), state.GetVersion(transaction), transaction];
                if (test != state)
                {
                    throw new ApplicationErrorException("StateDefinedTwice", state.ToString(transaction));
                }
            }

            checkSingular(transaction);
            checkPlural(transaction);
        }

        /// <summary>
        /// One namespace of singular names that must not repeat within the kind. It holds the
        /// parent and key codes for a non-root tree kind, version plus parenthood code per link
        /// key, the parent code for an only kind, and Contributor plus each contributor code for a
        /// heap. Then come every property code, the reverse codes of child states and key kinds,
        /// and the codes of child kinds.
        /// </summary>
        private void checkSingular(BaseTransaction transaction)
        {
            //verify state/fields/relations names are not ambiguous
            Dictionary<String, String> names = new Dictionary<string, string>();
            string selfCode = GetCode(transaction);
            if (this is TreeKind && !IsRoot)
            {
                string parentCode = ((TreeKind)this).GetParentRelation(transaction).GetParentKind(transaction).GetCode(transaction);
                string keyCode = ((TreeKind)this).GetKey(transaction).GetCode(transaction);
                checkUnique(names, parentCode, selfCode + ".Parent");
                checkUnique(names, keyCode, selfCode + ".Key");
            }
            else if (this is LinkKind)
            {
                foreach (KeyKind link in ((LinkKind)this).KeyKinds[transaction])
                {
                    // The version is prefixed to the parent code. For example, version 2 and
                    // parent Person give 2Person, so two links to Person differ only through their
                    // versions.
                    checkUnique(names, link.GetVersion(transaction) + link.ParenthoodKind.GetCode(transaction), link.ToString());
                }
            }
            else if (this is OnlyKind)
            {
                checkUnique(names, ((OnlyKind)this).GetParentRelation(transaction).GetParentKind(transaction).GetCode(transaction), selfCode + ".Parent");
            }
            else if (this is HeapKind)
            {
                checkUnique(names, "Contributor", selfCode + ".Contributor");
                foreach (Kind contri in ((HeapKind)this).GetContributorKinds(transaction)[transaction])
                {
                    string con = contri.GetCode(transaction);
                    checkUnique(names, con, selfCode + "." + con + " [contributor]");
                }
            }
            foreach (Property prop in GetProperties(transaction))
            {
                checkUnique(names, prop.GetCode(transaction), prop.ToString(transaction));
            }
            foreach (State state in ChildStates[transaction])
            {
                checkUnique(names, state.GetReverseGroupingNodeCodeNotNull(transaction), state.ToString(transaction));
            }
            foreach (State state in ChildStates[transaction])
            {
                // Only states flagged unique in the kind add their reverse code. Every child state
                // has already added its reverse grouping code above.
                if (state.GetUniqueInKind(transaction))
                {
                    checkUnique(names, state.GetReverseCodeNotNull(transaction), state.ToString(transaction));
                }
            }
            foreach (KeyKind keyKind in ChildKeyKinds[transaction])
            {
                checkUnique(names, keyKind.GetReverseGroupingNodeCodeNotNull(transaction), keyKind.ToString(transaction));
                checkUnique(names, keyKind.GetReverseCodeNotNull(transaction), keyKind.ToString(transaction));
            }
            foreach (OnlyKind onlyChildKind in ChildOnlyKinds[transaction])
            {
                checkUnique(names, onlyChildKind.GetCode(transaction), onlyChildKind.ToString(transaction));
            }
            foreach (HeapKind heapChildKind in ChildHeapKinds[transaction])
            {
                checkUnique(names, heapChildKind.GetCode(transaction), heapChildKind.ToString(transaction));
            }
            foreach (TreeKind treeChildKind in ChildTreeKinds[transaction])
            {
                // Tree children add both their plural and their code to this singular namespace.
                checkUnique(names, treeChildKind.GetPluralNotNull(transaction), treeChildKind.ToString(transaction));
                checkUnique(names, treeChildKind.GetCode(transaction), treeChildKind.ToString(transaction));
            }
        }

        /// <summary>
        /// A separate namespace for plural names: parent plurals, contributor plurals, the reverse
        /// grouping codes of child states and key kinds, and the plurals of child kinds. Properties
        /// are not part of it. Because the dictionary is new, a singular name may equal a plural
        /// without conflict.
        /// </summary>
        private void checkPlural(BaseTransaction transaction)
        {
            //verify state/fields/relations names are not ambiguous
            Dictionary<String, String> names = new Dictionary<string, string>();
            string selfPlural = GetPluralNotNull(transaction);
            if (this is TreeKind && !IsRoot)
            {
                checkUnique(names, ((TreeKind)this).GetParentRelation(transaction).GetParentKind(transaction).GetPluralNotNull(transaction), selfPlural + ".Parents");
            }
            else if (this is LinkKind)
            {
                foreach (KeyKind link in ((LinkKind)this).KeyKinds[transaction])
                {
                    checkUnique(names, link.GetVersion(transaction) + link.ParenthoodKind.GetPluralNotNull(transaction), link.ToString());
                }
            }
            else if (this is OnlyKind)
            {
                checkUnique(names, ((OnlyKind)this).GetParentRelation(transaction).GetParentKind(transaction).GetPluralNotNull(transaction),
                    selfPlural + ".Parents"); ;
            }
            else if (this is HeapKind)
            {
                checkUnique(names, "Contributor", GetCode(transaction) + ".Contributors");
                foreach (Kind contri in ((HeapKind)this).GetContributorKinds(transaction)[transaction])
                {
                    string conPluralNotNull = contri.GetPluralNotNull(transaction);
                    checkUnique(names, conPluralNotNull, selfPlural + "." + conPluralNotNull + " [contributor]");
                }
            }
            foreach (State state in ChildStates[transaction])
            {
                checkUnique(names, state.GetReverseGroupingNodeCodeNotNull(transaction), state.ToString(transaction));
            }
            foreach (KeyKind keyKind in ChildKeyKinds[transaction])
            {
                checkUnique(names, keyKind.GetReverseGroupingNodeCodeNotNull(transaction), keyKind.ToString(transaction));
            }
            foreach (OnlyKind onlyChildKind in ChildOnlyKinds[transaction])
            {
                checkUnique(names, onlyChildKind.GetPluralNotNull(transaction), onlyChildKind.ToString(transaction));
            }
            foreach (HeapKind heapChildKind in ChildHeapKinds[transaction])
            {
                checkUnique(names, heapChildKind.GetPluralNotNull(transaction), heapChildKind.ToString(transaction));
            }
            foreach (TreeKind treeChildKind in ChildTreeKinds[transaction])
            {
                checkUnique(names, treeChildKind.GetPluralNotNull(transaction), treeChildKind.ToString(transaction));
            }
        }

        internal void checkFeaturesCodeForAllCoreModeTree(BaseTransaction transaction)
        {
        }

        #endregion
        #region Constructor and nodes index

        /// <summary>
        /// Order of construction: the transactional collections, then code validation and the
        /// initial content, then registration through nodeSet.add. The list wrappers, kindType and
        /// childCstrs are assigned only afterwards, so they are still unset while nodeSet.add runs.
        /// </summary>
        protected Kind(NodeSet nodeSet, BaseTransaction transaction, string code, KindType kindType)
            : base(nodeSet.DataSource)
        {
            // Every collection is built over DataSource, which the base constructor received from
            // nodeSet.
            nodesDictionary = new TransactionalDictionary<Guid, NodeGuid>(DataSource);
            _allFields = new TransactionalDictionary<string, Field>(DataSource);
            _allTriggers = new TransactionalDictionary<string, Trigger>(DataSource);
            _baselink_NodeDictionnary = new TransactionalDictionary<GroupOfNodesIndexer, NodeGuid>(DataSource);
            _childTrees = new TransactionalList<TreeParentRelation>(DataSource);
            _childOnlies = new TransactionalList<OnlyParentRelation>(DataSource);
            _fields = new TransactionalList<Field>(DataSource);
            _triggers = new TransactionalList<Trigger>(DataSource);
            _states = new TransactionalList<State>(DataSource);
            _childStates = new TransactionalList<State>(DataSource);
            _link_parent2List = new TransactionalList<KeyKind>(DataSource);
            _childLinks = new TransactionalList<KeyKind>(DataSource);
            _childHeaps = new TransactionalList<ContributorList>(DataSource);

            // needed for lower priority thread not to commit before higher one
            Thread.Sleep(0);
            this.nodeSet = nodeSet;
            try
            {
                StringTools.CheckIsIdentifierCompliant(code);
            }
            catch (ApplicationException e)
            {
                throw new ApplicationErrorException("InvalidKindsCode", code, e.Message);
            }
            // The initial values are recorded at KindInvalidated, so a new kind goes through the
            // post-transaction kind checks. The identifier check has already run, so an invalid
            // code throws before the kind is registered.
            getEditableContent(transaction, ChangesLevel.KindInvalidated).code = code;
            getEditableContent(transaction, ChangesLevel.KindInvalidated).isDeleted = false;
            getEditableContent(transaction, ChangesLevel.KindInvalidated).areTypedConstantsGenerated = false;
            getEditableContent(transaction, ChangesLevel.KindInvalidated).isReferenceData = false;
            // With lazy loading on, this starts false, and the first GetAllNodes on this kind
            // triggers DynamicNodeLoading.
            getEditableContent(transaction, ChangesLevel.MinorChanges).allNodesLoaded =
                this.nodeSet.LazyLoadingParams.LazyLoadingMode == LazyLoadingMode.Off;
            this.nodeSet.add(this, transaction);

            fields = new FieldList(this);
            triggers = new TriggerList(this);
            states = new ParentStateList(this);
            childStates = new ReadOnlyStateList(this);
            childKeyKinds = new ReadOnlyKeyKindList(this);
            childTrees = new ReadOnlyTreeKindList(this);
            childOnlies = new ReadOnlyOnlyKindList(this);
            childHeaps = new ReadOnlyChildHeapKind(this);
            this.kindType = kindType;
            childCstrs = new ChildConstraints(this);
        }

        /// <summary>
        /// A GUID that is already indexed throws before anything is recorded. The
        /// getEditableContent call with NoChange brings the kind into the transaction before the
        /// dictionary edit.
        /// </summary>
        internal void addNodeGuid(NodeGuid nodeGuid, BaseTransaction transaction)
        {
            if (nodesDictionary.ContainsKey(nodeGuid.Guid, transaction))
            {
                throw new ArgumentException("Trying to add an already existing nodeGuid");
            }
            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.NoChange);
            nodesDictionary.Add(nodeGuid.Guid, nodeGuid, transaction);
        }

        /// <summary>
        /// Unlike addNodeGuid, this does nothing for a null transaction and does no duplicate check
        /// before adding.
        /// </summary>
        public void AddLazyNode(NodeGuid currentNodeGuid, BaseTransaction transaction)
        {
            if (transaction != null)
            {
                //Add entry in the tx
                getEditableContent(transaction, ChangesLevel.NoChange);
                nodesDictionary.Add(currentNodeGuid.Guid, currentNodeGuid, transaction);
            }
        }

        /// <summary>
        /// Brings the kind into the transaction with NoChange, then removes the GUID's entry.
        /// </summary>
        internal void removeNodeGuid(NodeGuid nodeGuid, BaseTransaction transaction)
        {
            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.NoChange);
            nodesDictionary.Remove(nodeGuid.Guid, transaction);
        }

        #endregion
        #region Kind action

        #region Cores and Modes

        #region CoreKind

        /// <summary>
        /// Makes coreKind a core of this kind, and this kind a mode of coreKind. These are checked
        /// before any edit: this kind is not a base kind, coreKind is complete, coreKind is not
        /// already derived from this kind, a core with no modes holds no loaded nodes, and it is
        /// not already a core.
        /// </summary>
        public void AddCoreKind(Kind coreKind, BaseTransaction transaction)
        {
            if (IsBaseKind)
            {
                throw new ApplicationErrorException("CannotAddCoreToBaseKind", ToString(transaction));
            }
            if (!coreKind.GetIsComplete(transaction))
            {
                throw new ApplicationErrorException("CannotAddCoreToIncompleteKind", ToString(transaction), coreKind.ToString(transaction));
            }
            if (coreKind.Is(this, transaction))
            {
                throw new ApplicationErrorException("CannotAddCoreToThisModeKind", ToString(transaction), coreKind.ToString(transaction));
            }
            if (coreKind.GetModeKinds(transaction).Count == 0)
            {
                if (coreKind.GetAllLoadedNodes(transaction).Count > 0)
                {
                    throw new ApplicationErrorException("CannotAddCoreToNotEmptyKind", ToString(transaction), coreKind.ToString(transaction));
                }
            }

            //We cannot add the same core kind twice in the same kindRelation
            if (GetCoreKinds(transaction).Contains(coreKind))
            {
                throw new ApplicationErrorException("IsAlreadyACoreKind", coreKind.ToString(transaction), ToString(transaction));
            }

            // Both sides are linked at KindAndAllNodesInvalidated, so the post-transaction checks
            // revisit both kinds' nodes.
            coreKind.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).modes.add(this);
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).cores.add(coreKind);
            // After linking, neither this kind with its modes nor a non-abstract core may hold
            // loaded nodes.
            if (GetAllLoadedNodes(transaction).Count > 0)
            {
                throw new ApplicationErrorException("CannotAddCoreToNotEmptyKind", ToString(transaction));
            }
            if (!coreKind.GetIsAbstract(transaction) && coreKind.GetAllLoadedNodes(transaction).Count > 0)
            {
                throw new ApplicationErrorException("CannotAddModeToNotEmptyKind", coreKind.ToString(transaction));
            }

            // check coherence of kindKeyLists
            Kind mainCoreKind = getMainCoreKind(transaction);
            if (mainCoreKind.NodeSet != coreKind.nodeSet)
            {
                throw new ArgumentException("Given coreKind doesn't belong to the same NodeSet !");
            }
            foreach (Kind kind in GetCoreKinds(transaction))
            {
                if (kind.getMainCoreKind(transaction) != mainCoreKind)
                {
                    throw new ArgumentException(coreKind.GetCode(transaction) + ".coreKind.GetMainCoreKind != " +
                        coreKind.GetCode(transaction) + ".MainCoreKind");
                }
            }

            // The field and trigger indexes of this kind and all its mode kinds are rebuilt,
            // because the set of cores changed.
            invalidatePropertiesIndexer(transaction);
            checkFeaturesCodeForAllCoreModeTree(transaction);
        }


        /// <summary>
        /// Uses GetAllNodes, which may trigger lazy loading, and refuses when any node exists in
        /// this kind or its modes. It then unlinks both sides and rebuilds the indexes.
        /// </summary>
        public void RemoveCoreKind(Kind coreKind, BaseTransaction transaction)
        {
            if (GetAllNodes(transaction).Count > 0)
            {
                throw new ApplicationErrorException("CannotRemoveCoreFromNotEmptyKind", ToString(transaction));
            }

            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).cores.remove(coreKind);
            coreKind.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).modes.remove(this);
            invalidatePropertiesIndexer(transaction);
        }

        #endregion
        #region Children kind

        /// <summary>
        /// The parent must be complete. Each loaded node is given child-key slots for the relation
        /// before the relation is recorded in _childTrees.
        /// </summary>
        internal void addChildTreeKind(TreeParentRelation treeParentRelation, BaseTransaction transaction)
        {
            if (!GetIsComplete(transaction))
            {
                throw new ApplicationErrorException("CannotSetNotCompleteKindAsParent", ToString(transaction));
            }

            foreach (Node node in GetAllLoadedNodes(transaction))
            {
                node.transactionalNode.addChildrenKeys(treeParentRelation, treeParentRelation.ChildKind, transaction);
            }

            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _childTrees.Add(treeParentRelation, transaction);
        }

        /// <summary>
        /// Same sequence as addChildTreeKind, for only-kind relations.
        /// </summary>
        internal void addChildOnlyKind(OnlyParentRelation onlyParentRelation, BaseTransaction transaction)
        {
            if (!GetIsComplete(transaction))
            {
                throw new ApplicationErrorException("CannotSetNotCompleteKindAsParent", ToString(transaction));
            }

            foreach (Node node in GetAllLoadedNodes(transaction))
            {
                node.transactionalNode.addChildrenKeys(onlyParentRelation, onlyParentRelation.ChildKind, transaction);
            }

            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _childOnlies.Add(onlyParentRelation, transaction);
        }

        /// <summary>
        /// The reverse order of addChildTreeKind: the relation is removed from the list first, then
        /// from each loaded node.
        /// </summary>
        internal void deleteChildTreeKind(TreeParentRelation parentKeyKind, BaseTransaction transaction)
        {

            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _childTrees.Remove(parentKeyKind, transaction);

            //Add entry in the tx
            foreach (Node node in GetAllLoadedNodes(transaction))
            {
                node.transactionalNode.deleteChildrenKeys(parentKeyKind, transaction);
            }

        }

        internal void deleteChildOnlyKind(OnlyParentRelation parentKeyKind, BaseTransaction transaction)
        {
            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _childOnlies.Remove(parentKeyKind, transaction);
            foreach (Node node in GetAllLoadedNodes(transaction))
            {
                node.transactionalNode.deleteChildrenKeys(parentKeyKind, transaction);
            }
        }

        #endregion
        #region Attributes

        /// <summary>
        /// For this kind and every mode kind reached from it, clears the field and trigger
        /// dictionaries and refills them from the current lists within the transaction.
        /// </summary>
        internal void invalidatePropertiesIndexer(BaseTransaction transaction)
        {
            foreach (Kind currentKind in GetAllModeKinds(transaction))
            {
                currentKind.getEditableContent(transaction, ChangesLevel.KindInvalidated);
                currentKind._allFields.Clear(transaction);
                currentKind._allTriggers.Clear(transaction);
                foreach (Field field in currentKind.Fields[transaction])
                {
                    // Assignment through the indexer, not Add, so a repeated code overwrites the
                    // earlier entry instead of throwing.
                    currentKind._allFields[field.GetCode(transaction), transaction] = field;
                }
                foreach (Trigger property in currentKind.Triggers[transaction])
                {
                    string code = property.GetCode(transaction);
                    currentKind._allTriggers[code, transaction] = property;
                }

            }
        }

        //Upgrade child
        internal void addField(Field field, BaseTransaction transaction)
        {
            // Checks before any change: the kind is complete; a RankField is refused on a tree
            // kind keyed by a RankKey or when _fields already holds one; and no field may have the
            // same code. Loaded nodes then receive the field, it joins _fields, and the indexes
            // are rebuilt.
            if (!GetIsComplete(transaction))
            {
                throw new ConstraintException("ConstraintsAddFieldForbiddenWhenKindNotCompleteException", field.ToString(transaction), ToString(transaction));
            }
            if (field is RankField)
            {
                if (this is TreeKind && ((TreeKind)this).GetKey(transaction) is RankKey)
                {
                    throw new ConstraintException("ConstraintsAddRankkFieldForbiddenInRankTreeKindException", field.ToString(transaction), ToString(transaction));
                }

                // RankField can appear only once in a Kind
                foreach (Field fld in _fields[transaction])
                {
                    if (fld is RankField)
                    {
                        throw new ConstraintException("ConstraintsTwoRankFieldsInSameKindForbiddenException", field.ToString(transaction), ToString(transaction), fld.ToString(transaction));
                    }
                }
            }
            // getField by code; a non-null result means the code is taken.
            if (Fields.getField(field.GetCode(transaction), transaction) != null)
            {
                throw new ConstraintException("ConstraintsFieldWithSameNameAlreadyExistsException", field.ToString(transaction), ToString(transaction));
            }
            List<Node> nodes = GetAllLoadedNodes(transaction);
            if (nodes.Count != 0)
            {
                foreach (Node node in nodes)
                {
                    node.transactionalNode.addField(field, transaction);
                }
            }
            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _fields.Add(field, transaction);

            // Invalidate propertiesIndexer as it has changed
            invalidatePropertiesIndexer(transaction);

            checkFeaturesCodeForAllCoreModeTree(transaction);
        }

        /// <summary>
        /// Nodes drop the field first, then the list entry is removed and the indexes are rebuilt.
        /// There is no completeness check.
        /// </summary>
        internal void deleteField(Field field, BaseTransaction transaction)
        {

            foreach (Node node in GetAllLoadedNodes(transaction))
            {
                node.transactionalNode.deleteField(field, transaction);
            }

            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _fields.Remove(field, transaction);

            // Invalidate propertiesIndexer as it has changed
            invalidatePropertiesIndexer(transaction);
        }

        /// <summary>
        /// Triggers add no data to nodes, so only the list and the indexes change. Duplicate codes
        /// are refused.
        /// </summary>
        internal void addTrigger(Trigger trigger, BaseTransaction transaction)
        {
            if (!GetIsComplete(transaction))
            {
                throw new ConstraintException("ConstraintsAddTriggerForbiddenWhenKindNotCompleteException", trigger.ToString(transaction), ToString(transaction));
            }

            if (Triggers.getTrigger(trigger.GetCode(transaction), transaction) != null)
            {
                throw new ConstraintException("ConstraintsTriggerWithSameNameAlreadyExistsException", trigger.ToString(transaction), ToString(transaction));
            }

            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _triggers.Add(trigger, transaction);

            // Invalidate propertiesIndexer as it has changed
            invalidatePropertiesIndexer(transaction);

            checkFeaturesCodeForAllCoreModeTree(transaction);
        }

        internal void deleteTrigger(Trigger trigger, BaseTransaction transaction)
        {
            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _triggers.Remove(trigger, transaction);

            // Invalidate propertiesIndexer as it has changed
            invalidatePropertiesIndexer(transaction);
        }

        #endregion
        #region State

        /// <summary>
        /// A state is identified by its (target kind, version) pair, not by its code, and a second
        /// state with the same pair is refused. Once recorded, each loaded node gets a parent-key
        /// slot.
        /// </summary>
        internal void addState(State state, BaseTransaction transaction)
        {
            if (!GetIsComplete(transaction))
            {
                throw new ConstraintException("ConstraintsAddStateForbiddenWhenKindNotCompleteException", state.ToString(transaction), ToString(transaction));
            }
            if (States.getState(state.GetStateKind(transaction), state.GetVersion(transaction), transaction) != null)
            {
                throw new ConstraintException("ConstraintsStateWithSameNameAlreadyExistsException", state.ToString(transaction), ToString(transaction));
            }

            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _states.Add(state, transaction);

            List<Node> nodes = GetAllLoadedNodes(transaction);
            if (nodes.Count != 0)
            {
                foreach (Node node in nodes)
                {
                    node.transactionalNode.addParentKey(state, transaction);
                }
            }

            // Registers the reverse side on the target kind, which throws if that kind is not
            // complete.
            state.GetStateKind(transaction)._addChildKindByState(state, transaction);
            checkFeaturesCodeForAllCoreModeTree(transaction);

            state.GetStateKind(transaction).checkFeaturesCodeForAllCoreModeTree(transaction);

        }

        /// <summary>
        /// Unregisters the state from its target kind first, then removes it from _states and
        /// clears the parent key on each loaded node.
        /// </summary>
        internal void deleteState(State state, BaseTransaction transaction)
        {
            //Remove state from list of child in the state kind       
            state.GetStateKind(transaction)._deleteChildKindByState(state, transaction);

            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _states.Remove(state, transaction);

            //Delete child node in each node referring to this node kind
            List<Node> nodes = GetAllLoadedNodes(transaction);
            foreach (Node node in nodes)
            {
                node.transactionalNode.deleteParentKey(state, transaction);
            }

            // de- Invalidate child of the states kind of the state
            state.GetStateKind(transaction)._deleteChildKindByState(state, transaction);
        }

        /// <summary>
        /// The target kind must be complete. Its loaded nodes get child-key slots keyed by the
        /// state, grouped under the state's owning kind.
        /// </summary>
        internal void _addChildKindByState(State state, BaseTransaction transaction)
        {
            if (!GetIsComplete(transaction))
            {
                throw new ArgumentException("Cannot set " + state.ToString(transaction) + ": " + ToString(transaction) + " is not complete.");
            }

            List<Node> nodes = GetAllLoadedNodes(transaction);
            foreach (Node node in nodes)
            {
                node.transactionalNode.addChildrenKeys(state, state.Kind, transaction);
            }

            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _childStates.Add(state, transaction);

        }

        /// <summary>
        /// Clears the state's child keys on each loaded node of the target kind, then removes the
        /// state from _childStates.
        /// </summary>
        private void _deleteChildKindByState(State state, BaseTransaction transaction)
        {
            List<Node> nodes = GetAllLoadedNodes(transaction); ;
            foreach (Node node in nodes)
            {
                node.transactionalNode.deleteChildrenKeys(state, transaction);
            }
            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _childStates.Remove(state, transaction);
        }

        #endregion
        #region Links

        /// <summary>
        /// Child slots on each loaded node are grouped under the link kind that owns the key, and
        /// the parent must be complete.
        /// </summary>
        internal void addChildKeyKind(KeyKind keyKind, BaseTransaction transaction)
        {
            if (!GetIsComplete(transaction))
            {
                throw new ArgumentException("Cannot set " + keyKind.ToString(transaction) + ": " + ToString(transaction) + " is not complete.");
            }

            foreach (Node node in GetAllLoadedNodes(transaction))
            {
                node.transactionalNode.addChildrenKeys(keyKind, keyKind.LinkKind, transaction);
            }

            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _childLinks.Add(keyKind, transaction);

        }

        /// <summary>
        /// The list entry is removed before the child keys on each loaded node.
        /// </summary>
        internal void deleteChildKeyKind(KeyKind keyKind, BaseTransaction transaction)
        {
            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _childLinks.Remove(keyKind, transaction);

            //Add entry in the tx
            foreach (Node node in GetAllLoadedNodes(transaction))
            {
                node.transactionalNode.deleteChildrenKeys(keyKind, transaction);
            }

        }

        #endregion
        #region Heaps

        /// <summary>
        /// The parent must be complete. Unlike the other relations, null is passed as the child
        /// kind for heap contributor lists.
        /// </summary>
        internal void addChildKindByHeap(ContributorList hop, BaseTransaction transaction)
        {
            if (!GetIsComplete(transaction))
            {
                throw new ArgumentException("Cannot set heap children: the parent " + ToString(transaction) + " is not complete.");
            }

            foreach (Node node in GetAllLoadedNodes(transaction))
            {
                node.transactionalNode.addChildrenKeys(hop, null, transaction);
            }

            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _childHeaps.Add(hop, transaction);

        }

        internal void deleteChildKindByHeap(ContributorList hop, BaseTransaction transaction)
        {
            foreach (Node node in GetAllLoadedNodes(transaction))
            {
                node.transactionalNode.deleteChildrenKeys(hop, transaction);
            }
            //Add entry in the tx
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
            _childHeaps.Remove(hop, transaction);
        }

        #endregion


        /// <summary>
        /// One entry per field listed for the kind, each set to null. Dictionary.Add would throw if
        /// Fields yielded the same field twice.
        /// </summary>
        internal IDictionary<Field, object> getEmptyFieldValues(BaseTransaction transaction)
        {
            IDictionary<Field, object> ret = new Dictionary<Field, Object>();
            foreach (Field field in Fields[transaction])
            {
                ret.Add(field, null);
            }
            return ret;
        }

        /// <summary>
        /// Each state maps to a NodeGuid built from Guid.Empty in the state's target kind.
        /// Overrides may extend it.
        /// </summary>
        internal virtual IDictionary<object, NodeGuid> getEmptyParentsDictionary(BaseTransaction transaction)
        {
            IDictionary<object, NodeGuid> ret = new Dictionary<object, NodeGuid>();
            foreach (State state in States[transaction])
            {
                ret.Add(state, NodeGuid.Get(Guid.Empty, state.GetStateKind(transaction), transaction));
            }
            return ret;
        }

        /// <summary>
        /// The first flag is false only with lazy loading on when the child kind, or any kind above
        /// it, loads lazily or late. Otherwise it is true. The second flag is true only for tree
        /// children.
        /// </summary>
        internal IDictionary<object, ChildrenInformations> getEmptyChildrenInformations(BaseTransaction transaction)
        {
            IDictionary<object, ChildrenInformations> ret = new Dictionary<object, ChildrenInformations>();
            foreach (State childState in ChildStates[transaction])
            {
                if (NodeSet.LazyLoadingParams.LazyLoadingMode == LazyLoadingMode.On
                    && childState.GetStateKind(transaction).LazyLoadingsAreParentsLazyLoadedOrLateLoaded(transaction))
                {
                    ret.Add(childState, new ChildrenInformations(false, false, NodeSet));
                }
                else
                {
                    ret.Add(childState, new ChildrenInformations(true, false, NodeSet));
                }
            }
            foreach (TreeParentRelation childTreeKind in ChildTreeKinds.GetParentKeyKinds(transaction))
            {
                if (NodeSet.LazyLoadingParams.LazyLoadingMode == LazyLoadingMode.On
                    && childTreeKind.ChildKind.LazyLoadingsAreParentsLazyLoadedOrLateLoaded(transaction))
                {
                    ret.Add(childTreeKind, new ChildrenInformations(false, true, NodeSet));
                }
                else
                {
                    ret.Add(childTreeKind, new ChildrenInformations(true, true, NodeSet));
                }
            }
            foreach (OnlyParentRelation childOnlyKind in ChildOnlyKinds.GetParentKeyKinds(transaction))
            {
                if (NodeSet.LazyLoadingParams.LazyLoadingMode == LazyLoadingMode.On
                    && childOnlyKind.ChildKind.LazyLoadingsAreParentsLazyLoadedOrLateLoaded(transaction))
                {
                    ret.Add(childOnlyKind, new ChildrenInformations(false, false, NodeSet));
                }
                else
                {
                    ret.Add(childOnlyKind, new ChildrenInformations(true, false, NodeSet));
                }
            }

            foreach (KeyKind keyKind in ChildKeyKinds[transaction])
            {
                if (NodeSet.LazyLoadingParams.LazyLoadingMode == LazyLoadingMode.On
                    && keyKind.LinkKind.LazyLoadingsAreParentsLazyLoadedOrLateLoaded(transaction))
                {
                    ret.Add(keyKind, new ChildrenInformations(false, false, NodeSet));
                }
                else
                {
                    ret.Add(keyKind, new ChildrenInformations(true, false, NodeSet));
                }
            }
            // Heap contributions are judged by the heap kind itself rather than by a separate
            // child kind.
            foreach (ContributorList cL in ChildHeapKinds.GetChildContributors(transaction))
            {
                if (NodeSet.LazyLoadingParams.LazyLoadingMode == LazyLoadingMode.On
                    && cL.HeapKind.LazyLoadingsAreParentsLazyLoadedOrLateLoaded(transaction))
                {
                    ret.Add(cL, new ChildrenInformations(false, false, NodeSet));
                }
                else
                {
                    ret.Add(cL, new ChildrenInformations(true, false, NodeSet));
                }
            }
            return ret;
        }

        #endregion

        /// <summary>
        /// Changes no data. It only raises the level to KindAndAllNodesInvalidated, so the next
        /// post-transaction check rechecks all loaded nodes.
        /// </summary>
        internal void invalidateConstraints(BaseTransaction transaction)
        {
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
        }

        #endregion
        #region Nodes

        //this method allows the use of "foreach" in a safe manner: the dictionary may be modified by another thread while using it in the caller method
        private IEnumerable<NodeGuid> protectedNodesDicoValues(BaseTransaction transaction)
        {
            // The reading request is made before the lock. The lock on the dictionary object only
            // guards the copy into a LinkedList, and callers iterate that copy.
            nodesDictionary.ReadingRequest(transaction);
            lock (nodesDictionary)
            {
                return new LinkedList<NodeGuid>(nodesDictionary.GetValues(transaction));
            }
        }
       

        /// <summary>
        /// Does nothing when the node set has no kind under this code. Otherwise child relations
        /// must be gone, loaded nodes are deleted if the kind is complete, core links and own
        /// states are removed, the kind is marked deleted, and then it leaves the node set.
        /// </summary>
        public void Delete(BaseTransaction transaction)
        {
            if (nodeSet.ContainsKind(GetCode(transaction), transaction))
            {
                //Check that all dependencies are OK to delete the node
                checkOnDeleteKind(transaction);

                if (GetIsComplete(transaction))
                {
                    this.NodeSet.Delete(GetAllLoadedNodes(transaction), transaction);
                }

                //Add entry in the tx
                unregisterKindInParents(transaction);

                //Add entry in the tx
                getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).isDeleted = true;

                //Add entry in the tx
                this.NodeSet.remove(this, transaction);
            }
        }

        /// <summary>
        /// The groups are checked in a fixed order: tree, only, state, heap, then link children.
        /// The first non-empty group throws with its members joined by ", "; for example, child
        /// kinds A and B give "A, B".
        /// </summary>
        private void checkOnDeleteKind(BaseTransaction transaction)
        {
            if (_childTrees.GetCount(transaction) > 0)
            {
                string er = "";
                foreach (TreeParentRelation childTreeKind in _childTrees[transaction])
                {
                    if (er != "")
                    {
                        er += ", ";
                    }
                    er += childTreeKind.ChildKind.GetCode(transaction);
                }
                throw new ConstraintException("ConstraintsTreeChildrenRemainingException", ToString(transaction), er);
            }
            if (_childOnlies.GetCount(transaction) > 0)
            {
                string er = "";
                foreach (OnlyParentRelation childOnlyKind in _childOnlies[transaction])
                {
                    if (er != "")
                    {
                        er += ", ";
                    }
                    er += childOnlyKind.ChildKind.GetCode(transaction);
                }
                throw new ConstraintException("ConstraintsOnlyChildrenRemainingException", ToString(transaction), er);
            }
            if (_childStates.GetCount(transaction) > 0)
            {
                string er = "";
                foreach (State childStateKind in _childStates[transaction])
                {
                    if (er != "")
                    {
                        er += ", ";
                    }
                    er += childStateKind.ToString(transaction);
                }
                throw new ConstraintException("ConstraintsStateChildrenRemainingException", ToString(transaction), er);
            }
            if (_childHeaps.GetCount(transaction) > 0)
            {
                string er = "";
                foreach (ContributorList childHeapKind in _childHeaps[transaction])
                {
                    if (er != "")
                    {
                        er += ", ";
                    }
                    er += childHeapKind.HeapKind.GetCode(transaction);
                }
                throw new ConstraintException("ConstraintsHeapChildrenRemainingException", ToString(transaction), er);
            }
            if (_childLinks.GetCount(transaction) > 0)
            {
                string er = "";
                foreach (KeyKind childLinkKind in _childLinks[transaction])
                {
                    if (er != "")
                    {
                        er += ", ";
                    }
                    er += childLinkKind.LinkKind.GetCode(transaction);
                }
                throw new ConstraintException("ConstraintsLinkChildrenRemainingException", ToString(transaction), er);
            }
        }
        /// <summary>
        /// Removes this kind from the modes list of each of its cores and deletes each state owned
        /// by this kind.
        /// </summary>
        protected virtual void unregisterKindInParents(BaseTransaction transaction)
        {
            foreach (Kind modeKind in GetCoreKinds(transaction))
            {
                modeKind.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).modes.remove(this);
            }

            foreach (State state in States[transaction])
            {
                if (state.Kind == this)
                {
                    state.Delete(transaction);
                }
            }
        }

        /// <summary>
        /// Puts this kind first, then each core's own recursive list. The first core's list is
        /// appended whole, and later lists add only kinds not yet present. For example, C with
        /// cores A and B, both cored on Base, gives C, A, Base, B.
        /// </summary>
        public List<Kind> GetAllCoreKinds(BaseTransaction transaction)
        {
            List<Kind> ret = new List<Kind>();
            ret.Add(this);
            bool first = true;
            foreach (Kind c in GetCoreKinds(transaction))
            {
                List<Kind> coreKinds = c.GetAllCoreKinds(transaction);
                if (first)
                {
                    ret.AddRange(coreKinds);
                    first = false;
                }
                else
                {
                    foreach (Kind currCoreKind in coreKinds)
                    {
                        if (!ret.Contains(currCoreKind))
                        {
                            ret.Add(currCoreKind);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Contains this kind first, then the kinds reached depth-first through modes.
        /// </summary>
        public List<Kind> GetAllModeKinds(BaseTransaction transaction)
        {
            List<Kind> ret = new List<Kind>();
            fillAllModeKinds(ret, transaction);
            return ret;
        }

        /// <summary>
        /// Starts with this kind and adds the neighbours of each child only kind, each child heap
        /// kind, and the owning kind of each child state flagged one-to-one. No visited set is
        /// kept, so the walk ends only where these child relations end.
        /// </summary>
        public IEnumerable<Kind> GetOneToOneNeighbours(BaseTransaction transaction)
        {
            IndexedCollection<Kind> ret = new IndexedCollection<Kind>();
            ret.Add(this);

            foreach (OnlyKind oC in ChildOnlyKinds[transaction])
            {
                ret.AddRange(oC.GetOneToOneNeighbours(transaction));
            }
            foreach (HeapKind hC in ChildHeapKinds[transaction])
            {
                ret.AddRange(hC.GetOneToOneNeighbours(transaction));
            }
            foreach (State sC in ChildStates[transaction])
            {
                if (sC.GetOneToOne(transaction))
                {
                    ret.AddRange(sC.Kind.GetOneToOneNeighbours(transaction));
                }
            }

            return ret;
        }

        /// <summary>
        /// A kind already in the list ends the branch, so shared modes are added once.
        /// </summary>
        private void fillAllModeKinds(List<Kind> returned, BaseTransaction transaction)
        {
            if (returned.Contains(this))
            {
                return;
            }
            returned.Add(this);
            foreach (Kind mode in GetModeKinds(transaction))
            {
                mode.fillAllModeKinds(returned, transaction);
            }
        }

        /// <summary>
        /// Orders the mode kinds so that each kind comes after any of its cores in the list, which
        /// puts this kind first.
        /// </summary>
        public List<Kind> GetAllModeKindsTopologic(BaseTransaction transaction)
        {
            List<Kind> kinds = GetAllModeKinds(transaction);
            return TopologicSort(kinds, transaction);
        }


        public List<Kind> GetAllModeKindsTopologicReverse(BaseTransaction transaction)
        {
            List<Kind> kinds = GetAllModeKinds(transaction);
            return TopologicReverseSort(kinds, transaction);
        }


        public List<Kind> GetAllCoreKindsTopologic(BaseTransaction transaction)
        {
            List<Kind> kinds = GetAllCoreKinds(transaction);
            return TopologicSort(kinds, transaction);
        }


        public List<Kind> GetAllCoreKindsTopologicReverse(BaseTransaction transaction)
        {
            List<Kind> kinds = GetAllCoreKinds(transaction);
            return TopologicReverseSort(kinds, transaction);
        }

        /// <summary>
        /// Takes the head each time. If one of its cores is still waiting, it goes to the back;
        /// otherwise it is output, so cores come before modes. For example, [M, C] with C a core of
        /// M gives C, M. The passed list is emptied.
        /// </summary>
        public static List<Kind> TopologicSort(List<Kind> kinds, BaseTransaction transaction)
        {
            List<Kind> output = new List<Kind>();
            while (kinds.Count != 0)
            {
                Kind kind = kinds[0];
                kinds.RemoveAt(0);
                if (kind.isModeOfOneOfThisKinds(kinds, transaction))
                {
                    kinds.Add(kind);
                    continue;
                }
                output.Add(kind);
            }
            return output;
        }

        /// <summary>
        /// Same selection as TopologicSort, but each kind is inserted at the front, so modes come
        /// before cores. For example, [M, C] with C a core of M gives M, C.
        /// </summary>
        public static List<Kind> TopologicReverseSort(List<Kind> kinds, BaseTransaction transaction)
        {
            List<Kind> output = new List<Kind>();
            while (kinds.Count != 0)
            {
                Kind kind = kinds[0];
                kinds.RemoveAt(0);
                if (kind.isModeOfOneOfThisKinds(kinds, transaction))
                {
                    kinds.Add(kind);
                    continue;
                }
                output.Insert(0, kind);
            }
            return output;
        }

        /// <summary>
        /// True when any direct core of this kind is still in kinds, meaning that core must be
        /// placed first.
        /// </summary>
        private bool isModeOfOneOfThisKinds(List<Kind> kinds, BaseTransaction transaction)
        {
            foreach (Kind mode in GetCoreKinds(transaction))
            {
                if (kinds.Contains(mode))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Follows only the first core at each level until a base kind is reached. A non-base kind
        /// with no cores throws.
        /// </summary>
        internal Kind getMainCoreKind(BaseTransaction transaction)
        {
            if (IsBaseKind)
            {
                return this;
            }

            if (GetCoreKinds(transaction).Count == 0)
            {
                throw new ArgumentException("Kind '" + ToString(transaction) + "' does not have any core kind while it is not a base kind.");
            }

            return GetCoreKinds(transaction)[0].getMainCoreKind(transaction);
        }

        public Kind GetBaseKind(BaseTransaction transaction)
        {
            return getMainCoreKind(transaction);
        }

        /// <summary>
        /// True for the same instance, or when a core, checked recursively, is anyKind. A derived
        /// kind "is" its cores, but a core is not its modes.
        /// </summary>
        public bool Is(Kind anyKind, BaseTransaction transaction)
        {
            if (anyKind == null)
            {
                throw new ArgumentNullException("Kind given to Is() should not be null");
            }
            if (this == anyKind)
            {
                return true;
            }
            foreach (Kind core in GetCoreKinds(transaction))
            {
                if (core.Is(anyKind, transaction))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks this kind and all its modes. For example, if M is a mode of both A and B, then
        /// A.HasCommonModeKindWith(B) is true because M.Is(B).
        /// </summary>
        public bool HasCommonModeKindWith(Kind siblingKind, BaseTransaction transaction)
        {
            foreach (Kind kind in GetAllModeKinds(transaction))
            {
                if (kind.Is(siblingKind, transaction))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Folds the kinds pairwise from the first one. An empty sequence returns null, and any
        /// pair without a common core throws.
        /// </summary>
        public static Kind GetMostPreciseCommonCoreKindWith(IEnumerable<Kind> kinds, BaseTransaction transaction)
        {
            Kind ret = null;
            foreach (Kind siblingKind in kinds)
            {
                if (ret == null)
                {
                    ret = siblingKind;
                }
                else
                {
                    ret = ret.GetMostPreciseCommonCoreKindWith(siblingKind, transaction);
                }
            }
            return ret;
        }

        /// <summary>
        /// Walks this kind's cores with modes before cores, starting at this kind, and returns the
        /// first one that is also among siblingKind's cores. For example, A with core Base and
        /// sibling B with core Base give Base.
        /// </summary>
        public Kind GetMostPreciseCommonCoreKindWith(Kind siblingKind, BaseTransaction transaction)
        {
            List<Kind> siblingKinds = siblingKind.GetAllCoreKinds(transaction);
            foreach (Kind kind in GetAllCoreKindsTopologicReverse(transaction))
            {
                if (siblingKinds.Contains(kind))
                {
                    return kind;
                }
            }
            throw new ConstraintException("ConstraintsNoCommonModeKindException", ToString(transaction), siblingKind.ToString(transaction));
        }

        /// <summary>
        /// Walks this kind's modes with cores first, starting at this kind, the most general, and
        /// returns the first one that siblingKind's modes also contain.
        /// </summary>
        public Kind GetMostGeneralCommonModeKindWith(Kind siblingKind, BaseTransaction transaction)
        {

            List<Kind> siblingKinds = siblingKind.GetAllModeKinds(transaction);
            foreach (Kind kind in GetAllModeKindsTopologic(transaction))
            {
                if (siblingKinds.Contains(kind))
                {
                    return kind;
                }
            }

            throw new ConstraintException("ConstraintsNoCommonModeKindException", ToString(transaction), siblingKind.ToString(transaction));
        }

        #endregion

        #region IsAbstract

        /// <summary>
        /// A kind with any mode kind is abstract. GetAllNodes and GetNodesCount read nodes only
        /// from non-abstract kinds.
        /// </summary>
        public virtual bool GetIsAbstract(BaseTransaction transaction)
        {
            return GetModeKinds(transaction).Count != 0;
        }

        /// <summary>
        /// Reference comparison with the node set's root kind.
        /// </summary>
        public bool IsRoot
        {
            get
            {
                return this == this.NodeSet.RootKind;
            }
        }

        public bool IsBaseKind
        {
            get
            {
                return kindType == KindType.Base;
            }
        }

        #endregion

        /// <summary>
        /// True only when every field and state has a non-null default value. A kind with no
        /// attributes is therefore automatic.
        /// </summary>
        public bool IsAutomatic(BaseTransaction transaction)
        {
            foreach (Attribute attribute in GetAttributes(transaction))
            {
                if (attribute.GetDefaultValue(transaction) == null)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
        #region Functionalities



        #region List client

        /// <summary>
        /// Keeps the nodes for which node.Is(kind) holds, in input order.
        /// </summary>
        internal static List<Node> Filter(IEnumerable<Node> nodes, Kind kind, BaseTransaction transaction)
        {
            List<Node> ret = new List<Node>();
            foreach (Node node in nodes)
            {
                if (node.Is(kind, transaction))
                {
                    ret.Add(node);
                }
            }
            return ret;
        }

        #endregion

        #region State and Fields

        /// <summary>
        /// This implementation knows only states: it returns them when includeStates is true, and
        /// an empty list otherwise.
        /// </summary>
        public virtual List<IKindRelation> GetAllParentRelations(bool includeStates, BaseTransaction transaction)
        {
            List<IKindRelation> relations = new List<IKindRelation>();
            if (includeStates == true)
            {
                foreach (State childState in States[transaction])
                {
                    relations.Add(childState);
                }
            }
            return relations;
        }

        /// <summary>
        /// Order of the result: tree relations, only relations, key kinds, heap contributor
        /// relations for this kind, then child states if requested.
        /// </summary>
        public List<IKindRelation> GetAllChildrenRelations(bool includeStates, BaseTransaction transaction)
        {
            List<IKindRelation> relations = new List<IKindRelation>();
            foreach (TreeKind c in ChildTreeKinds[transaction])
            {
                relations.Add(c.GetParentRelation(transaction));
            }
            foreach (OnlyKind c in ChildOnlyKinds[transaction])
            {
                relations.Add(c.GetParentRelation(transaction));
            }
            foreach (KeyKind c in ChildKeyKinds[transaction])
            {
                relations.Add(c);
            }
            foreach (HeapKind c in ChildHeapKinds[transaction])
            {
                relations.Add(c.GetContributorRelation(this, transaction));
            }
            if (includeStates == true)
            {
                foreach (State childState in ChildStates[transaction])
                {
                    relations.Add(childState);
                }
            }
            return relations;
        }

        #endregion



        #region Kind Features


        /// <summary>
        /// Primary-key features come first, then all properties in PropertyComparer order.
        /// </summary>
        public IEnumerable<IKindFeature> GetKindFeatures(BaseTransaction transaction)
        {
            List<IKindFeature> ret = getKindFeaturesOfPK(transaction);
            foreach (Property prop in GetProperties(transaction))
            {
                ret.Add((IKindFeature)prop);
            }
            return ret;
        }
        /// <summary>
        /// Linear search by code. Unlike GetAttribute, a missing code throws ArgumentException.
        /// </summary>
        public IKindFeature GetKindFeature(string code, BaseTransaction transaction)
        {
            foreach (IKindFeature kf in GetKindFeatures(transaction))
            {
                if (kf.GetCode(transaction) == code)
                {
                    return kf;
                }
            }
            throw new ArgumentException("Can not find the feature '" + code + "' in " + ToString(transaction) + ".");
        }

        #endregion

        #region Kind PK

        /// <summary>
        /// Adds each direct parent, then that parent's own ancestors recursively, into a
        /// UniqueList.
        /// </summary>
        public UniqueList<Kind> GetAllParentKinds(bool includeStates, BaseTransaction transaction)
        {
            UniqueList<Kind> ret = new UniqueList<Kind>();
            foreach (IKindRelation kr in GetAllParentRelations(includeStates, transaction))
            {
                Kind parentKind = kr.GetParentKind(transaction);
                ret.Add(parentKind);
                ret.AddRange(parentKind.GetAllParentKinds(includeStates, transaction));
            }
            return ret;
        }

        #endregion

        #region Search

        /// <summary>
        /// Opens its own ReadableUsableTransaction on the node set for the call and disposes it on
        /// return.
        /// </summary>
        public override string ToString()
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.NodeSet))
            {
                return ToString(transaction);
            }
        }

        /// <summary>
        /// The format is the code, a space, then the runtime type name, for example "Person
        /// TreeKind".
        /// </summary>
        public string ToString(BaseTransaction transaction)
        {
            return GetCode(transaction) + " " + this.GetType().Name;
        }

        /// <summary>
        /// Used by the DebuggerDisplay attribute. It opens a transaction and reads the content's
        /// code directly.
        /// </summary>
        private string _debugIdentifier
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
                {
                    return getReadableContent(transaction).code + " " + this.GetType().Name;
                }
            }
        }

        /// <summary>
        /// Holds the node set's lazy-loading semaphore for the whole walk and releases it in
        /// finally, even when loading throws. For each non-abstract kind among this kind and its
        /// modes, it triggers DynamicNodeLoading if not all nodes are loaded. It then keeps the
        /// NodeGuids that exist in the transaction, are not null and are loaded.
        /// </summary>
        public List<Node> GetAllNodes(BaseTransaction transaction)
        {
            try
            {
                //Two threads could load nodes at the same time (infinite loop)
                nodeSet.lazyLoadingSemaphore.WaitOne();

                List<Node> ret = new List<Node>();
                foreach (Kind kind in GetAllModeKinds(transaction))
                {
                    if (!kind.GetIsAbstract(transaction))
                    {
                        if (!kind.GetAllNodesLoaded(transaction))
                        {
                            nodeSet.DynamicNodeLoading(kind);
                        }
                        foreach (NodeGuid nodeGuid in kind.protectedNodesDicoValues(transaction))
                        {
                            if (nodeGuid.Exists.GetValue(transaction) && !nodeGuid.IsNull && nodeGuid.IsLoaded(transaction))
                            {
                                ret.Add(nodeGuid.GetNode(transaction));
                            }
                        }
                    }
                }
                return ret;
            }
            finally
            {
                nodeSet.lazyLoadingSemaphore.Release();
            }
        }

        /// <summary>
        /// Retrieves the number of nodes indexed by the kind
        /// </summary>
        /// <param name="transaction">The current transaction</param>
        /// <returns>The number of nodes indexed by the kind</returns>
        public int GetNodesCount(BaseTransaction transaction)
        {
            // Counts every dictionary entry of the non-abstract kinds. It applies no Exists or
            // loaded filter and never triggers loading.
            int ret = 0;
            foreach (Kind kind in GetAllModeKinds(transaction))
            {
                if (!kind.GetIsAbstract(transaction))
                {
                    ret += kind.nodesDictionary.GetCount(transaction);
                }
            }
            return ret;

        }

        /// <summary>
        /// Unlike GetAllNodes, this includes abstract kinds, takes no semaphore and never loads.
        /// Only NodeGuids reporting IsLoadedAndExists are kept.
        /// </summary>
        public List<Node> GetAllLoadedNodes(BaseTransaction transaction)
        {
            List<Node> ret = new List<Node>();
            foreach (Kind kind in GetAllModeKinds(transaction))
            {
                foreach (NodeGuid nodeGuid in kind.protectedNodesDicoValues(transaction))
                {
                    if (nodeGuid.IsLoadedAndExists(transaction))
                    {
                        ret.Add(nodeGuid.GetNode(transaction));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Takes the key values either as separate arguments or as one IEnumerable&lt;object&gt;
        /// holding them. For example, (tx, "a", 1) and (tx, new List&lt;object&gt;{"a", 1}) both
        /// give two keys. The count must equal the primary-key length.
        /// </summary>
        public Node FindNodeByPK(BaseTransaction transaction, params object[] keys)
        {
            nodeSet.nodesDictionary.ReadingRequest(transaction);
            int pkSize = GetAbsoluteParentKindKeyList(transaction).Count;
            List<object> list;
            // A single string argument stays one key, because string is an IEnumerable<char> and
            // not an IEnumerable<object>.
            if (keys.Length == 1 && keys[0] is IEnumerable<object>)
            {
                list = new List<object>((IEnumerable<object>)keys[0]);
            }
            else
            {
                list = new List<object>(keys);
            }
            if (list.Count != pkSize)
            {
                throw new ConstraintException("ConstraintsKeysCountMismatchException", ToString(transaction), list.Count, pkSize);
            }

            return FindNodeByPK(transaction, list);
        }

        public List<Kind> GetAbsoluteParentKindKeyList(BaseTransaction transaction)
        {
            return GetAbsoluteParentKindKeyList(transaction, null);
        }

        private bool ambigousKindDefintion(Kind kind, List<Kind> kindKeyList)
        {
            if (!kindKeyList.Contains(kind))
            {
                return false;
            }
            return kindKeyList.IndexOf(kind) < kindKeyList.LastIndexOf(kind);
        }


        /// <summary>
        /// Compares the absolute parent key lists. When their lengths differ, the kind with the
        /// longer list climbs one parent level and the search is retried. With equal lengths,
        /// matching lists make this kind the answer; otherwise this kind climbs. Link and heap
        /// kinds climb through every key or contributor, so several kinds can be returned.
        /// </summary>
        public List<Kind> GetFirstCommonAncestor(Kind otherKind, BaseTransaction transaction)
        {
            List<Kind> kindKeys = GetAbsoluteParentKindKeyList(transaction);
            List<Kind> otherKindKeys = otherKind.GetAbsoluteParentKindKeyList(transaction);
            if (kindKeys.Count > otherKindKeys.Count)
            {
                return GetFirstCommonAncestor(this, otherKind, transaction);
            }
            if (kindKeys.Count < otherKindKeys.Count)
            {
                return GetFirstCommonAncestor(otherKind, this, transaction);
            }

            //graph is a tree, so if we are here both KindKeyList shares their parent the first OnlyKind of both list are the comon parents
            int counter = 0;
            foreach (Kind kind in kindKeys)
            {
                // counter walks otherKindKeys in step; the lengths are equal here, so the index
                // stays in range.
                if (!kind.Equals(otherKindKeys[counter++]))
                {
                    return GetFirstCommonAncestor(this, otherKind, transaction);
                }
            }
            return new List<Kind>(new Kind[] { this });
        }



        /// <summary>
        /// Tree and only kinds go to their single parent, link kinds to each key's parenthood kind,
        /// and any other kind is cast to HeapKind and goes to each contributor. The results are
        /// concatenated.
        /// </summary>
        private List<Kind> GetFirstCommonAncestor(Kind lowerKind, Kind higherKind, BaseTransaction transaction)
        {
            if (lowerKind is TreeKind)
            {
                return new List<Kind>(((TreeKind)lowerKind).GetParentKind(transaction).GetFirstCommonAncestor(higherKind, transaction));
            }
            if (lowerKind is OnlyKind)
            {
                return new List<Kind>(((OnlyKind)lowerKind).GetParentKind(transaction).GetFirstCommonAncestor(higherKind, transaction));
            }
            List<Kind> ret;
            if (lowerKind is LinkKind)
            {
                ret = new List<Kind>();
                foreach (KeyKind linkKind in ((LinkKind)lowerKind).KeyKinds[transaction])
                {
                    ret.AddRange(linkKind.ParenthoodKind.GetFirstCommonAncestor(higherKind, transaction));
                }
                return ret;
            }
            ret = new List<Kind>();
            foreach (Kind kind in ((HeapKind)lowerKind).GetContributorKinds(transaction)[transaction])
            {
                ret.AddRange(kind.GetFirstCommonAncestor(higherKind, transaction));
            }
            return ret;
        }


        #endregion
        #endregion

        //for multi-thread safety ok
        protected override ICloneable committedContent
        {
            // Exposes the committed KindContent to the transactional base as ICloneable. The
            // setter casts back, so only a KindContent may be assigned.
            get
            {
                return this.committedKindContent;
            }
            set
            {
                this.committedKindContent = (KindContent)value;
            }
        }

        /// <summary>
        /// Does nothing when the node set's constraints mode is None. Otherwise the kind checks run
        /// only if this transaction raised the kind to KindInvalidated or above.
        /// </summary>
        public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
        {
            //if we don't have to do any check just return
            if (nodeSet.ConstraintsMode == ConstraintsMode.None)
            {
                return;
            }

            if (getReadableContent(transaction).kindSate >= ChangesLevel.KindInvalidated)
            {
                this.checkKindConstraintsAfterTransaction(transaction);
            }

        }

        /// <summary>
        /// Starts as an empty KindContent, is replaced through the committedContent setter, and is
        /// what getReadableContent returns for a null transaction.
        /// </summary>
        private KindContent committedKindContent = new KindContent();

        //for multi-thread safety ok
        internal KindContent getEditableContent(BaseTransaction transaction, ChangesLevel constraintImpact)
        {
            // Gets the transaction's writable copy. The first time a transaction touches this
            // kind, the level is reset to NoChange and then raised to constraintImpact if lower. A
            // later call with a lower level leaves the higher one in place. Unlike reads, a null
            // transaction throws here.
            if (transaction == null)
            {
                throw new ArgumentNullException("Given transaction is null in getEditableContent()");
            }
            bool notchecked = !transaction.HasEdited(this);
            KindContent ret = (KindContent)transaction.GetContent(true, this);
            if (notchecked)
            {
                ret.kindSate = ChangesLevel.NoChange;
            }
            if (ret.kindSate < constraintImpact)
            {
                ret.kindSate = constraintImpact;
            }
            return ret;
        }

        //for multi-thread safety ok
        internal KindContent getReadableContent(BaseTransaction transaction)
        {
            // A null transaction logs a warning with the thread name and falls back to the
            // committed content, so such reads never see pending edits.
            if (transaction == null)
            {
                Log.Warning("A Kind content was read from a null transaction in " + Thread.CurrentThread.Name);
                return this.committedKindContent;
            }
            return (KindContent)transaction.GetContent(false, this);
        }

        #region  IDispose Memeber

        /// <summary>
        /// Calls Dispose(false), for which the disposing branch does nothing.
        /// </summary>
        ~Kind()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes each constraint object and sets it to null, so a second Dispose call finds
        /// nothing left to release.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // If disposing equals true, dispose all managed
            // and unmanaged resources.
            if (disposing)
            {
                // Call the appropriate methods to clean up
                // unmanaged resources here.
                // If disposing is false,
                // only the following code is executed.
                if (parentCstrs != null)
                {
                    parentCstrs.Dispose();
                    parentCstrs = null;
                }
                if (childCstrs != null)
                {
                    childCstrs.Dispose();
                    childCstrs = null;

                }
            }
        }

        #endregion
    }
}
