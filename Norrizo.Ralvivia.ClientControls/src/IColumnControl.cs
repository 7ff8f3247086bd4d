using System;
using System.Windows.Forms;

namespace Norrizo.Ralvivia.ClientControls {
    /// <summary>
    /// Base contract for every column editor. Implementers own disposable resources, which is why
    /// IDisposable is required.
    /// </summary>
    public interface IColumnControl : IDisposable {
        /// <summary>
        /// True if the column is read-only because of column option even when user
        /// try to modifiy it.
        /// </summary>
        bool AlwaysReadOnly { get; }

        /// <summary>
        /// Get the value when the dataGrid sends data to the node. It is used
        /// to distinct a real value before and after modifying it (comparison)
        /// </summary>
        object GetValue();

        /// <summary>
        /// Returns the Windows Forms control that hosts the editor.
        /// </summary>
        Control GetControl();
    }
}
