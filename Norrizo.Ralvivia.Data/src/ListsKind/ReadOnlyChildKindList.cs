/*
 * Gives read-only access to the tree relations below a Kind, plus a plain list of kinds.
 * ReadOnlyTreeKindList keeps only the Kind. Each indexer or call builds a fresh
 * TransactionalReadOnlyTreeKindList bound to the given transaction. That object walks
 * kind.GetAllCoreKinds and each core kind's _childTrees for that transaction on every enumeration,
 * so nothing is cached and results follow the transaction's current state. KindList wraps a
 * List<Kind> that callers can read, while only this assembly can add or remove entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using System.Diagnostics;

namespace Norrizo.Ralvivia.Data.ListsKind
{
    public class ReadOnlyTreeKindList
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Kind kind;

        internal ReadOnlyTreeKindList(Kind kind)
        {
            this.kind = kind;
        }

        public IEnumerable<TreeKind> this[BaseTransaction transaction]
        {
            get { return getTransactionalList(transaction); }
        }

        /// <summary>
        /// A new wrapper is built on each call; it holds only the kind and the transaction, so no
        /// results are kept between calls.
        /// </summary>
        private TransactionalReadOnlyTreeKindList getTransactionalList(BaseTransaction transaction)
        {
            return new TransactionalReadOnlyTreeKindList(kind, transaction);
        }

        /// <summary>
        /// Finds the relation whose ChildKind equals childKind. Throws ArgumentException if
        /// childKind is null or is not a child of this kind.
        /// </summary>
        public TreeParentRelation this[TreeKind childKind, BaseTransaction transaction]
        {
            get { return this.getTransactionalList(transaction)[childKind]; }
        }

        public IEnumerable<TreeParentRelation> GetParentKeyKinds(BaseTransaction transaction)
        {
            return this.getTransactionalList(transaction).ParentKeyKinds;
        }

        [DebuggerDisplay("{_Content.Count} child kinds")]
        private class TransactionalReadOnlyTreeKindList : IEnumerable<TreeKind>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private readonly Kind kind;

            private readonly BaseTransaction transaction;

            public TransactionalReadOnlyTreeKindList(Kind kind, BaseTransaction transaction)
            {
                this.kind = kind;
                this.transaction = transaction;
            }

            #region IEnumerable Membres

            /// <summary>
            /// Yields the ChildKind of every relation across all core kinds and skips relations
            /// whose ChildKind is null. No duplicates are removed, so a kind reached through two
            /// relations appears twice.
            /// </summary>
            public IEnumerator<TreeKind> GetEnumerator()
            {
                foreach (Kind childTree in kind.GetAllCoreKinds(transaction))
                    foreach (TreeParentRelation parentKindRelation in childTree._childTrees[transaction])
                        if (parentKindRelation.ChildKind != null)
                            yield return parentKindRelation.ChildKind;

            }

            internal TreeParentRelation this[TreeKind childKind]
            {
                get
                {
                    if (childKind == null)
                        throw new ArgumentException(
                            "Cannot get Parenthood Kind: provided child TreeKind is null.");
                    TreeParentRelation parenthood = getParent1Relation(childKind);
                    if (parenthood != null)
                    {
                        return parenthood;
                    }
                    else
                        throw new ArgumentException(
                            childKind.ToString(transaction) + " is not a child of " + kind.ToString(transaction) + ".");
                }
            }

            /// <summary>
            /// Scans ParentKeyKinds in a straight line and returns the first relation whose
            /// ChildKind matches by Equals, or null when none matches.
            /// </summary>
            private TreeParentRelation getParent1Relation(TreeKind childKind)
            {
                foreach (TreeParentRelation parent in ParentKeyKinds)
                    if (parent.ChildKind != null && parent.ChildKind.Equals(childKind))
                        return parent;
                return null;
            }

            /// <summary>
            /// Unlike GetEnumerator, this yields every relation, including those whose ChildKind is
            /// null.
            /// </summary>
            internal IEnumerable<TreeParentRelation> ParentKeyKinds
            {
                get
                {
                    foreach (Kind childTree in kind.GetAllCoreKinds(transaction))
                        foreach (TreeParentRelation parentKindRelation in childTree._childTrees[transaction])
                            yield return parentKindRelation;
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
            #endregion

            /// <summary>
            /// Rebuilt on each read, keyed by each relation's ToString(). Hashtable.Add throws
            /// ArgumentException when two relations give the same text.
            /// </summary>
            private Hashtable _Content
            {
                get
                {
                    Hashtable content = new Hashtable();
                    foreach (TreeParentRelation item in ParentKeyKinds)
                    {
                        content.Add(item.ToString(), item);
                    }
                    return content;
                }
            }
        }
    }

    public class KindList : IEnumerable<Kind>
    {
        private List<Kind> list = new List<Kind>();

        /// <summary>
        /// Copies the elements of content at construction, so later changes to the source sequence
        /// are not seen here.
        /// </summary>
        public KindList(IEnumerable<Kind> content)
        {
            list.AddRange(content);
        }

        public KindList()
        { }

        /// <summary>
        /// Internal, so only this assembly can change the list. Duplicates are accepted.
        /// </summary>
        internal void add(Kind kind)
        {
            list.Add(kind);
        }
        /// <summary>
        /// List.Remove drops only the first matching occurrence and ignores a kind that is not
        /// present.
        /// </summary>
        internal void remove(Kind kind)
        {
            list.Remove(kind);
        }
        public IEnumerator<Kind> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }

        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside 0 to Count-1.
        /// </summary>
        public Kind this[int index]
        {
            get { return list[index]; }
        }

        public bool Contains(Kind kind)
        {
            return list.Contains(kind);
        }
    }
}
