/*
 * Builds a DsetaPropertyGrid for a node from a column factory, placed in a parent panel and built
 * inside a transaction.
 */
using System.Windows.Forms;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientControls {
    public interface IPropertyGridFiller {
        DsetaPropertyGrid CreatePropertyGrid(Node node, ColumnFactory columnFactory, Panel parentPanel, BaseTransaction transaction);
    }
}
