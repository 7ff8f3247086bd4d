/*
 * Wraps a data-layer decimal key for a tree kind, keeping the typed reference beside the base key.
 */
namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class DecimalKey : Key
    {
        internal readonly Data.DecimalKey DecimalKey_;

        internal DecimalKey(Data.DecimalKey keyDecimal_, TreeKind treeKind, WritableNodeSet writableNodeSet)
            : base(keyDecimal_, treeKind, writableNodeSet)
        { this.DecimalKey_ = keyDecimal_; }

    }
}
