/*
 * Gives a read-only, per-transaction view of the states owned by a kind and by all of its core
 * kinds. Each access builds a fresh TransactionalReadOnlyStateList bound to the kind and the
 * transaction. That list walks GetAllCoreKinds and each owner's _childStates on demand, so nothing
 * is cached between calls.
 */
namespace Norrizo.Ralvivia.Data.ListsKind
{
    using System;
    using System.Collections.Generic;
    using Norrizo.Ralvivia.Multithreading;
    using System.Diagnostics;

    public class ReadOnlyStateList
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Kind kind;
        internal ReadOnlyStateList(Kind kind)
        {
            this.kind = kind;
        }

        public IEnumerable<State> this[BaseTransaction transaction]
        {
            get => this.getTransactionalList(transaction);
        }
        private TransactionalReadOnlyStateList getTransactionalList(BaseTransaction transaction)
            => new TransactionalReadOnlyStateList(this.kind, transaction);

        #region getState

        /// <summary>
        /// Throws ArgumentException when no state matches, whereas getState returns null.
        /// </summary>
        public State this[Kind childKind, string version, BaseTransaction transaction]
        {
            get => this.getTransactionalList(transaction)[childKind, version];
        }

        internal State getState(Kind childKind, string version, BaseTransaction transaction)
            => this.getTransactionalList(transaction).GetState(childKind, version);

        #endregion getState

        /// <summary>
        /// The debugger display counts states through _Content, which enumerates the whole list.
        /// </summary>
        [DebuggerDisplay("{_Content.Count} child states")]
        private class TransactionalReadOnlyStateList: IEnumerable<State>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private readonly Kind kind;
            private readonly BaseTransaction transaction;
            public TransactionalReadOnlyStateList(Kind kind, BaseTransaction transaction)
            {
                this.kind = kind;
                this.transaction = transaction;
            }

            #region getState

            public State this[Kind childKind, string version]
            {
                get
                {
                    State childState = this.GetState(childKind, version);
                    if (childState != null) { return childState; }
                    else { throw new ArgumentException(State.ToString(childKind.GetCode(this.transaction), this.kind.GetCode(this.transaction), version) + " does not exist."); }
                }
            }

            /// <summary>
            /// Returns the first state, searching owner kinds in GetAllCoreKinds order, whose kind
            /// equals childKind and whose stored version equals version; a null version matches
            /// only a null stored version.
            /// </summary>
            public State GetState(Kind childKind, string version)
            {
                if (childKind == null) { throw new ArgumentException("Cannot get state: provided child Kind is null"); }
                foreach (Kind ownerKind in this.kind.GetAllCoreKinds(this.transaction))
                {
                    foreach (State state in ownerKind._childStates[this.transaction])
                    {
                        if (state.Kind.Equals(childKind) && state.getReadableContent(this.transaction).version == version)
                        {
                            return state;
                        }
                    }
                }
                return null;
            }

            #endregion getState

            /// <summary>
            /// Yields states lazily, owner kind by owner kind, in the same order that GetState
            /// searches them.
            /// </summary>
            public IEnumerator<State> GetEnumerator()
            {
                foreach (var ownerKind in this.kind.GetAllCoreKinds(this.transaction))
                {
                    foreach (var ownerState in ownerKind._childStates[this.transaction])
                    {
                        yield return ownerState;
                    }
                }
            }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            #region Debugger

            /// <summary>
            /// Debugger-only map keyed by each state's ToString text; Hashtable.Add throws if two
            /// states print the same text.
            /// </summary>
            private System.Collections.Hashtable _Content
            {
                get
                {
                    var hash = new System.Collections.Hashtable();
                    foreach (State state in this)
                    {
                        hash.Add(state.ToString(), state);
                    }
                    return hash;
                }
            }

            #endregion Debugger
        }
    }
}
