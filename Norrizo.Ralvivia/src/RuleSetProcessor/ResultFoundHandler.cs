using System.Drawing;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    // Result found by the node displayer
    public delegate void ResultFoundHandler(INodeDisplayer sender, ITreeViewNodePath path, Icon icon);
}
