using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    /// <summary>
    /// Identifier for a TreeKind exploited to define an ordering rule on a collection of Nodes.
    /// </summary>
	public class RankKey : Key
    {

        #region Constructor

        /// <summary>
        /// Kept alongside the base key so subclasses can reach the typed data rank key without
        /// casting.
        /// </summary>
        internal readonly Norrizo.Ralvivia.Data.RankKey RankKey_;

        /// <summary>
        /// All sub-classes need visibility of this constructor for the Cast/Conversion staff.
        /// </summary>
        internal RankKey(Norrizo.Ralvivia.Data.RankKey keyRank_, TreeKind treeKind, WritableNodeSet writableNodeSet)
            : base(keyRank_, treeKind, writableNodeSet)
        {
            this.RankKey_ = keyRank_;
        }

        #endregion
    }
}
