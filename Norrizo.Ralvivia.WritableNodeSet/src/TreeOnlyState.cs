/*
 * Wraps a state through the only-state base and exposes the state's own kind as a tree kind,
 * building a new wrapper on each read; the cast throws if that kind is not a data-layer tree kind.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class TreeOnlyState : ____OnlyState, Tree____State
    {
        #region TreeOnlyState
        internal TreeOnlyState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction) : base(state_, writableNodeSet, transaction) { }
        #endregion

        #region public properties
        public new TreeKind TreeKind
        {
            get
            {
            	return new TreeKind((Data.TreeKind)State_.Kind, writableNodeSet);
            }
        }
        #endregion
    }
}
