using System;
using System.Windows.Forms;

using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.ClientControls {
    /// <summary>
    /// This interface contain only public method that can be called
    /// by an impression in a binding
    /// </summary>
    public interface IIconControl : IColumnControl {
        /// <summary>
        /// To use this property a visual impression wait to be computed
        /// in the views
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// The icon is held as raw image bytes. Null means there is no icon.
        /// </summary>
        byte[] Value { get; set; }

        void Reinit();

        /// <summary>
        /// To use this property a visual impression wait to be computed
        /// in the views
        /// </summary>
        bool ColumnFocused { get; }

        bool Focus();

        /// <summary>
        /// HeaderStyle sets the look of the column header, not of the icon cells.
        /// </summary>
        Style HeaderStyle { get; set; }

        HorizontalAlignment? Alignment { get; set; }

        /// <summary>
        /// When AllowUpdate is false, the user cannot replace the icon.
        /// </summary>
        bool AllowUpdate { get; set; }

        string Label { set; }

        bool AllowNull { set; }

        /// <summary>
        /// The caption and the extended tool tip are given in a single call.
        /// </summary>
        void SetToolTip(string caption, ExtendedToolTip toolTip);

        event EventHandler ImageFocused;
        event EventHandler ImageLeave;

        event EventHandler ImageChanged;
    }
}
