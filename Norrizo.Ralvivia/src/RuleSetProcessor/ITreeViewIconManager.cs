using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    // Manages icons used by the treeview
    public interface ITreeViewIconManager : IDisposable
    {
        // Gets the key of the icon of a node
        string GetIconKey(Norrizo.Ralvivia.Data.Node sourceNode, BaseTransaction transaction);

        // Gets the key of the icon of a node
        string GetIconKey(Norrizo.Ralvivia.WritableNodeSet.Node sourceNode, BaseTransaction transaction);
        
        // Gets the key of the icon of a node
        string GetIconKey(Norrizo.Ralvivia.WritableNodeSet.Node sourceNode, IGuiVertex vertex, Norrizo.Ralvivia.Data.IKindRelation fromParent, BaseTransaction transaction);

        // Gets the key of the plural icon of kind
        string GetPluralIconKey(Norrizo.Ralvivia.Data.Kind sourceKind, BaseTransaction transaction);

        // Gets the key of the plural icon of kind
        string GetPluralIconKey(Norrizo.Ralvivia.WritableNodeSet.Kind sourceKind, BaseTransaction transaction);

        // Gets the key of the plural icon of kind
        string GetPluralIconKey(Norrizo.Ralvivia.WritableNodeSet.Kind sourceKind, IGuiEdge edge, Norrizo.Ralvivia.Data.IKindRelation fromParent, BaseTransaction transaction);

        // Gets the key of the ellipsis icon
        string GetEllipsisKey();

        // Gets the key of the 'Embedded load00' icon
        string GetLoading00Key();

        // Gets the key of the 'Embedded load01' icon
        string GetLoading01Key();

        // Gets the key of the 'Embedded load02' icon
        string GetLoading02Key();

        // Gets the key of the 'Embedded load03' icon
        string GetLoading03Key();

        // Gets the key of the 'Embedded load04' icon
        string GetLoading04Key();

        // Gets the key of the 'Embedded load05' icon
        string GetLoading05Key();

        // Gets the key of the 'Embedded load06' icon
        string GetLoading06Key();

        // Gets the key of the 'Embedded load07' icon
        string GetLoading07Key();

        // Gets the key of the error icon
        string GetErrorKey();

        // Gets the icon size
        GuiSize IconSize
        {
            // The size shared by every icon that the keys returned here refer to.
            get;
        }

        // Stores all images in the cache directory
        void Store(bool store, BaseTransaction transaction);

        // Garbages images in the cache directory
        void Garbage(bool garbage, BaseTransaction transaction);

        // Gets the current image list
        ImageList ImageList
        {
            // Every key returned by the Get...Key methods is looked up in this image list. A key
            // only works against the list it was produced for.
            get;
        }
    }
}
