/*
 * Heap state whose kind is an only kind; each read of OnlyKind casts the state's data kind and
 * wraps it in a new OnlyKind.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet {
    public class OnlyHeapState : ____HeapState, Only____State {

        internal OnlyHeapState(Data.State state_, WritableNodeSet writableNodeSet, BaseTransaction transaction)
            : base(state_, writableNodeSet, transaction)
        { }

        public OnlyKind OnlyKind { get { return new OnlyKind((Data.OnlyKind)State_.Kind, writableNodeSet); } }
    }

}
