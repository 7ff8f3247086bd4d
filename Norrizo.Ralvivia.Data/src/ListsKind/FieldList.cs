/*
 * Gives a transaction-scoped view of the fields a kind exposes. Every FieldList member builds a
 * new TransactionalFieldList for the given transaction and forwards to it, so nothing is cached
 * between calls and each read reflects that transaction. Name lookups go straight to the kind's
 * _allFields map. Enumeration and Count instead walk the core kinds returned by GetAllCoreKinds
 * and yield each core kind's own fields sorted by rank.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using System.Diagnostics;

namespace Norrizo.Ralvivia.Data.ListsKind
{
    public class FieldList
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Kind kind;

        internal FieldList(Kind kind)
        {
            this.kind = kind;
        }

        public IEnumerable<Field> this[BaseTransaction transaction]
        {
            get { return getTransactionalList(transaction); }
        }

        private TransactionalFieldList getTransactionalList(BaseTransaction transaction)
        {
            return new TransactionalFieldList(kind, transaction);
        }

        /// <summary>
        /// Unlike getField, this indexer throws ArgumentException when the name is unknown instead
        /// of returning null.
        /// </summary>
        public Field this[String fieldName, BaseTransaction transaction]
        {
            get { return getTransactionalList(transaction)[fieldName]; }
        }

        public bool Contains(String fieldName, BaseTransaction transaction)
        {
            return getTransactionalList(transaction).Contains(fieldName);
        }

        /// <summary>
        /// Cost grows with the number of fields, since the count comes from a full enumeration with
        /// sorting, not from a stored size.
        /// </summary>
        public int GetCount(BaseTransaction transaction)
        {
            return getTransactionalList(transaction).Count;
        }

        internal Field getField(String fieldName, BaseTransaction transaction)
        {
            return getTransactionalList(transaction).GetField(fieldName);
        }

        #region --- Transactional Field List ---

        [DebuggerDisplay("{_Content.Count} fields")]
        private class TransactionalFieldList : IEnumerable<Field>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private readonly Kind kind;
            private readonly BaseTransaction transaction;

            public TransactionalFieldList(Kind kind, BaseTransaction transaction)
            {
                this.kind = kind;
                this.transaction = transaction;
            }

            public Field this[String fieldName]
            {
                get
                {
                    Field field = GetField(fieldName);
                    if (field != null)
                        return field;
                    throw new ArgumentException("Field '" + fieldName + "' does not exist.");
                }
            }

            /// <summary>
            /// Looks up a field by its name.
            /// </summary>
            /// <returns>The field as a <see cref="Field"/>, or <c>null</c> if it does not exist.</returns>
            public Field GetField(String fieldName)
            {
                Field field;
                // The field is looked up in _allFields under the bound transaction, without
                // walking the core kinds.
                if (kind._allFields.TryGetValue(fieldName, out field, transaction))
                    return field;
                return null;
            }

            /// <summary>
            /// As an iterator, the body runs only when enumeration starts, so GetAllCoreKinds and
            /// the sorting are redone for every new enumeration.
            /// </summary>
            public IEnumerator<Field> GetEnumerator()
            {
                Stack<IList<Field>> stack = new Stack<IList<Field>>();
                List<Kind> inheritanceOrder = kind.GetAllCoreKinds(transaction);

                // adds ordered lists in the stack with the root core kind being on top.
                foreach (Kind coreKind in inheritanceOrder)
                {
                    // The stack reverses inheritanceOrder, so the core kind listed last is popped
                    // and yielded first. With order [K1, K2], K2's fields come out before K1's,
                    // and each group is in rank order.
                    stack.Push(getSortedList(coreKind));
                }

                // returns the fields.
                while (stack.Count > 0)
                {
                    foreach (Field field in stack.Pop())
                    {
                        yield return field;
                    }
                }
            }

            /// <summary>
            /// Returns a sorted list of fields using the <see cref="Field.GetRank(BaseTransaction)"/> property.
            /// </summary>
            private IList<Field> getSortedList(Kind coreKind)
            {
                List<Field> list = new List<Field>(coreKind._fields[transaction]);
                list.Sort(fieldComparison);
                return list;
            }

            /// <summary>
            /// Compare the rank of two fields.
            /// </summary>
            private int fieldComparison(Field f1, Field f2)
            {
                try
                {
                    // If the bound transaction has become obsolete while sorting, the ranks are
                    // read with a null transaction instead, so the sort completes rather than
                    // throwing.
                    return f1.GetRank(transaction).CompareTo(f2.GetRank(transaction));
                }
                catch (ObsoleteTransactionException)
                {
                    return f1.GetRank(null).CompareTo(f2.GetRank(null));
                }
            }
            
            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            public bool Contains(String fieldName)
            {
                return GetField(fieldName) != null;
            }

            public int Count
            {
                get
                {
                    // The count is taken by enumerating, so it equals the number of fields the
                    // enumerator yields across all core kinds.
                    int count = 0;
                    foreach (Field field in this)
                    {
                        count++;
                    }
                    return count;
                }
            }
            #region -- Debugger Display --

            private Hashtable _Content
            {
                get
                {
                    // Feeds the DebuggerDisplay text on the class and enumerates all fields each
                    // time the debugger evaluates it.
                    Hashtable content = new Hashtable();
                    foreach (Field field in this)
                    {
                        content.Add(field.ToString(), field);
                    }
                    return content;
                }
            }

            #endregion
        }

        #endregion
    }
}
