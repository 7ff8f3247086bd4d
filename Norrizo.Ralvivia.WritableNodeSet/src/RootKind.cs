/*
 * Tree kind for a root. It casts the given data kind to a tree kind and converts back to a plain
 * data kind, mapping null to null.
 */
namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class RootKind : TreeKind
    {

        public RootKind(Data.Kind rootKind_, WritableNodeSet writableNodeSet)
            : base((Data.TreeKind)rootKind_, writableNodeSet) { }

        public static implicit operator Data.Kind(RootKind kind)
        {
            if (kind == null) return null;
            return kind.Kind_;
        }

    }
}
