/*
 * Wraps a data-layer double field in the writable node set, exposing the typed data field publicly
 * beside the base field.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class DoubleField : Field
    {
        public readonly Data.DoubleField DoubleField_;

        internal DoubleField(Data.DoubleField doubleField_, WritableNodeSet writableNodeSet) 
            : base(doubleField_, writableNodeSet)
        { this.DoubleField_ = doubleField_; }
    }
}
