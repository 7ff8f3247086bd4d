/*
 * Wraps a data-layer key kind whose parenthood kind must be a heap kind, checking this once in the
 * constructor and exposing that parent as a HeapKind wrapper.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class HeapKeyKind : KeyKind
    {
        #region private fields
        internal Data.HeapKind ParenthoodHeapKind_;
        #endregion

        #region constructor
        internal HeapKeyKind(Data.KeyKind keyKind_, WritableNodeSet writableNodeSet) : base(keyKind_, writableNodeSet)
        {
            Data.Kind kind = keyKind_.ParenthoodKind;
            // Any other parenthood kind is rejected, and the message names its category so the
            // caller can pick the matching KeyKind class instead.
            if (!(kind is Data.HeapKind))
            {
                throw new WritableNodeSetException("The provided KeyKind has a parenthood Kind that is NOT a HeapKind: use the 'KeyKind" +
                    Kind.getCategory(kind) + "' class to point to this KeyKind instance.");
            }
            ParenthoodHeapKind_ = (Data.HeapKind)kind;
        }
        #endregion
        
        public HeapKind ParenthoodKind
        {
            get
            {
            	// A new wrapper is built on every read around the heap kind stored by the
            	// constructor.
            	return new HeapKind(ParenthoodHeapKind_, writableNodeSet);
            }
        }
    }
}
