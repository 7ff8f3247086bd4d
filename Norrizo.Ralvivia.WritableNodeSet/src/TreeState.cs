/*
 * Wraps data-layer states whose state kind is a tree kind. The abstract base rejects any other
 * state kind at construction and returns the state kind as a TreeKind wrapper, while OnlyTreeState
 * also exposes the state's own kind as an only kind.
 */
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    #region abstract ____TreeState class
    abstract public class ____TreeState : State
    {
        #region TreeState
        public ____TreeState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction) : base(state_, writableNodeSet)
        {
            // The check uses the caller's transaction, which must be open during construction; the
            // message names the category of the class that should wrap this state instead.
            if (!(state_.GetStateKind(transaction) is Data.TreeKind))
            {
                throw new WritableNodeSetException("The StateKind of the provided State is not a TreeKind: use the '" + getChildParentCategory(state_, transaction) + "State' class to wrap this State.");
            }
        }
        #endregion

        #region public properties
        public new TreeKind StateKind
        {
            get
            {
            	// A getter has no transaction from the caller, so each read opens and disposes its
            	// own reading transaction.
            	using (Data.ReadableUsableTransaction readingTransaction = new Data.ReadableUsableTransaction(writableNodeSet.NodeSet))
            	{
                    return new TreeKind((Data.TreeKind)State_.GetStateKind(readingTransaction), writableNodeSet);
            	}
            }
        }
        #endregion
    }

    public class OnlyTreeState : ____TreeState, Only____State
    {
        #region OnlyTreeState
        internal OnlyTreeState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction) : base(state_, writableNodeSet, transaction) { }
        #endregion

        #region public properties
        public new OnlyKind OnlyKind
        {
            get
            {
                return new OnlyKind((Data.OnlyKind)State_.Kind, writableNodeSet);
            }
        }
        #endregion
    }
    #endregion
}
