/*
 * Builds an in-memory graph of constraint kinds from the rule set's heap nodes, works out which
 * parent kinds each kind may have, and writes the results back as parent and child constraints on
 * the data kinds of a node set. Construction runs init and then initGraph: kinds are created
 * first, then core modes, relations and constraints are computed in separate passes over all
 * kinds. The graph is either global, when no base kind to update is set, or scoped to one kind or
 * to a list of kind codes. That scope decides which kinds are scanned, whether constraints are
 * computed globally or locally, and whether ApplyOnNodeSet rewrites every kind or only the modes
 * of one base kind. In scoped mode, lookups of kinds that were not scanned return null instead of
 * throwing, and the apply methods skip those kinds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.Multithreading;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
using State = Norrizo.Ralvivia.Data.State;
using KeyKind = Norrizo.Ralvivia.Data.KeyKind;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;
using OnlyKind = Norrizo.Ralvivia.Data.OnlyKind;
using LinkKind = Norrizo.Ralvivia.Data.LinkKind;

namespace Norrizo.Ralvivia.RuleSetConstraints
{
    /// <summary>
    /// Holds the constraint Kind objects keyed by name; each Kind is built with a reference back to
    /// this graph.
    /// </summary>
    public class ConstraintsGraph
    {
        /// <summary>
        /// The node set wrapper through which the graph reads kinds and writes constraints; RuleSet
        /// is built from it.
        /// </summary>
        public readonly WritableNodeSet.WritableNodeSet WritableNodeSet;
        /// <summary>
        /// Null means global mode; otherwise it is the code of the base kind whose modes are
        /// recomputed and rewritten locally.
        /// </summary>
        private string baseKindToUpdateName;
        /// <summary>
        /// Code of the single kind to update; it is non-null only when a Data.Kind was given, and
        /// only then does KindsToScan walk dependencies.
        /// </summary>
        private string kindToUpdate;
        public string KindToUpdate
        {
            get { return kindToUpdate; }
        }
        /// <summary>
        /// Source of the rule-set heap (DsetaClass) and the ModeKind used to pick which heap nodes
        /// become kinds.
        /// </summary>
        internal readonly WritableRuleSet RuleSet;

        /// <summary>
        /// Builds the relation between the two base kinds, asks kind2 for every parent kind allowed
        /// under it, and returns true as soon as kind1 is one of them; an empty list gives false.
        /// </summary>
        public bool AreInheritanceCompliant(Kind kind1, Kind kind2, BaseTransaction transaction)
        {
            Relation relation = new Relation(kind1.BaseKind, kind2.BaseKind);
            List<Kind> allowedModes = kind2.ComputeAllAllowedParentKinds(relation, transaction);
            foreach(Kind mode in allowedModes)
                if (kind1.Is(mode))
                    return true;
            return false;
        }

        /// <summary>
        /// A null kind to update yields a global graph over the whole node set.
        /// </summary>
        public ConstraintsGraph(NodeSet nodeSet, BaseTransaction transaction)
            : this(nodeSet, (Data.Kind)null, transaction)
        {}
        /// <summary>
        /// Wraps the plain node set in a LocalWriter so the graph can write constraints back.
        /// </summary>
        public ConstraintsGraph(NodeSet nodeSet, Data.Kind kindToUpdate, BaseTransaction transaction)
            : this(new WritableNodeSet.WritableNodeSet(new LocalWriter(nodeSet)), kindToUpdate, transaction)
        {}
        public ConstraintsGraph(WritableNodeSet.WritableNodeSet writableNodeSet, BaseTransaction transaction)
            : this(writableNodeSet, (Data.Kind)null, transaction)
        { }
        /// <summary>
        /// Explicit list of kind codes to scan, set only by the list constructor; while it is
        /// non-null, FindKind returns null for unknown names.
        /// </summary>
        private List<string> kindsToUpdate = null;
        /// <summary>
        /// Keyed by Kind.Name; Dictionary.Add throws if two heap nodes give the same name.
        /// </summary>
        private Dictionary<string, Kind> kinds = new Dictionary<string, Kind>();

        /// <summary>
        /// RuleSet must exist before init, because initGraph reads its DsetaClass and ModeKind.
        /// </summary>
        public ConstraintsGraph(WritableNodeSet.WritableNodeSet writableNodeSet, Data.Kind kindToUpdate, BaseTransaction transaction)
        {
            this.WritableNodeSet = writableNodeSet;
            RuleSet = new WritableRuleSet(this.WritableNodeSet.NodeSet, this.WritableNodeSet, transaction);
            init(kindToUpdate, transaction);
        }
        /// <summary>
        /// kindToUpdate stays null, so KindsToScan uses the given list as it is, and a non-null
        /// baseKindToUpdateName selects local mode.
        /// </summary>
        public ConstraintsGraph(WritableNodeSet.WritableNodeSet writableNodeSet, List<string> kindsToUpdate, string baseKindToUpdateName, BaseTransaction transaction)
        {
            this.WritableNodeSet = writableNodeSet;
            RuleSet = new WritableRuleSet(this.WritableNodeSet.NodeSet, this.WritableNodeSet, transaction);            
            this.kindsToUpdate = kindsToUpdate;
            this.baseKindToUpdateName = baseKindToUpdateName;
            init(null, transaction);
        }
        private void init(Data.Kind kindToUpdate, BaseTransaction transaction)
        {
            // With no kind given, the fields keep whatever the calling constructor set.
            if(kindToUpdate != null)
            {
                this.kindToUpdate = kindToUpdate.GetCode(transaction);
                this.baseKindToUpdateName = kindToUpdate.GetBaseKind(transaction).GetCode(transaction);
            }
            initGraph(transaction);
        }
        private void initGraph(BaseTransaction transaction)
        {
            // Every contributor of the rule-set heap is a candidate kind.
            WritableNodeSet.HeapKind dsetaClass = this.RuleSet.DsetaClass;
            // Computed once before the loop; an empty list means no filtering.
            List<string> kindsToScan = this.KindsToScan(transaction);
            foreach (HeapNode heapNode in dsetaClass.GetAllHeapNodes(transaction))
            {
                // Base kinds and implemented mode kinds are taken; an empty scan list
                // means every such kind is included.
                if (!heapNode.Contributor.Is(this.RuleSet.ModeKind) || heapNode.Contributor[this.RuleSet.ModeKind.Implemented_Field])
                if (kindsToScan.Count == 0 || kindsToScan.Contains(heapNode.ContributorTreeNode.StringKey))
                {
                    // The third argument decides whether this kind's constraints are computed; in
                    // global mode it is true for every kind.
                    Kind kind = new Kind(heapNode.ContributorTreeNode, this, hasToComputeConstraints(heapNode.ContributorTreeNode, transaction));
                    this.kinds.Add(kind.Name, kind);
                }
            }
            // Each pass finishes over all kinds before the next starts, so a step on one kind sees
            // the earlier steps already done on every other kind.
            foreach (Kind kind2 in this.kinds.Values)
                kind2.UpdateCoreMode();
            foreach (Kind kind3 in this.kinds.Values)
                kind3.UpdateRelations();
            // Global mode computes full constraints; scoped mode only computes them locally for
            // each kind.
            if (this.baseKindToUpdateName == null)
            {
                foreach(Kind kind in this.kinds.Values)
                    kind.UpdateConstraints(transaction);
            }
            else
            {
                foreach (Kind kind in this.kinds.Values)
                    kind.UpdateConstraintsLocally(transaction);
            }
        }
        /// <summary>
        /// In scoped mode only kinds that inherit from the base kind to update get constraints
        /// computed; in global mode all do.
        /// </summary>
        private bool hasToComputeConstraints(TreeNode dsetaClassNode, BaseTransaction transaction)
        {
            if (this.baseKindToUpdateName == null)
                return true;
            Data.Kind kind = this.WritableNodeSet.NodeSet.FindKind(dsetaClassNode.StringKey, transaction);
            Data.Kind baseKindToUpdate = this.WritableNodeSet.NodeSet.FindKind(this.baseKindToUpdateName, transaction);
            return kind.Is(baseKindToUpdate, transaction);
        }

        /// <summary>
        /// Only single-kind mode builds a list here: the base kind's modes plus every kind they
        /// depend on. For a tree base kind whose one mode has a state and a child heap kind, the
        /// list gets that mode's code, the mode codes of the state kind's base, those of the heap
        /// kind's base, and those of the tree parent's base.
        /// </summary>
        private List<string> KindsToScan(BaseTransaction transaction)
        {
            List<String> kindsToScan = new List<string>();
            if (kindToUpdate != null)
            {
                NodeSet nodeSet = this.WritableNodeSet.NodeSet;
                Data.Kind baseKindToUpdate = nodeSet.FindKind(baseKindToUpdateName, transaction);
                // For each mode, its own code is added, then the kinds reached through states,
                // child heap kinds, the link kinds of child key kinds, child only kinds and child
                // tree kinds.
                foreach (Data.Kind kind in baseKindToUpdate.GetAllModeKinds(transaction))
                {
                    kindsToScan.Add(kind.GetCode(transaction));
                    foreach (State state in kind.States[transaction])
                        addKindToScan(state.GetStateKind(transaction), kindsToScan, transaction);
                    foreach (Data.HeapKind childHeapKind in kind.ChildHeapKinds[transaction])
                        addKindToScan(childHeapKind, kindsToScan, transaction);
                    foreach (KeyKind childKeyKind in kind.ChildKeyKinds[transaction])
                        addKindToScan(childKeyKind.LinkKind, kindsToScan, transaction);
                    foreach (OnlyKind childOnlyKind in kind.ChildOnlyKinds[transaction])
                        addKindToScan(childOnlyKind, kindsToScan, transaction);
                    foreach (TreeKind childTreeKind in kind.ChildTreeKinds[transaction])
                        addKindToScan(childTreeKind, kindsToScan, transaction);
                }
                // Also adds the kinds on the parent side of the base kind, which depend on its
                // type: the tree parent if present, the only parent, the link kind itself, or the
                // heap contributors.
                if (baseKindToUpdate is TreeKind)
                {
                    if (((TreeKind)baseKindToUpdate).GetParentKind(transaction) != null)
                    {
                        addKindToScan(((TreeKind)baseKindToUpdate).GetParentKind(transaction), kindsToScan, transaction);
                    }
                }
                else if (baseKindToUpdate is OnlyKind)
                {
                    addKindToScan(((OnlyKind)baseKindToUpdate).GetParentKind(transaction), kindsToScan, transaction);
                }
                else if (baseKindToUpdate is LinkKind)
                {
                    addKindToScan(baseKindToUpdate, kindsToScan, transaction);
                }
                else if (baseKindToUpdate is Data.HeapKind)
                {
                    foreach (Data.Kind heapKind in ((Data.HeapKind)baseKindToUpdate).GetContributorKinds(transaction)[transaction])
                        addKindToScan(heapKind, kindsToScan, transaction);
                }

            }
            else if (kindsToUpdate != null)
            {
                // List mode uses the caller's list reference unchanged.
                kindsToScan = kindsToUpdate;
            }
            // Neither mode set leaves the list empty, which initGraph reads as scan everything.
            return kindsToScan;
        }
        /// <summary>
        /// For a link kind, the parenthood kind of each key kind is added first by recursion. Then
        /// every mode of the kind's base kind is added once; the Contains check keeps a mode
        /// reached twice from being listed twice.
        /// </summary>
        private void addKindToScan(Data.Kind kind, List<string> kindsToScan, BaseTransaction transaction)
        {
            if (kind is LinkKind)
                foreach (KeyKind keyKind in ((LinkKind)kind).KeyKinds[transaction])
                    addKindToScan(keyKind.ParenthoodKind, kindsToScan, transaction);
            foreach (Data.Kind mode in kind.GetBaseKind(transaction).GetAllModeKinds(transaction))
                if (!kindsToScan.Contains(mode.GetCode(transaction)))
                    kindsToScan.Add(mode.GetCode(transaction));
        }
        /// <summary>
        /// Looks up the kind named "Root"; in global mode a graph without it throws, and in scoped
        /// mode it gives null.
        /// </summary>
        public Kind Root
        {
            get { return FindKind("Root"); }
        }
        /// <summary>
        /// Uses the key's string form as the kind name.
        /// </summary>
        public Kind FindKind(TreeNode kindNode)
        {
            return FindKind(kindNode.Key.ToString());
        }
        /// <summary>
        /// A missing name gives null in either scoped mode and throws ArgumentException only in
        /// global mode.
        /// </summary>
        public Kind FindKind(string name)
        {
            Kind result;
            if (!kinds.TryGetValue(name, out result))
            {
                if (this.kindToUpdate != null || kindsToUpdate != null)
                    return null;
                throw new ArgumentException("'" + name + "' Kind does not exist in this ConstraintGraph.");
            }
            return result;
        }
        /// <summary>
        /// The same mode test used in initGraph picks between a full rewrite and a rewrite limited
        /// to one base kind.
        /// </summary>
        public void ApplyOnNodeSet(BaseTransaction transaction)
        {
            if (this.baseKindToUpdateName == null)
            {
                ApplyGlobally(transaction);
            }
            else
            {
                ApplyLocally(transaction);
            }
        }
        /// <summary>
        /// Child constraints of every kind are cleared before any kind is applied, so none of the
        /// old constraints survive. Then each base kind's modes are applied in topological order;
        /// ApplyOnKind clears parent constraints itself.
        /// </summary>
        private void ApplyGlobally(BaseTransaction transaction)
        {
            foreach (Data.Kind kind in this.WritableNodeSet.NodeSet.GetKinds(transaction))
                kind.ChildConstraints.Clear(transaction);
            foreach (Data.Kind cstrKind in this.WritableNodeSet.NodeSet.GetKinds(transaction))
                if (cstrKind.IsBaseKind)
                    foreach (Data.Kind dataKind in cstrKind.GetAllModeKindsTopologic(transaction))
                        this.ApplyOnKind(dataKind, transaction);
        }

        /// <summary>
        /// Only the modes of the base kind have their child constraints cleared. The relations of
        /// each constraint mode are then cleared or reset on their other side, and finally the
        /// parent constraints of those modes are rebuilt.
        /// </summary>
        private void ApplyLocally(BaseTransaction transaction)
        {
            Kind baseKindToUpdate = this.FindKind(baseKindToUpdateName);
            Data.Kind dataBaseKindToUpdate = this.FindDataKind(baseKindToUpdate, transaction);
            foreach (Data.Kind kind in dataBaseKindToUpdate.GetAllModeKinds(transaction))
                kind.ChildConstraints.Clear(transaction);

            // Shared across both update calls and all modes so a relation is handled once, even
            // when it appears as a parent relation of one mode and a child relation of another;
            // List.Contains compares with Equals.
            List<Relation> relationsDone = new List<Relation>();
            NodeSet nodeSet = this.WritableNodeSet.NodeSet;
            foreach (Kind mode in baseKindToUpdate.GetAllModeKinds())
            {
                this.UpdateParentRelations(transaction, relationsDone, nodeSet, mode);
                this.UpdateChildRelations(transaction, relationsDone, nodeSet, mode);
            }
            foreach (Data.Kind dataKind in dataBaseKindToUpdate.GetAllModeKinds(transaction))
                this.ApplyOnKind(dataKind, transaction);
        }
        /// <summary>
        /// For each relation toward a parent kind, the constraint tied to the matching data
        /// relation is removed from the child constraints of every mode of that parent kind.
        /// </summary>
        private void UpdateParentRelations(BaseTransaction transaction, List<Relation> relationsDone, NodeSet nodeSet, Kind mode)
        {
            foreach (Relation relation in mode.ParentRelations)
            {
                if (!relationsDone.Contains(relation))
                {
                    relationsDone.Add(relation);
                    IKindRelation dataRelation = relation.FindDataRelation(nodeSet, transaction);
                    Data.Kind parentKind = FindDataKind(relation.ParentKind, transaction);
                    foreach (Data.Kind dataKind in parentKind.GetAllModeKinds(transaction))
                        dataKind.ChildConstraints.ClearConstraint(dataRelation, transaction);

                }
            }
        }

        /// <summary>
        /// For each relation toward a child kind, the child side is first cleared for every mode of
        /// the child kind and then rebuilt from the kinds this graph allows; the handling depends
        /// on the relation type.
        /// </summary>
        private void UpdateChildRelations(BaseTransaction transaction, List<Relation> relationsDone, NodeSet nodeSet, Kind mode)
        {
            foreach (Relation relation in mode.ChildRelations)
            {
                if (!relationsDone.Contains(relation))
                {
                    relationsDone.Add(relation);

                    IKindRelation dataRelation = relation.FindDataRelation(nodeSet, transaction);
                    Data.Kind childKind = FindDataKind(relation.ChildKind, transaction);
                    // The state is cleared on all modes before any is set, so each mode ends with
                    // exactly the parents listed for it.
                    if (relation is StateRelation)
                    {
                        State state = dataRelation as State;
                        foreach (Data.Kind dataKind in childKind.GetAllModeKinds(transaction))
                            dataKind.ParentConstraints.ClearState(state, transaction);
                        foreach (Data.Kind dataKind in childKind.GetAllModeKinds(transaction))
                        {
                            // Modes that were not scanned have no constraint kind here and are
                            // skipped.
                            Kind cstrKind = FindKind(dataKind.GetCode(transaction));
                            if (cstrKind == null)
                                continue;

                            List<Data.Kind> parentKinds = new List<Data.Kind>();
                            foreach (Kind cstrParentKind in cstrKind.AllowedKinds(relation))
                            {
                                parentKinds.Add(FindDataKind(cstrParentKind, transaction));
                            }
                            dataKind.ParentConstraints.SetStateParents(state, parentKinds, transaction);
                        }
                    }
                    else if (relation is TreeParenthoodRelation)
                    {
                        // Each mode is cast to TreeKind by the foreach; a mode of another type
                        // throws InvalidCastException.
                        foreach (TreeKind dataKind in childKind.GetAllModeKinds(transaction))
                                dataKind.TreeParentConstraints.ClearParenthoodKind(transaction);
                        foreach (TreeKind dataKind in childKind.GetAllModeKinds(transaction))
                        {
                            Kind cstrKind = FindKind(dataKind.GetCode(transaction));
                            // Unlike the state branch, a tree mode missing from the graph throws
                            // instead of being skipped.
                            if (cstrKind == null)
                                throw new Exception();

                            List<Data.Kind> parentKinds = new List<Data.Kind>();
                            foreach (Kind cstrParentKind in cstrKind.AllowedKinds(relation))
                            {
                                parentKinds.Add(FindDataKind(cstrParentKind, transaction));
                            }
                            dataKind.TreeParentConstraints.SetParentKinds(parentKinds, transaction);
                        }
                    }
                    else if (relation is OnlyParenthoodRelation)
                    {
                        foreach (OnlyKind dataKind in childKind.GetAllModeKinds(transaction))
                            dataKind.OnlyParentConstraints.ClearParenthoodKind(transaction);
                        foreach (OnlyKind dataKind in childKind.GetAllModeKinds(transaction))
                        {
                            // Unlike the tree branch, there is no null check on cstrKind here.
                            Kind cstrKind = FindKind(dataKind.GetCode(transaction));

                            List<Data.Kind> parentKinds = new List<Data.Kind>();
                            foreach (Kind cstrParentKind in cstrKind.AllowedKinds(relation))
                            {
                                parentKinds.Add(FindDataKind(cstrParentKind, transaction));
                            }
                            dataKind.OnlyParentConstraints.SetParentKinds(parentKinds, transaction);
                        }
                    }
                    else if (relation is KeyKindRelation || relation is ContributorRelation)
                        continue;
                    else
                    {
                        // Any other relation type is rejected.
                        throw new NotImplementedException();
                    }
                }
            }
        }

        /// <summary>
        /// Parent constraints are cleared first, so incomplete kinds and kinds outside the graph
        /// end with none. Complete kinds that were scanned get state constraints, then the
        /// constraints of their own type; a heap kind gets only state constraints.
        /// </summary>
        private void ApplyOnKind(Data.Kind dataKind, BaseTransaction transaction)
        {
            dataKind.ParentConstraints.Clear(transaction);

            if (!dataKind.GetIsComplete(transaction))
                return;
            if (!this.kinds.ContainsKey(dataKind.GetCode(transaction)))
                return;

            Kind cstrKind = this.FindKind(dataKind.GetCode(transaction));
            this.ApplyStateConstraints(dataKind, cstrKind, transaction);
            if (dataKind is TreeKind)
            {
                this.ApplyTreeConstraints((TreeKind)dataKind, cstrKind, transaction);
                return;
            }
            if (dataKind is OnlyKind)
            {
                this.ApplyOnlyConstraints((OnlyKind)dataKind, cstrKind, transaction);
                return;
            }
            if (dataKind is LinkKind)
            {
                this.ApplyLinkConstraints((LinkKind)dataKind, cstrKind, transaction);
                return;
            }
            if (dataKind is Data.HeapKind)
                return;
            throw new NotImplementedException();
        }
        /// <summary>
        /// A state is skipped when its kind, its state kind or its version is missing, or when no
        /// matching StateRelation exists. Allowed parents that cannot be found in the node set are
        /// dropped from the list.
        /// </summary>
        private void ApplyStateConstraints(Data.Kind dataKind, Kind cstrKind, BaseTransaction transaction)
        {
            foreach (State state in dataKind.States[transaction])
            {
                Kind stateKind = this.FindKind(state.Kind.GetCode(transaction));
                Kind parentStateKind = this.FindKind(state.GetStateKind(transaction).GetCode(transaction));
                string version = state.GetVersion(transaction);
                if (stateKind == null || parentStateKind == null || version == null)
                    continue;
                StateRelation cstrStateRelation = StateRelation.Find(stateKind, parentStateKind, version);
                if (cstrStateRelation == null)
                    continue;
                List<Data.Kind> parentKinds = new List<Data.Kind>();
                foreach (Kind cstrParentKind in cstrKind.AllowedKinds(cstrStateRelation))
                {
                    Data.Kind dataParentKind = FindDataKind(cstrParentKind, transaction);
                    if (dataParentKind != null)
                        parentKinds.Add(dataParentKind);
                }
                dataKind.ParentConstraints.SetStateParents(state, parentKinds, transaction);
            }
        }

        /// <summary>
        /// A tree kind without a parent gets no constraint. An Itok kind may only have its declared
        /// parent; any other kind gets the parents allowed by the relation between its base kind
        /// and its parent.
        /// </summary>
        private void ApplyTreeConstraints(TreeKind dataKind, Kind cstrKind, BaseTransaction transaction)
        {
            if (dataKind.GetParentKind(transaction) == null)
                return;
            if (cstrKind.IsItokKind)
            {
                List<Data.Kind> dataItokParentKinds = new List<Data.Kind>();
                dataItokParentKinds.Add(dataKind.GetParentKind(transaction));
                dataKind.TreeParentConstraints.SetParentKinds(dataItokParentKinds, transaction);
                return;
            }
            Kind cstrBaseKind = this.FindKind(dataKind.GetBaseKind(transaction).GetCode(transaction));
            Kind cstrParentKind = this.FindKind(dataKind.GetParentKind(transaction).GetCode(transaction));
            if (cstrBaseKind == null || cstrParentKind == null)
                return;
            TreeParenthoodRelation cstrRelation = TreeParenthoodRelation.Find(cstrBaseKind, cstrParentKind);
            if (cstrRelation == null)
                return;
            List<Data.Kind> dataParentKinds = new List<Data.Kind>();
            foreach (Kind cstrModeParentKind in cstrKind.AllowedKinds(cstrRelation))
            {
                Data.Kind dataModeParentKind = FindDataKind(cstrModeParentKind, transaction);
                if (dataModeParentKind != null)
                    dataParentKinds.Add(dataModeParentKind);
            }
            dataKind.TreeParentConstraints.SetParentKinds(dataParentKinds, transaction);
        }

        /// <summary>
        /// Same steps as for tree kinds, with no Itok case and with the only-kind parent
        /// constraints as the target.
        /// </summary>
        private void ApplyOnlyConstraints(OnlyKind dataKind, Kind cstrKind, BaseTransaction transaction)
        {
            if (dataKind.GetParentKind(transaction) == null)
                return;
            Kind cstrBaseKind = this.FindKind(dataKind.GetBaseKind(transaction).GetCode(transaction));
            Kind cstrParentKind = this.FindKind(dataKind.GetParentKind(transaction).GetCode(transaction));
            if (cstrBaseKind == null || cstrParentKind == null)
                return;
            OnlyParenthoodRelation cstrRelation = OnlyParenthoodRelation.Find(cstrBaseKind, cstrParentKind);
            if (cstrRelation == null)
                return;
            List<Data.Kind> dataParentKinds = new List<Data.Kind>();
            foreach(Kind cstrModeParentKind in cstrKind.AllowedKinds(cstrRelation))
            {
                Data.Kind dataModeParentKind = FindDataKind(cstrModeParentKind, transaction);
                if (dataModeParentKind != null)
                    dataParentKinds.Add(dataModeParentKind);
            }
            dataKind.OnlyParentConstraints.SetParentKinds(dataParentKinds, transaction);
        }

        /// <summary>
        /// Sets whether this link mode may be implemented. Key kind constraints are written only if
        /// they are not yet complete: each key kind relation picks the data key kind by parent kind
        /// and version and binds it to the allowed parent, skipping parents missing from the node
        /// set.
        /// </summary>
        private void ApplyLinkConstraints(LinkKind dataKind, Kind cstrKind, BaseTransaction transaction)
        {
            dataKind.LinkParentConstraints.SetIsImplementable(cstrKind.IsAllowedLinkMode, transaction);
            Data.ListsKind.KeyKindConstraints keyKindConstraints = dataKind.LinkParentConstraints.KeyKindConstraints;
            if (!keyKindConstraints.GetIsComplete(transaction))
            {
                foreach (KeyKindRelation cstrKeyKindRelation in cstrKind.modeLinkKind_Parents.AllowedParentKinds.Keys)
                {
                    KeyKind dataKeyKind = dataKind.KeyKinds[FindDataKind(cstrKeyKindRelation.ParentKind, transaction), cstrKeyKindRelation.Version, transaction];
                    Data.Kind dataParentKind = this.FindDataKind(cstrKind.modeLinkKind_Parents.AllowedParentKinds[cstrKeyKindRelation], transaction);
                    if (dataParentKind != null)
                        keyKindConstraints.SetKeyKindConstraint(dataKeyKind, dataParentKind, transaction);
                }
            }
        }
        /// <summary>
        /// A null constraint kind maps to null; otherwise the data kind is looked up by the same
        /// name in the node set.
        /// </summary>
        private Data.Kind FindDataKind(Norrizo.Ralvivia.RuleSetConstraints.Kind cstrKind, BaseTransaction transaction)
        {
            if(cstrKind==null)
                return null;
            return this.WritableNodeSet.NodeSet.FindKind(cstrKind.Name, transaction);
        }

    }
}
