/*
 * A tree state whose own kind is also a tree kind. The tree check on the state kind runs in the
 * base constructor, and TreeKind wraps the state's kind after a cast to a data-layer tree kind.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class TreeTreeState : ____TreeState, Tree____State
    {
        #region TreeTreeState
        internal TreeTreeState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction) : base(state_, writableNodeSet, transaction) { }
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
