/*
 * Manages the ordered key kinds of a link kind under a transaction. Each KeyKindList call creates
 * a fresh TransactionalKeyKindList bound to that transaction and delegates to it. Reads go to the
 * list held by the main core kind; these are index, Count, lookup, enumeration and ranks. Add,
 * Remove and ReRankKeyKinds first call getEditableContent with KindAndAllNodesInvalidated and then
 * rewrite this kind's own _link_parent2List. Add and Remove also update the parenthood kind
 * through addChildKeyKind and deleteChildKeyKind, so both sides of the relation change together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using System.Diagnostics;

namespace Norrizo.Ralvivia.Data.ListsKind
{
    public class KeyKindList
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly LinkKind linkKind;

        internal KeyKindList(LinkKind linkKind)
        {
            this.linkKind = linkKind;
        }

        public IEnumerable<KeyKind> this[BaseTransaction transaction]
        {
            get { return getTransactionalList(transaction); }
        }

        private TransactionalKeyKindList getTransactionalList(BaseTransaction transaction)
        {
            return new TransactionalKeyKindList(linkKind, transaction);
        }

        public void Remove(KeyKind keyKind, BaseTransaction transaction)
        {
            getTransactionalList(transaction).Remove(keyKind);
        }

        /// <summary>
        /// This lookup is positional and zero-based, in the main core kind's order. LinkNode relies
        /// on this order to pair key nodes with key kinds by position.
        /// </summary>
        public KeyKind this[int index, BaseTransaction transaction]
        {
            get { return getTransactionalList(transaction)[index]; }
        }

        public int GetCount(BaseTransaction transaction)
        {
            return getTransactionalList(transaction).Count;
        }

        /// <summary>
        /// This looks up a key kind by parent kind and version and throws ArgumentException when
        /// none matches, whereas Contains returns false.
        /// </summary>
        public KeyKind this[Kind parentKind, String version, BaseTransaction transaction]
        {
            get { return getTransactionalList(transaction)[parentKind, version]; }
        }

        public bool Contains(Kind parentKind, String version, BaseTransaction transaction)
        {
            return getTransactionalList(transaction).Contains(parentKind, version);
        }

        internal void add(KeyKind keyKind, BaseTransaction transaction)
        {
            getTransactionalList(transaction).Add(keyKind);
        }

        internal int getKeyKindRank(KeyKind keyKind, BaseTransaction transaction)
        {
            return getTransactionalList(transaction).GetKeyKindRank(keyKind);
        }

        internal void reRankKeyKinds(KeyKind modifiedKeyKind, int newRank, BaseTransaction transaction)
        {
            getTransactionalList(transaction).ReRankKeyKinds(modifiedKeyKind, newRank);
        }

        #region --- Transactional Link Key Kind List ---

        [DebuggerDisplay("{_Content.Count} parent keys")]
        public class TransactionalKeyKindList : IEnumerable<KeyKind>
        {
            /// <summary>
            /// Both fields are set once, so each instance acts for a single transaction and is
            /// discarded after the forwarding call.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private readonly LinkKind kind;
            private readonly BaseTransaction transaction;

            public TransactionalKeyKindList(LinkKind kind, BaseTransaction transaction)
            {
                this.kind = kind;
                this.transaction = transaction;
            }

            /// <summary>
            /// The checks run before anything is changed. Only a base kind may take new key kinds,
            /// and the kind must have no nodes, because existing nodes would lack a parent
            /// for the new key. A parent kind and version pair may appear only once.
            /// </summary>
            public void Add(KeyKind keyKind)
            {
                // Assertions
                if (!kind.IsBaseKind)
                    throw new ConstraintException("ConstraintAddKeyKindOnMode", kind.GetCode(transaction));
                // This check runs only after the base-kind test, so a null key kind on a non-base
                // kind reports the mode constraint instead.
                if (keyKind == null)
                    throw new ArgumentException("Can not add null keyKind to " + kind.ToString(transaction) + ".");
                // A null ParenthoodKind passes this test, but getLinkKeyKind at the duplicate
                // check then throws ArgumentException for it.
                if (keyKind.ParenthoodKind != null && !keyKind.ParenthoodKind.GetIsComplete(transaction))
                    throw new ConstraintException("ConstraintAddKeyKindWithIncompleteParenthood", kind.GetCode(transaction), keyKind.ParenthoodKind.GetCode(transaction));
                if (kind.GetAllNodes(transaction).Count > 0)
                    throw new ConstraintException("ConstraintAddKeyKindInNotEmptyKind", kind.ToString(transaction));
                // Duplicates are matched by parenthood kind plus version string, in the main core
                // kind's list.
                if (getLinkKeyKind(keyKind.ParenthoodKind, keyKind.GetVersion(transaction)) != null)
                    throw new ConstraintException("ConstraintAddAlreadyExistingKeyKind", keyKind.ToString(transaction), kind.ToString(transaction));

                // Code
                kind.checkNoLoopBetweenKind(keyKind.ParenthoodKind, transaction);
                kind.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
                // The key kind is appended at the end of this kind's list and keeps that place
                // until ReRankKeyKinds moves it.
                kind._link_parent2List.Add(keyKind, transaction);
                // This registers the reverse relation on the parent kind, so the parent knows this
                // key kind points at it.
                keyKind.ParenthoodKind.addChildKeyKind(keyKind, transaction);
            }

            /// <summary>
            /// Like Add, this check counts all nodes, not just loaded ones, so a kind that holds
            /// any nodes rejects the removal.
            /// </summary>
            public void Remove(KeyKind keyKind)
            {
                // Assertions
                if (!kind.IsBaseKind)
                    throw new ConstraintException("ConstraintRemoveKeyKindOnMode", kind.GetCode(transaction));
                if (kind.GetAllNodes(transaction).Count > 0)
                    throw new ConstraintException("ConstraintRemoveKeyKindInNotEmptyKind", kind.ToString(transaction));

                // Code
                kind.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
                // Removal from this kind's list is followed by removal from the parent kind's
                // child key kinds, mirroring Add.
                kind._link_parent2List.Remove(keyKind, transaction);
                keyKind.ParenthoodKind.deleteChildKeyKind(keyKind, transaction);
            }

            public KeyKind this[int index]
            {
                get
                {
                    LinkKind coreKind = (LinkKind)kind.getMainCoreKind(transaction);
                    return coreKind._link_parent2List[index, transaction];
                }
            }

            public int Count
            {
                get
                {
                    // Count comes from the main core kind's list, not this kind's own, like the
                    // other reads.
                    LinkKind coreKind = (LinkKind)kind.getMainCoreKind(transaction);
                    return coreKind._link_parent2List.GetCount(transaction);
                }
            }

            public KeyKind this[Kind parentKind, string version]
            {
                get
                {
                    KeyKind keyKind = getLinkKeyKind(parentKind, version);
                    if (keyKind != null)
                        return keyKind;
                    throw new ArgumentException(KeyKind.ToString(kind.GetCode(transaction), parentKind.GetCode(transaction), version) + " does not exist.");
                }
            }

            public bool Contains(Kind parentKind, String version)
            {
                return getLinkKeyKind(parentKind, version) != null;
            }

            private KeyKind getLinkKeyKind(Kind parentKind, string version)
            {
                // A null parent kind is rejected outright rather than treated as no match.
                if (parentKind == null)
                    throw new ArgumentException("Cannot get keyKind: provided parentKind is null.");

                LinkKind coreKind = (LinkKind)kind.getMainCoreKind(transaction);
                foreach (KeyKind keyKind in coreKind._link_parent2List[transaction])
                {
                    // A match needs both parent kind equality and an exact version string, so two
                    // key kinds to the same parent can coexist only with different versions.
                    if (keyKind.ParenthoodKind.Equals(parentKind) && keyKind.GetVersion(transaction) == version)
                        return keyKind;
                }
                return null;
            }
            
            public IEnumerator<KeyKind> GetEnumerator()
            {
                LinkKind coreKind = (LinkKind)kind.getMainCoreKind(transaction);
                return coreKind._link_parent2List.GetEnumerable(transaction).GetEnumerator();
            }

            System.Collections.IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            #region -- Ranks --

            public int GetKeyKindRank(KeyKind keyKind)
            {
                LinkKind coreKind = (LinkKind)kind.getMainCoreKind(transaction);
                // The zero-based list position is turned into a one-based rank, so the first key
                // kind has rank 1 and the third has rank 3. A key kind absent from the list throws
                // ArgumentException.
                int index = coreKind._link_parent2List.IndexOf(keyKind, transaction);
                if (index == -1) throw new ArgumentException();
                return index + 1;
            }

            public void ReRankKeyKinds(KeyKind modifiedKeyKind, int newRank)
            {
                // Ranks above Count are rejected, and a rank of 0 and a rank of 1 both put the key
                // kind first.
                if (newRank > Count)
                    throw new ConstraintException("ConstraintKeyKindRankOutOfrange");

                List<KeyKind> list = new List<KeyKind>();
                kind.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);

                if (newRank == 0)
                {
                    list.Add(modifiedKeyKind);
                    foreach (KeyKind keyKind in kind._link_parent2List[transaction])
                    {
                        if (keyKind != modifiedKeyKind)
                            list.Add(keyKind);
                    }
                }
                else
                {
                    // This walks the current list with a one-based position counter and inserts
                    // modifiedKeyKind when the counter reaches newRank, skipping its old entry.
                    // Moving C to rank 2 in [A, B, C] adds A (counter 1 to 2), then inserts C and
                    // adds B, then skips the old C, giving [A, C, B].
                    int index = 1;
                    foreach (KeyKind keyKind in kind._link_parent2List[transaction])
                    {
                        if (index == newRank)
                        {
                            list.Add(modifiedKeyKind);
                            index++;
                        }
                        if (keyKind != modifiedKeyKind)
                        {
                            list.Add(keyKind);
                            index++;
                        }
                    }
                    // The key kind is appended here when newRank was never reached. Moving A to
                    // rank 3 in [A, B, C] fills positions 1 and 2 with B and C, so A lands last,
                    // giving [B, C, A].
                    if (!list.Contains(modifiedKeyKind))
                        list.Add(modifiedKeyKind);
                }
                kind.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated);
                // The list is cleared and rebuilt in the new order, so all positions and ranks
                // shift together.
                kind._link_parent2List.Clear(transaction);
                kind._link_parent2List.AddRange(list, transaction);
            }

            #endregion

            #region -- Debugger Display --

            private Hashtable _Content
            {
                get
                {
                    // Builds the DebuggerDisplay content by enumerating the key kinds each time
                    // the debugger evaluates it.
                    Hashtable content = new Hashtable();
                    foreach (KeyKind keyKind in this)
                    {
                        content.Add(keyKind.ToString(), keyKind);
                    }
                    return content;
                }
            }

            #endregion
            
        }

        #endregion
    }
}
