/*
 * A writable transaction over one node set that involves SQL and tracks which nodes it modified.
 * Inserts and deletes also record the node's loaded parents, since their child sets change. Commit
 * requires constraints to be checked unless the node set's mode is None. It then bumps the node
 * set's change counter if anything was edited, raises the version of each modified node and then
 * of the remaining parents, and commits the base. Dispose releases the global writing lock taken
 * by PerformGlobalLock and clears both tracked collections.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Data
{
	public class Transaction: BaseTransaction
	{
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    internal bool constraintChecked = true;

	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NodeSet nodeSet;
        private HeapNode role;

        /// <summary>
        /// Keys are the modified nodes; each value is an object stored by UpdateComNode, and null
        /// means the node still needs that update.
        /// </summary>
        private Dictionary<Node, object> modifiedNodes = new Dictionary<Node, object>();
        private IndexedCollection<Node> modifiedParentNodes = new IndexedCollection<Node>();

        internal Transaction(NodeSet nodeSet, TransactionFactory factory, HeapNode role, LockManager lockManager)
            : base(lockManager, factory, nodeSet.DataSource)
		{
		    if(nodeSet == null) {
                throw new ArgumentException("NodeSet cannot be null in a transaction.");
		    }
		    this.nodeSet = nodeSet;
            this.role = role;		
		}

        internal void registerModifiedNode(Node modifiedNode, ModificationType modificationType)
        {
            // Registering a node again keeps its existing value.
            if (!this.modifiedNodes.ContainsKey(modifiedNode)) {
                this.modifiedNodes.Add(modifiedNode, null);
            }
            if (modificationType == ModificationType.Insert || modificationType == ModificationType.Delete) {
                // we have to update parents
                foreach(NodeGuid parentGuid in modifiedNode.GetParentsNodeGuids(this)) {
                    // Only parents already loaded and existing are recorded.
                    if(parentGuid.IsLoadedAndExists(this)) {
                        this.modifiedParentNodes.Add(parentGuid.GetNode(this));
                    }
                }
            }
        }

        public IEnumerable<Node> ModifiedNodes
        {
            get { return this.modifiedNodes.Keys; }
        }

        public bool IsEmpty
        {
            get { return this.modifiedNodes.Count == 0; }
        }

        public bool ModifiedComNodeNeedsUpdate(Node key)
        {
            // Uses the dictionary indexer, so a node that was never registered throws
            // KeyNotFoundException.
            return this.modifiedNodes[key] == null;
        }

        public void UpdateComNode(Node key, object value)
        {
            this.modifiedNodes[key] = value;
        }

        public IEnumerable<object> ModifiedComNodes
        {
            get { return this.modifiedNodes.Values; }
        }
        
        public static bool UseToken {
		    get { return true; }
		}

		public HeapNode Role
		{
			get { return role; }
			set { role = value; }
		}
        
		public override bool IsReadonly
		{
			get { return false; }
		}

		public override bool InvolvesSQL
		{
			get { return true; }
		}

		public override bool ReadingContextCohabitation
		{
			get { return false; }
		}
		
		public override void PerformGlobalLock()
		{
			this.lockManager.CreateWritingLock(creationThread);
			// Recorded so that Dispose knows it must release the writing lock.
			inGlobalLock = true;
		}

        public override bool PerformCheckConstraints
        {
            get { return true; }
        }

		/// <summary>
		/// In Full mode, runs each edited resource's after-transaction checks over a copy of the
		/// list, so that checks which edit further resources do not break the enumeration; the
		/// database is then notified when one is configured.
		/// </summary>
		public override void CheckConstraints ()
		{
		    if(nodeSet.ConstraintsMode == ConstraintsMode.Full) {
				foreach (TransactionalResource resource in new List<TransactionalResource> (this.editedResources)) {
					resource.CheckConstraintsAfterTransaction (this);
				}
		        this.constraintChecked = true;
		    }
			if(this.InvolvesSQL && this.transactionFactory.Database != null) {
				this.transactionFactory.Database.IsConstraintChecked();
			}
		}

		public override void Rollback ()
		{
			// An obsolete transaction skips the rollback.
			if(this.IsObsolete) {
				// nothing to do
			}
			else {
				base.Rollback();
				Log.CodeDebug("Transaction #"+TimeStamp+" rollbacked");
			}
		}
		
		public override void Commit ()
		{
		    if(!constraintChecked && nodeSet.ConstraintsMode != ConstraintsMode.None) {
		        throw new Exception("You forgot to CheckConstraints!");
		    }
		    if(hasEditedSomething()) {
                nodeSet.changesCount++;
		    }
            foreach(Node node in this.ModifiedNodes) {
                node.raiseVersion();
                // Removing the node from the parent set makes a node that is both modified and a
                // parent get its version raised only once.
                this.modifiedParentNodes.Remove(node);
            }
            foreach(Node node in this.modifiedParentNodes) {
                node.raiseVersion();
            }
            base.Commit();
			Log.CodeDebug("Transaction #"+TimeStamp+" committed");
		}

        protected override void Dispose(bool disposing)
        {
            // Base disposal runs before the global writing lock is released.
            base.Dispose(disposing);
            if (inGlobalLock) {
                lockManager.ReleaseWritingLock(this.creationThread);
            }
            this.modifiedNodes.Clear();
            this.modifiedParentNodes.Clear();
        }
	}
}
