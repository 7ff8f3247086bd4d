/*
 * Wraps a data-layer date-time key for a tree kind, keeping the typed reference beside the base
 * key.
 */
namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class DateTimeKey : Key
    {
        internal readonly Data.DateTimeKey DateTimeKey_;

        internal DateTimeKey(Data.DateTimeKey keyDateTime_, TreeKind treeKind, WritableNodeSet writableNodeSet)
            : base(keyDateTime_, treeKind, writableNodeSet)
        { this.DateTimeKey_ = keyDateTime_; }
    }
}
