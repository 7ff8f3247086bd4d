/*
 * Tracks the children of one node as a committed list, an optional key index for tree nodes, and
 * per-transaction added, removed and key-changed records layered over the committed state.
 * RegisterTransaction creates a transaction's records and hooks its Committed and Rollbacked
 * events. Reads inside that transaction go through GetChildren or GetChild, which combine the
 * committed children with that transaction's pending changes. On commit the merged list replaces
 * the committed contents and the key index is patched or rebuilt; on rollback the pending records
 * are simply dropped.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// Stocke les fils et le flag loaded
    /// </summary>
    internal class ChildrenInformations
    {
        /// <summary>
        /// Committed children, also used as the lock object by most methods.
        /// </summary>
        List<NodeGuid> children;
        /// <summary>
        /// Only used to open a read transaction when a commit updates the key index.
        /// </summary>
        NodeSet nodeSet;

        /// <summary>
        /// Liste des fils du noeud
        /// </summary>
        /// <value>The children.</value>
        public List<NodeGuid> Children
        {
            get { return children; }
        }

        /// <summary>
        /// Est que les fils du noeuds ont été chargés
        /// </summary>
        public bool Loaded;

        /// <summary>
        /// Construit l'objet
        /// </summary>
        /// <param name="loaded">etat du loaded des fils</param>
        /// <param name="isTree">Construit-on un tree</param>
        public ChildrenInformations(bool loaded, bool isTree, NodeSet nodeSet)
        {
            this.Loaded = loaded;
            this.children = new List<NodeGuid>();
            this.nodeSet = nodeSet;
            // The key index exists only for trees; when it is null, GetChild throws and the
            // committed add and remove methods skip index maintenance.
            this.ChildrenByTreeKey = isTree ? new Dictionary<object, NodeGuid>() : null;

            this.Added = new Dictionary<BaseTransaction, List<NodeGuid>>();
            this.Removed = new Dictionary<BaseTransaction, List<NodeGuid>>();
            this.Modified = new Dictionary<BaseTransaction, bool>();
        }

        /// <summary>
        /// Maps a child's key to the committed child; pending changes of open transactions are not
        /// reflected here.
        /// </summary>
        public Dictionary<object, NodeGuid> ChildrenByTreeKey;

        /// <summary>
        /// Enregistre la transaction pour qu'on sache quels noeuds ont été supprimés
        /// </summary>
        /// <param name="transaction"></param>
        public void RegisterTransaction(BaseTransaction transaction)
        {
            lock (this.children)
            {
                // A second registration of the same transaction is ignored, so each handler is
                // attached once per transaction.
                if (!this.Added.ContainsKey(transaction))
                {
                    this.Added.Add(transaction, new List<NodeGuid>());
                    this.Removed.Add(transaction, new List<NodeGuid>());
                    this.Modified.Add(transaction, false);

                    transaction.Committed += new EventHandler(transaction_Committed);
                    transaction.Rollbacked += new EventHandler(transaction_Rollbacked);
                }
            }
        }

        /// <summary>
        /// Pending children added or removed by each registered transaction, not yet part of the
        /// committed list.
        /// </summary>
        public Dictionary<BaseTransaction, List<NodeGuid>> Added, Removed;
        /// <summary>
        /// When true for a transaction, GetChild and the commit handler stop trusting
        /// ChildrenByTreeKey, because keys it stores may be stale.
        /// </summary>
        public Dictionary<BaseTransaction, bool> Modified; // si il y a des nodes qui ont changé de clé

        /// <summary>
        /// Récupère les fils dans la transaction
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns>Liste des fils</returns>
        public List<NodeGuid> GetChildren(BaseTransaction transaction) 
        {
            lock (children)
            {
                // Works on a copy, so pending changes never touch the committed list.
                List<NodeGuid> result = new List<NodeGuid>(children);

                // Added entries are applied before removals, so a node both added and removed is
                // absent; e.g. committed [A,B], added [C], removed [B] gives [A,C].
                if (this.Added.ContainsKey(transaction))
                    foreach (NodeGuid id in this.Added[transaction])
                        if (!result.Contains(id)) result.Add(id);
                if (this.Removed.ContainsKey(transaction))
                    foreach (NodeGuid id in this.Removed[transaction])
                        if (result.Contains(id)) result.Remove(id);

                return result;
            }
        }

        /// <summary>
        /// Utilisé par la cascade ORVSN lorsqu'il charge les fils d'un trans
        /// </summary>
        /// <param name="children"></param>
        /// <param name="transaction"></param>
        public void SetCommitedChildren(List<NodeGuid> children, BaseTransaction transaction)
        {
            this.children = children;

            // Dictionary.Add throws if two children share a key or a key is null.
            if (this.ChildrenByTreeKey != null)
                foreach (NodeGuid nodeId in this.children)
                    this.ChildrenByTreeKey.Add(((TreeNode)nodeId.GetNode(transaction)).GetKey(transaction), nodeId);
        }

        public void AddToCommitedChildren(NodeGuid child, BaseTransaction transaction)
        {
            // A child already present is ignored; a null key, or one already indexed, leaves the
            // index unchanged, so the first child holding a key keeps it.
            if (!this.children.Contains(child))
            {
                this.children.Add(child);

                if (this.ChildrenByTreeKey != null)
                {
                    object key = ((TreeNode)child.GetNode(transaction)).GetKey(transaction);
                    if (key != null && !this.ChildrenByTreeKey.ContainsKey(key))
                        this.ChildrenByTreeKey.Add(key, child);
                }
            }
        }

        public void RemoveFromCommitedChildren(NodeGuid child, BaseTransaction transaction)
        {
            if (this.children.Contains(child))
            {
                this.children.Remove(child);

                if (this.ChildrenByTreeKey != null)
                {
                    object key = ((TreeNode)child.GetNode(transaction)).GetKey(transaction);
                    if (key != null && this.ChildrenByTreeKey.ContainsKey(key))
                        this.ChildrenByTreeKey.Remove(((TreeNode)child.GetNode(transaction)).GetKey(transaction));
                }
            }
        }

        /// <summary>
        /// Rebuilds the index from the committed list; a duplicate or null key makes Add throw.
        /// </summary>
        private void buildChildrenByTreeKeyDictionary(BaseTransaction transaction)
        {
            lock (this.children)
            {
                this.ChildrenByTreeKey.Clear();
                foreach (NodeGuid nodeId in this.Children)
                    this.ChildrenByTreeKey.Add(((TreeNode)nodeId.GetNode(transaction)).GetKey(transaction), nodeId);
            }
        }

        /// <summary>
        /// Récupère un fils d'un noeud (Tree)
        /// </summary>
        /// <param name="key">Clé de l'élément</param>
        /// <param name="transaction">Transaction pour le chargement</param>
        /// <returns></returns>
        public TreeNode GetChild(object key, BaseTransaction transaction)
        {
            lock (this.children)
            {
                if (this.ChildrenByTreeKey == null)
                    throw new ArgumentException("Trying to get a Tree child in a list of children not Tree");

                // Si on a des noeuds qui ont changés de clés
                TreeNode result;
                NodeGuid resultId = null;

                // When keys have changed, the index may point at the wrong child, so the merged
                // child list is scanned and the first child whose current key equals key wins.
                if (this.Modified.ContainsKey(transaction) && this.Modified[transaction])
                {
                    foreach (NodeGuid child in this.GetChildren(transaction))
                        if (object.Equals(key, ((TreeNode)child.GetNode(transaction)).GetKey(transaction)))
                        {
                            resultId = child;
                            break;
                        }
                }
                else
                {
                    // Gestion du commité
                    resultId = this.ChildrenByTreeKey.ContainsKey(key) ? this.ChildrenByTreeKey[key] : null;

                    if (resultId != null)
                    {
                        // A committed match is hidden once this transaction has removed it. Added
                        // children are searched when no visible committed match exists.
                        if (this.Removed.ContainsKey(transaction))
                            if (this.Removed[transaction].Contains(resultId))
                                resultId = null;
                    }
                    // Reached both when no committed child has this key and when the committed
                    // match was removed; the first added child with an equal key is taken.
                    if (resultId == null)
                    {
                        // Gestion des ajouts
                        if (this.Added.ContainsKey(transaction))
                            foreach (NodeGuid child in this.Added[transaction])
                                if (object.Equals(key, ((TreeNode)child.GetNode(transaction)).GetKey(transaction)))
                                {
                                    resultId = child;
                                    break;
                                }
                    }
                }

                // Résultat
                result = resultId != null ? (TreeNode)resultId.GetNode(transaction) : null;
                // Null when neither the committed nor the added children match.
                return result;
            }
        }

        private void transaction_Rollbacked(object sender, EventArgs e)
        {
            // The sender is the transaction that raised the event, the one passed to
            // RegisterTransaction.
            BaseTransaction t = (BaseTransaction)sender;

            lock (this.children)
            {
                // Only the pending records are discarded; the committed list and index are left as
                // they were.
                this.Added.Remove(t);
                this.Removed.Remove(t);
                this.Modified.Remove(t);

                // Removal works with a new delegate because delegates compare equal on target and
                // method.
                t.Committed -= new EventHandler(transaction_Committed);
                t.Rollbacked -= new EventHandler(transaction_Rollbacked);
            }
        }

        private void transaction_Committed(object sender, EventArgs e)
        {
            BaseTransaction t = (BaseTransaction)sender;

            lock (this.children)
            {
                // GetChildren locks the same object again, which is allowed because Monitor locks
                // are re-entrant on the same thread.
                List<NodeGuid> merged = this.GetChildren(t);
                // The list is refilled in place instead of being replaced, so the lock object and
                // the list returned by Children stay the same instance.
                this.children.Clear();
                this.children.AddRange(merged);

                if (this.ChildrenByTreeKey != null)
                {
                    using (ReadableUsableTransaction readTransaction = new ReadableUsableTransaction(this.nodeSet))
                    {
                        // The records exist because this handler is attached only by
                        // RegisterTransaction; changed keys force a full rebuild, otherwise only
                        // the added and removed children are patched.
                        if (this.Modified[t])
                            buildChildrenByTreeKeyDictionary(readTransaction);
                        else
                        {
                            // An added child overwrites any entry with the same key, and a removed
                            // child's entry is dropped only while it still maps to that child.
                            foreach (NodeGuid nodeId in this.Added[t])
                                this.ChildrenByTreeKey[((TreeNode)nodeId.GetNode(readTransaction)).GetKey(readTransaction)] = nodeId;
                            foreach (NodeGuid nodeId in this.Removed[t])
                            {
                                object removedKey = ((TreeNode)nodeId.GetNode(readTransaction)).GetKey(readTransaction);
                                NodeGuid mapped;
                                // If an added child took over key K, removing another child whose
                                // key is K leaves the new mapping to the added child in place.
                                if (this.ChildrenByTreeKey.TryGetValue(removedKey, out mapped) && object.Equals(mapped, nodeId))
                                    this.ChildrenByTreeKey.Remove(removedKey);
                            }
                        }
                    }
                }

                // Cleanup mirrors the rollback handler, so the transaction leaves no records or
                // handlers behind.
                this.Added.Remove(t);
                this.Removed.Remove(t);
                this.Modified.Remove(t);

                t.Committed -= new EventHandler(transaction_Committed);
                t.Rollbacked -= new EventHandler(transaction_Rollbacked);
            }
        }
    }
}
