/*
 * Describes a grid band: a writable name, header texts, icon and tooltip, a readable header font,
 * back color and visibility, and a read-write style.
 */
using System.Drawing;
using Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.ClientControls {
    public interface IDataGridBand {
        void SetToolTip(string caption);

        Font HeaderFont { get; }
        Color BackColor { get; }

        string Name { set; }
        string Header { set; }
        string HeaderShort { set; }

        Icon Icon { set; }

        Style Style { get; set; }

        bool Visible { get; }
    }
}
