/*
 * Nullable variant of IntField that adds nothing and passes its data field straight to the base.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class NullableIntField : IntField
    {

        internal NullableIntField(Data.IntField intField_, WritableNodeSet writableNodeSet)
            : base(intField_, writableNodeSet) { }

    }
}
