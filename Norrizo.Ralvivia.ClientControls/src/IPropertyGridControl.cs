/*
 * A column control that also exposes the Control used to show messages.
 */
using System.Windows.Forms;

namespace Norrizo.Ralvivia.ClientControls {
    public interface IPropertyGridControl : IColumnControl {
        Control GetControlForMessages();
    }
}
