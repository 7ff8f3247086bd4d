using System.Linq;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    // Gets a style from a node.
    public interface IStyleSelector
    {
        // Returns the node style.
        Style GetStyle(WritableNodeSet.Node node, HeapNode roleNode, BaseTransaction transaction);

        // Returns the node style for the header
        Style GetHeaderStyle(WritableNodeSet.Node node, HeapNode roleNode, BaseTransaction transaction);

        // Returns the style for a kind
        Style GetStyle(WritableNodeSet.Kind kind, BaseTransaction transaction);
    }
}
