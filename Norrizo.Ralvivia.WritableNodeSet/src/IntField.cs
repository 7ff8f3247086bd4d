/*
 * Wraps a data-layer int field in the writable node set, exposing the typed data field publicly
 * beside the base field.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class IntField : Field
    {
        public readonly Data.IntField IntField_;
 
        internal IntField(Data.IntField intField_, WritableNodeSet writableNodeSet)
            : base(intField_, writableNodeSet)
        { this.IntField_ = intField_; }

    }
}
