/*
 * Wraps a data-layer string key for a tree kind, keeping the typed reference beside the base key.
 */
namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class StringKey : Key
    {
        internal readonly Data.StringKey StringKey_;

        internal StringKey(Data.StringKey keyString_, TreeKind treeKind, WritableNodeSet writableNodeSet)
            : base(keyString_, treeKind, writableNodeSet)
        { this.StringKey_ = keyString_; }

    }
}
