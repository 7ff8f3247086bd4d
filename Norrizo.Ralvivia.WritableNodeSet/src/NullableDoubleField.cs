/*
 * Nullable variant of DoubleField that adds nothing and passes its data field straight to the
 * base.
 */
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.WritableNodeSet {
    public class NullableDoubleField : DoubleField {

        internal NullableDoubleField(Data.DoubleField fieldDouble_, WritableNodeSet writableNodeSet) : base(fieldDouble_, writableNodeSet) { }

    }
}
