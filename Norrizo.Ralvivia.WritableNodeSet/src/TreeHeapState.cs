/*
 * Heap state whose kind is a tree kind; each read of TreeKind casts the state's data kind and
 * wraps it in a new TreeKind.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet {
    public class TreeHeapState : ____HeapState, Tree____State {

        internal TreeHeapState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction)
            : base(state_, writableNodeSet, transaction) { }

        public TreeKind TreeKind { get { return new TreeKind((Data.TreeKind)State_.Kind, writableNodeSet); } }
    }

}
