/*
 * Wraps data-layer states whose state kind is a link kind. The abstract base checks that at
 * construction and returns the state kind as a LinkKind wrapper. OnlyLinkState builds on it and
 * exposes the state's own kind as an only kind, while LinkOnlyState derives from the only-state
 * base instead and exposes its own kind as a link kind. Every property read creates a new wrapper.
 */
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    #region abstract ____LinkState class
    abstract public class ____LinkState : State
    {
        #region public constructors
        internal ____LinkState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction) : base(state_, writableNodeSet)
        {
            // The check uses the caller's transaction, which must be open during construction; a
            // mismatch names the category of the class that should wrap the state instead.
            if (!(dataStateKind(transaction) is Data.LinkKind))
            {
                throw new WritableNodeSetException("The StateKind of the provided State is not a LinkKind: use the '" + getChildParentCategory(state_, transaction) + "State' class to wrap this State.");
            }
        }
        #endregion

        #region public properties
        public new LinkKind StateKind
        {
            get
            {
            	// Unlike the constructor, a getter has no transaction from the caller, so it opens
            	// and disposes its own reading transaction.
            	using (Data.ReadableUsableTransaction readingTransaction = new Data.ReadableUsableTransaction(writableNodeSet.NodeSet))
            	{
                    return new LinkKind((Data.LinkKind)dataStateKind(readingTransaction), writableNodeSet);
            	}
            }
        }
        #endregion
    }
    #endregion

    #region OnlyLinkState class
    public class OnlyLinkState : ____LinkState, Only____State
    {
        #region OnlyLinkState
        internal OnlyLinkState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction) : base(state_, writableNodeSet, transaction) { }
        #endregion

        #region public properties
        public new OnlyKind OnlyKind
        {
            get
            {
                // The cast throws InvalidCastException if the state's kind is not a data-layer
                // only kind.
                return new OnlyKind((Data.OnlyKind)State_.Kind, writableNodeSet);
            }
        }
        #endregion
    }
    #endregion

    #region LinkOnlyState class
    public class LinkOnlyState : ____OnlyState, Link____State
    {
        #region LinkOnlyState
        internal LinkOnlyState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction) : base(state_, writableNodeSet, transaction) { }
        #endregion

        #region public properties
        public new LinkKind LinkKind
        {
            get
            {
                // The cast throws InvalidCastException if the state's kind is not a data-layer
                // link kind.
                return new LinkKind((Data.LinkKind)State_.Kind, writableNodeSet);
            }
        }
        #endregion
    }
    #endregion
}
