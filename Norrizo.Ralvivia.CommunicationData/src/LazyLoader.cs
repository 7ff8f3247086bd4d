/*
 * Loads nodes on demand from an ILazyNodeSetSource into a NodeSet. Each public load method asks
 * the source for FullComNode records, opens a lazy loading transaction on the target node set and
 * passes the records to deserializeNodes. That method builds new nodes or reuses loaded ones and
 * returns their NodeGuids. The relation-based LoadNodes also wires the matching children into the
 * parent, and LoadNodes(Kind) marks the kind as fully loaded. In most methods the source is
 * queried before the transaction opens. Node lookup and creation run under the shared Locker.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    public class LazyLoader : ILazyLoader
    {
        PreloadingStrategy preloadingStrategy;
        ILazyNodeSetSource source;
        /// <summary>
        /// Guards the check-then-create step in deserializeNodes; Locker exposes the same object so
        /// other code can synchronize on it.
        /// </summary>
        readonly object locker = new object();
        public object Locker
        {
            get { return locker; }
        }
        public LazyLoader(ILazyNodeSetSource source): this(source, PreloadingStrategy.None) { }
        public LazyLoader(ILazyNodeSetSource source, PreloadingStrategy preloadingStrategy)
        {
            this.source = source;
            this.preloadingStrategy = preloadingStrategy;
        }

        /// <summary>
        /// Loads the children of parentNodeGuid along relation. Only the fetched children whose
        /// kind is relation.Kind and whose back-reference for that relation equals the parent are
        /// handed to the parent. The returned list holds every deserialized node, including ones
        /// left out of the parent's children, and it is never null.
        /// </summary>
        public IEnumerable<NodeGuid> LoadNodes(NodeGuid parentNodeGuid, IKindRelation relation)
        {
            List<NodeGuid> result = null;

            PerfWatcher pw = new PerfWatcher();

            FullComNode[] fetchedNodes = this.source.FetchNodes(parentNodeGuid, relation);

            pw.TraceAndLog("LazyLoader.LoadNodes(count=" + fetchedNodes.Length + ").FetchNodes(byRelation)");

            // Deserialization, filtering and SetChildrenReferences share this one transaction,
            // which is opened on the parent's node set.
            using (LazyLoadingTransaction lazyLoadingTransaction = parentNodeGuid.Kind.NodeSet.CreateLazyLoadingTransaction())
            {
                result = this.deserializeNodes(parentNodeGuid.Kind.NodeSet, fetchedNodes, lazyLoadingTransaction,
                                                relation.ToString()
                                               );

                List<NodeGuid> relatedToParent = new List<NodeGuid>();
                foreach (NodeGuid child in result)
                {
                    if (child.Kind.Is(relation.Kind, lazyLoadingTransaction))
                    {
                        // The relation's runtime type picks the back-reference to compare.
                        // Contributor uses the heap node's contributor. TreeParentRelation and
                        // OnlyParentRelation use the parent of a tree or only node. KeyKind and
                        // State use the NodeGuid the child returns for that key kind or state.
                        // Each cast assumes the child's node class fits the relation, or
                        // InvalidCastException propagates. A relation of any other type adds no
                        // child.
                        if (relation is Contributor)
                        {
                            if (((HeapNode)child.GetNode(lazyLoadingTransaction)).GetContributorNodeGuid(lazyLoadingTransaction) == parentNodeGuid)
                            {
                                relatedToParent.Add(child);
                            }
                        }
                        else if (relation is TreeParentRelation)
                        {
                            if (((TreeNode)child.GetNode(lazyLoadingTransaction)).GetParentNodeGuid(lazyLoadingTransaction) == parentNodeGuid)
                            {
                                relatedToParent.Add(child);
                            }
                        }
                        else if (relation is OnlyParentRelation)
                        {
                            if (((OnlyNode)child.GetNode(lazyLoadingTransaction)).GetParentNodeGuid(lazyLoadingTransaction) == parentNodeGuid)
                            {
                                relatedToParent.Add(child);
                            }
                        }
                        else if (relation is KeyKind)
                        {
                            if (((LinkNode)child.GetNode(lazyLoadingTransaction)).GetNodeGuid(relation as KeyKind, lazyLoadingTransaction) == parentNodeGuid)
                            {
                                relatedToParent.Add(child);
                            }
                        }
                        else if (relation is State)
                        {
                            if (child.GetNode(lazyLoadingTransaction).GetNodeGuid(relation as State, lazyLoadingTransaction) == parentNodeGuid)
                            {
                                relatedToParent.Add(child);
                            }
                        }
                    }
                }

                // This runs even when no child matched, so the parent then receives an empty list
                // for this relation.
                parentNodeGuid.GetNode(lazyLoadingTransaction).SetChildrenReferences(relation, relatedToParent, lazyLoadingTransaction);
            }
            pw.TraceAndLog("LazyLoader.LoadNodes(count=" + fetchedNodes.Length + ").deserializeNodes()");

            return result;
        }

        /// <summary>
        /// Loads only the entries of askedNodesToLoad that are not loaded yet. It returns null when
        /// all of them are already loaded; otherwise it returns the freshly deserialized NodeGuids,
        /// without the already-loaded ones. Example: asked [A loaded, B, C unloaded], it fetches B
        /// and C only and returns at most those two.
        /// </summary>
        public IEnumerable<NodeGuid> LoadNodes(NodeSet nodeSet, List<NodeGuid> askedNodesToLoad)
        {
            List<NodeGuid> result = null;

            using (LazyLoadingTransaction lazyLoadingTransaction = nodeSet.CreateLazyLoadingTransaction())
            {
                List<NodeGuid> nodesToLoad = this.filterUnloaded(askedNodesToLoad, lazyLoadingTransaction);
                if (nodesToLoad.Count > 0)
                {
                    PerfWatcher pw = new PerfWatcher();

                    FullComNode[] fetchedNodes = this.source.FetchNodes(nodesToLoad);
                    pw.TraceAndLog("LazyLoader.LoadNodes(count=" + nodesToLoad.Count + ").FetchNodes()");

                    result = this.deserializeNodes(nodeSet, fetchedNodes, lazyLoadingTransaction,
                                                   "NodeGuids List"
                                                  );
                    pw.TraceAndLog("LazyLoader.LoadNodes(count=" + nodesToLoad.Count + ").deserializeNodes()");
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null when the source yields nothing, and the kind is then not marked as fully
        /// loaded. Otherwise it deserializes the records and calls SetAllNodesLoaded(true).
        /// </summary>
        public IEnumerable<NodeGuid> LoadNodes(Kind kind)
        {
            List<NodeGuid> result = null;

            FullComNode[] fetchedNodes = this.source.FetchNodes(kind);
            if (fetchedNodes.Length > 0)
            {
                using (LazyLoadingTransaction lazyLoadingTransaction = kind.NodeSet.CreateLazyLoadingTransaction())
                {
                    result = this.deserializeNodes(kind.NodeSet, fetchedNodes, lazyLoadingTransaction,
                                                   kind.GetCode(lazyLoadingTransaction)
                                                  );
                    kind.SetAllNodesLoaded(true, lazyLoadingTransaction);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null when the source finds nothing; otherwise it returns the first NodeGuid that
        /// deserializeNodes produced. If every fetched record was dropped there, result is empty
        /// and result[0] throws ArgumentOutOfRangeException. The other two LoadNode overloads
        /// behave the same way.
        /// </summary>
        public NodeGuid LoadNode(TreeKind treeKind, NodeGuid parentNodeGuid, object key)
        {
            List<NodeGuid> result = null;
            PerfWatcher pw = new PerfWatcher();

            FullComNode[] fetchedNodes = this.source.FetchNode(treeKind, parentNodeGuid, key);
            if (fetchedNodes.Length == 0) return null;

            // Disposed in the finally block as a using block would do; it is opened before the
            // trace because GetCode and ToString need it.
            LazyLoadingTransaction lazyLoadingTransaction = treeKind.NodeSet.CreateLazyLoadingTransaction();
            try
            {
                pw.TraceAndLog("LazyLoader.LoadNode(treeKind=" + treeKind.GetCode(lazyLoadingTransaction) 
                                + ",parent=" + parentNodeGuid.ToString(lazyLoadingTransaction) 
                                 + ",key=" + key.ToString()  + ").FetchNode()");

                result = this.deserializeNodes(treeKind.NodeSet, fetchedNodes, lazyLoadingTransaction,
                                               "TreeNode by Key");
                pw.TraceAndLog("LazyLoader.LoadNode().deserializeNodes()");
            }
            finally
            {
                if (lazyLoadingTransaction != null) lazyLoadingTransaction.Dispose();
            }
            return result[0];
        }
        public NodeGuid LoadNode(Norrizo.Ralvivia.Data.Attribute uniqueInKindAttribute, object value)
        {
            List<NodeGuid> result = null;
            PerfWatcher pw = new PerfWatcher();

            FullComNode[] fetchedNodes = this.source.FetchNode(uniqueInKindAttribute, value);
            if (fetchedNodes.Length == 0) return null;

            using (LazyLoadingTransaction lazyLoadingTransaction = uniqueInKindAttribute.Kind.NodeSet.CreateLazyLoadingTransaction())
            {
                pw.TraceAndLog("LazyLoader.LoadNode(UniqueInKindAttribute=" + uniqueInKindAttribute.ToString(lazyLoadingTransaction) + ", value=" + value.ToString() + ").FetchNode()");

                result = this.deserializeNodes(uniqueInKindAttribute.Kind.NodeSet, fetchedNodes, lazyLoadingTransaction,
                                               "Node by UniqueInKind attribute");
                pw.TraceAndLog("LazyLoader.LoadNode().deserializeNodes()");
            }
            return result[0];
        }
        public NodeGuid LoadNode(NodeGuid parentNodeGuid, IKindRelation parentRelation,
                                 Norrizo.Ralvivia.Data.Attribute uniqueInParentAttribute, object value)
        {
            List<NodeGuid> result = null;
            PerfWatcher pw = new PerfWatcher();

            FullComNode[] fetchedNodes = this.source.FetchNode(parentNodeGuid, parentRelation, uniqueInParentAttribute, value);
            if (fetchedNodes.Length == 0) return null;

            // Deserialization targets the node set of the unique attribute's kind, not the node
            // set of the parent node's kind.
            using (LazyLoadingTransaction lazyLoadingTransaction = uniqueInParentAttribute.Kind.NodeSet.CreateLazyLoadingTransaction())
            {
                pw.TraceAndLog(
                                "LazyLoader.LoadNode(parent = " + parentNodeGuid.ToString(lazyLoadingTransaction)
                                 + ",relation=" + parentRelation.ToString(lazyLoadingTransaction)
                                 + ",uniqueInParentAttribute=" + uniqueInParentAttribute.Kind.ToString(lazyLoadingTransaction)
                                 + ",value=" + value.ToString() + ").FetchNode()"
                                );

                result = deserializeNodes(uniqueInParentAttribute.Kind.NodeSet
                                         , fetchedNodes, lazyLoadingTransaction
                                         , "Node by UniqueInKind attribute");
                pw.TraceAndLog("LazyLoader.LoadNode().deserializeNodes()");
            }
            return result[0];
        }
        /// <summary>
        /// Passed straight to the source; nothing is deserialized or cached here.
        /// </summary>
        public Dictionary<Guid, string> FindKinds(string kindCode, List<Guid> guids)
        {
            return this.source.FindKinds(kindCode, guids);
        }

        /// <summary>
        /// Turns fetched records into NodeGuids of nodeSet, in fetch order. The lazy loading
        /// transaction serves lookups and creation. A separate ReadableUsableTransaction, opened
        /// once for the whole batch, serves only the last not-contained test.
        /// </summary>
        List<NodeGuid> deserializeNodes(NodeSet nodeSet, FullComNode[] fetchedNodes,
                                        LazyLoadingTransaction lazyLoadingTransaction,
                                        string traceContext
                                       )
        {
            List<NodeGuid> deserializedNodes = new List<NodeGuid>();

            using (ReadableUsableTransaction prefetchReadableTransaction = new ReadableUsableTransaction(nodeSet))
            {
                foreach (FullComNode fetchedNode in fetchedNodes)
                {
                    if (fetchedNode.Guid == Guid.Empty) continue;

                    Node deserializedNode = null;
                    NodeGuid deserializedNodeGuid = null;
                    // The contains and loaded checks run under one lock together with ToNode. Two
                    // threads using this loader therefore cannot both find the same node missing
                    // or unloaded and both build it.
                    lock (this.Locker)
                    {
                        // Cases are tried in order. A Guid the set knows but has not loaded is
                        // built from the record with ToNode. A loaded one is reused as it is, and
                        // the fetched data is not applied to it. One the set does not contain when
                        // read through the prefetch transaction is built as well. A Guid visible
                        // through the prefetch transaction but not through the lazy loading
                        // transaction matches none of these cases and contributes nothing.
                        if (nodeSet.ContainsNode(fetchedNode.Guid, lazyLoadingTransaction)
                            && !nodeSet.GetNodeGuid(fetchedNode.Guid, lazyLoadingTransaction).IsLoaded(lazyLoadingTransaction)
                            )
                        {
                            // Il n'existe pas encore de Noeud, on le crée
                            deserializedNode = fetchedNode.ToNode(nodeSet, lazyLoadingTransaction);
                            deserializedNodeGuid = nodeSet.GetNodeGuid(deserializedNode.Guid, lazyLoadingTransaction);
                        }
                        else if (nodeSet.ContainsNode(fetchedNode.Guid, lazyLoadingTransaction)
                            && nodeSet.GetNodeGuid(fetchedNode.Guid, lazyLoadingTransaction).IsLoaded(lazyLoadingTransaction)
                            )
                        {
                            // Il existe déjà, on le réutilise
                            deserializedNode = nodeSet.FindNode(fetchedNode.Guid, lazyLoadingTransaction);
                            deserializedNodeGuid = nodeSet.GetNodeGuid(deserializedNode.Guid, lazyLoadingTransaction);
                        }
                        else if (!nodeSet.ContainsNode(fetchedNode.Guid, prefetchReadableTransaction))
                        {
                            deserializedNode = fetchedNode.ToNode(nodeSet, lazyLoadingTransaction);
                            deserializedNodeGuid = nodeSet.GetNodeGuid(deserializedNode.Guid, lazyLoadingTransaction);
                        }
                        else
                        {
                            // cas non géré !
                        }
                    }

                    // Stays null only for skipped or unmatched records, which are dropped without
                    // any trace of their own.
                    if (deserializedNodeGuid != null)
                    {
                        deserializedNodes.Add(deserializedNodeGuid);
                    }
                }
            }

            if (fetchedNodes.Length > 0)
            {
                // Example: three records with context "NodeGuids List" give "Loaded 3 node(s),
                // context=NodeGuids List", and a single record also appends its KindCode. The
                // count covers every fetched record, including skipped ones.
                string trace = "Loaded " + fetchedNodes.Length + " node(s)";
                if (fetchedNodes.Length == 1) trace += ", kind=" + fetchedNodes[0].KindCode;
                if (!string.IsNullOrEmpty(traceContext)) trace += ", context=" + traceContext;

                Log.CodeDebug(trace);
            }
            return deserializedNodes;
        }

        /// <summary>
        /// Keeps the order and any duplicates of nodesToLoad and drops only NodeGuids already
        /// loaded in the given transaction.
        /// </summary>
        List<NodeGuid> filterUnloaded(List<NodeGuid> nodesToLoad, LazyLoadingTransaction lazyLoadingTransaction)
        {
            List<NodeGuid> result = new List<NodeGuid>(nodesToLoad.Count);

            foreach (NodeGuid nodeGuid in nodesToLoad)
            {
                if (!nodeGuid.IsLoaded(lazyLoadingTransaction))
                {
                    result.Add(nodeGuid);
                }
            }
            return result;
        }
    }
}
