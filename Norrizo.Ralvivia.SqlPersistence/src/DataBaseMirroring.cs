/*
 * Mirrors a node set into a SQL database and back, leaving each database step to subclasses
 * through abstract hooks. Saving builds a typed rule set over the node set. It then walks the
 * kinds in four separate passes: tables with data, then constraints, then views, then user views.
 * Loading creates an empty node set and fills kinds, then nodes, in a writable transaction. It
 * names the set from the root's ServiceName field and can attach a lazy loader. Once that
 * transaction commits, it applies the constraints graph in a second transaction. The rule set
 * created while saving is held in a field until Dispose releases it.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.RuleSetProcessor;
using Kind = Norrizo.Ralvivia.Data.Kind;
using HeapKind = Norrizo.Ralvivia.Data.HeapKind;
using LinkKind = Norrizo.Ralvivia.Data.LinkKind;
using Field = Norrizo.Ralvivia.Data.Field;
using Node = Norrizo.Ralvivia.Data.Node;

namespace Norrizo.Ralvivia.SqlPersistence
{
    public abstract class DataBaseMirroring : IDisposable
    {
        /// <summary>
        /// Public and set by the constructor, so subclasses and callers share the same data access
        /// object. Loading also passes it to the lazy node set source.
        /// </summary>
        public GenericDataAccess GenericDataAccess;

        /// <summary>
        /// Only set by SaveNodeSetInDB, so it stays null until a save runs, and Dispose checks for
        /// that. A second save replaces it without disposing the earlier one.
        /// </summary>
        protected TypedRuleSet.TypedRuleSet ruleSet;

        protected abstract void InitSaving(BaseTransaction transaction);
        protected abstract void CreateTable(Kind kind, BaseTransaction transaction);
        protected abstract void PopulateTable(Kind kind, BaseTransaction transaction);
        protected abstract void CreateTableConstraints(Kind kind, BaseTransaction transaction);
        protected abstract void CreateView(Kind kind, BaseTransaction transaction);
        protected abstract void CreateUserView(Kind kind, BaseTransaction transaction);
        public abstract ServiceInformations LoadInformations();
        protected abstract void InitBuilding();
        protected abstract void BuildTreeKinds(NodeSet nodeSet, BaseTransaction transaction);
        protected abstract void BuildOnlyKinds(NodeSet nodeSet, BaseTransaction transaction);
        protected abstract void BuildHeapKinds(NodeSet nodeSet, BaseTransaction transaction);
        protected abstract void BuildLinkKinds(NodeSet nodeSet, BaseTransaction transaction);
        protected abstract void BuildInheritanceLayers(NodeSet nodeSet, BaseTransaction transaction);
        protected abstract void CompleteKind(NodeSet nodeSet, BaseTransaction transaction, Kind kind
            , List<HeapKind> heapKindsTreated);
        protected abstract void AddKindFields(NodeSet nodeSet, BaseTransaction transaction);
        protected abstract void AddKindStates(NodeSet nodeSet, BaseTransaction transaction);
        protected abstract void AddKindTriggers(NodeSet nodeSet, BaseTransaction transaction);
        protected abstract void BuildChildrenNodes(NodeSet nodeSet, bool lazyLoadingEnabled, BaseTransaction transaction);
        protected abstract void CompleteNodesWithStates(NodeSet nodeSet, bool lazyLoadingEnabled, BaseTransaction transaction);
        protected abstract Guid GetRootGuid();
        /// <summary>
        /// Starts empty and is only reached by subclasses, presumably while building inheritance
        /// layers.
        /// </summary>
        protected List<string> InheritanceLayerKindNames = new List<string>();

        public DataBaseMirroring(GenericDataAccess genericDataAccess)
        {
            this.GenericDataAccess = genericDataAccess;
        }

        /// <summary>
        /// InitSaving runs first so a subclass can prepare before any table is touched. The rule
        /// set has to be built and its getter expressions parsed before the hooks run.
        /// ErrorBehavior.ThrowError makes a parse failure abort the save.
        /// </summary>
        public void SaveNodeSetInDB(NodeSet nodeSet, bool includeDropTableAndView, BaseTransaction transaction)
        {
            InitSaving(transaction);
            LocalWriter writer = new LocalWriter(nodeSet);
            WritableNodeSet.WritableNodeSet writableNodeSet = new WritableNodeSet.WritableNodeSet(writer);
            ExpressionParser expressionParser = new ExpressionParser(writableNodeSet);
            writableNodeSet.ExpressionParser = expressionParser;
            // The writable wrapper goes through a LocalWriter over the same node set. The parser
            // is attached to it before the rule set is built on top of it.
            ruleSet = new TypedRuleSet.TypedRuleSet(writableNodeSet, null);
            GetterExpressionsLoader.LoadAndParse(ruleSet, ErrorBehavior.ThrowError);

            using (IDisposable tableCreationDebug = Log.CodeDebugIndentor("Create & Populate tables"))
            {
                // Every kind is walked in each of four passes, not once, so all tables exist
                // before any constraint is created. Likewise, all constraints exist before any
                // view.
                foreach (Kind kind in nodeSet.GetKinds(transaction))
                {
                    Log.CodeDebug("Creating table for kind '" + kind.GetCode(transaction) + "'");
                    CreateTable(kind, transaction);

                    // The double negation means a table is populated when the kind is a LinkKind,
                    // or when it has no mode kinds. A non-link kind with one or more mode kinds
                    // gets its table created but left unpopulated.
                    if (!( !(kind is LinkKind) && kind.GetModeKinds(transaction).Count != 0))
                    {
                        Log.CodeDebug("Populating table for kind '" + kind.GetCode(transaction) + "'");
                        PopulateTable(kind, transaction);
                    }
                }
            }

            using (IDisposable tableConstraintsCreationDebug = Log.CodeDebugIndentor("Create constraints"))
            {
                foreach (Kind kind in nodeSet.GetKinds(transaction))
                {
                    Log.CodeDebug("Creating table constraints for kind '" + kind.GetCode(transaction) + "'");
                    CreateTableConstraints(kind, transaction);
                }
            }

            using (IDisposable viewCreationDebug = Log.CodeDebugIndentor("Create views"))
            {
                foreach (Kind kind in nodeSet.GetKinds(transaction))
                {
                    Log.CodeDebug("Creating view for kind '" + kind.GetCode(transaction) + "'");
                    CreateView(kind, transaction);
                }
            }

            using (IDisposable userViewCreationDebug = Log.CodeDebugIndentor("Create user views"))
            {
                foreach (Kind kind in nodeSet.GetKinds(transaction))
                {
                    Log.CodeDebug("Creating user view for kind '" + kind.GetCode(transaction) + "'");
                    CreateUserView(kind, transaction);
                }
            }
        }

        /// <summary>
        /// The transaction opened here lives only for the call and is disposed by the using block,
        /// even if the save throws.
        /// </summary>
        public void SaveNodeSetInDB(NodeSet nodeset, bool includeDropTableAndView)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeset))
                SaveNodeSetInDB(nodeset, includeDropTableAndView, transaction);
        }

        /// <summary>
        /// Kinds must be complete before nodes are built, because node building reads the kinds.
        /// The constraints graph is applied only after the build transaction has committed.
        /// </summary>
        public NodeSet BuildNodeSetFromDB(LazyLoadingParams lazyLoadingParams)
        {
            InitBuilding();

            using (Log.DsetaDebugIndentor("BuildNodeSetFromDB(lazyloading='" + lazyLoadingParams.LazyLoadingMode + "')"))
            {
                NodeSet nodeSet;
                WritableUsableTransaction transaction;
                Field nameField;
           
                // "temp" is only a first name. Once nodes are loaded, the set is renamed from the
                // root node's ServiceName value.
                nodeSet = new NodeSet("temp", 0, ConstraintsMode.None, GetRootGuid(), lazyLoadingParams);
                using (transaction = new WritableUsableTransaction(nodeSet))
                {
                    using (Log.DsetaDebugIndentor("Build kinds"))
                        buildKinds(nodeSet, transaction);

                    using (Log.DsetaDebugIndentor("Build nodes"))
                        BuildNodes(nodeSet, lazyLoadingParams.LazyLoadingMode == LazyLoadingMode.On, transaction);

                    // This needs the root kind to have a ServiceName field and the root node to
                    // hold a string there. Otherwise the cast or the indexer lookup fails.
                    nameField = ((Kind)nodeSet.RootKind).Fields["ServiceName", transaction];
                    nodeSet.SetName((string)((Node)nodeSet.Root).GetValue(nameField, transaction), transaction);

                    // The lazy loader is attached after the initial nodes are built, so the build
                    // itself does not trigger lazy fetches. It reads through a SQL Server source
                    // that shares this instance's data access.
                    if (lazyLoadingParams.LazyLoadingMode == LazyLoadingMode.On)
                        nodeSet.LazyLoader = new LazyLoader(new SQLServer.SQLServerLazyNodeSetSource(GenericDataAccess), PreloadingStrategy.PreloadParentsAndChildren);

                    // Constraints are checked before commit, so a node set that breaks them fails
                    // here instead of being committed.
                    transaction.CheckConstraints();
                    transaction.Commit();
                }

                using (BaseTransaction constraintApplicationTransaction = nodeSet.CreateTransaction(null))
                {
                    using (Log.DsetaDebugIndentor("Apply constraints graph & check constraints"))
                    {
                        ConstraintsGraph graph = new ConstraintsGraph(nodeSet, constraintApplicationTransaction);
                        graph.ApplyOnNodeSet(constraintApplicationTransaction);
                    }
                }

                return (nodeSet);
            }
        }

        /// <summary>
        /// The order matters: every kind is created before the inheritance layers and CompleteKind
        /// link them. Fields, states and triggers are added last, once all kinds exist.
        /// </summary>
        private void buildKinds(NodeSet nodeSet, BaseTransaction transaction)
        {
            BuildTreeKinds(nodeSet, transaction);
            BuildHeapKinds(nodeSet, transaction);
            BuildOnlyKinds(nodeSet, transaction);
            BuildLinkKinds(nodeSet, transaction);
            BuildInheritanceLayers(nodeSet, transaction);
            CompleteKinds(nodeSet, transaction);
            AddKindFields(nodeSet, transaction);
            AddKindStates(nodeSet, transaction);
            AddKindTriggers(nodeSet, transaction);
        }

        /// <summary>
        /// The list is shared across every CompleteKind call, so a heap kind handled for one kind
        /// is visible to the next. The root kind is skipped.
        /// </summary>
        private void CompleteKinds(NodeSet nodeSet, BaseTransaction transaction)
        {
            List<HeapKind> heapKindsTreated = new List<HeapKind>();

            foreach (Kind kind in nodeSet.GetKinds(transaction))
            {
                if (!kind.IsRoot)
                {
                    CompleteKind(nodeSet, transaction, kind, heapKindsTreated);
                }
            }
        }

        /// <summary>
        /// Children nodes are the only step, and the lazy loading flag passes through unchanged.
        /// </summary>
        private void BuildNodes(NodeSet nodeSet, bool lazyLoadingEnabled, BaseTransaction transaction)
        {
            BuildChildrenNodes(nodeSet, lazyLoadingEnabled, transaction);
        }

        #region Implémentation pattern IDisposable

        /// <summary>
        /// Releases the rule set, then suppresses finalization. No finalizer is declared in this
        /// class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only releases managed state on an explicit Dispose, and does nothing when no save
            // has created a rule set. Subclasses can override this to release their own resources.
            if (disposing && ruleSet != null)
            {
                ruleSet.Dispose();
            }
        }

        #endregion
    }
}
