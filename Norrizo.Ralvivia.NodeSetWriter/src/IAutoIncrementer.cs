/*
 * Declares how new integer keys and field values are produced: a next key per kind, and next field
 * values given a parent node for link, tree and heap kinds.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.NodeSetWriter {
    public interface IAutoIncrementer
    {
        int NextKey(Kind kind, BaseTransaction transaction);

        int NextValue(LinkKind linkKind, Field field, Node firstParentNode, BaseTransaction transaction);

        int NextValue(TreeKind treeKind, Field field, Node parentNode, BaseTransaction transaction);

        int NextValue(HeapKind heapKind, Field field, Node parentNode, BaseTransaction transaction);
    }
}
