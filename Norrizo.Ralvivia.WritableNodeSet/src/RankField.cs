/*
 * Wraps a data-layer rank field in the writable node set, exposing the typed data field publicly
 * beside the base field.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class RankField : Field
    {
        public readonly Data.RankField RankField_;

        internal RankField(Data.RankField rankField_, WritableNodeSet writableNodeSet)
            : base(rankField_, writableNodeSet)
        { this.RankField_ = rankField_; }
    }
}
