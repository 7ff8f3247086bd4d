/*
 * Wraps a data-layer integer key together with the tree kind it belongs to, keeping the typed data
 * key for internal use.
 */
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class IntKey : Key
    {
        #region public fields
        internal readonly Data.IntKey IntKey_;
        #endregion

        #region public constructors
        internal IntKey(Data.IntKey keyInt_, TreeKind treeKind, WritableNodeSet writableNodeSet)
            : base(keyInt_, treeKind, writableNodeSet)
        {
            IntKey_ = keyInt_;
        }
        #endregion
    }
}
