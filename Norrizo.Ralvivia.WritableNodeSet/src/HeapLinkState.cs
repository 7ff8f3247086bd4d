/*
 * Link state whose kind is a heap kind; each read of HeapKind casts the state's data kind and
 * wraps it in a new HeapKind.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet {
    public class HeapLinkState : ____LinkState, Heap____State {

        internal HeapLinkState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction)
            : base(state_, writableNodeSet, transaction) { }

        public HeapKind HeapKind { get { return new HeapKind((Data.HeapKind)State_.Kind, writableNodeSet); } }
    }

}
