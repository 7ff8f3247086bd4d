using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    // Manages icons used by the treeview
    public interface IViewDisplayerIconManager : IDisposable
    {
        // Returns the image list attached to this icon manager
        System.Windows.Forms.ImageList ImageList
        {
            // Keys and indexes from this manager refer to this image list, which holds images only
            // after Init has run.
            get;
        }

        // Gets the icon key for this node
        string GetIconKey(Norrizo.Ralvivia.WritableNodeSet.Node node, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction);

        // Gets the icon index for this node
        int GetIconIndex(Norrizo.Ralvivia.WritableNodeSet.Node node, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction);

        // Load the whole image list into the manager (mandatory before using)
        void Init(Norrizo.Ralvivia.Multithreading.BaseTransaction transaction);
    }
}
