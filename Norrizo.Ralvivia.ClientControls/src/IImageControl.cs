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
    public interface IImageControl : IColumnControl {
        /// <summary>
        /// To use this property a visual impression wait to be computed
        /// in the views
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// Recomputes the row height after the image changes.
        /// </summary>
        void RefreshHeight();

        /// <summary>
        /// The image is held as raw bytes. Null means there is no image.
        /// </summary>
        byte[] Value { get; set; }

        void Reinit();

        /// <summary>
        /// To use this property a visual impression wait to be computed
        /// in the views
        /// </summary>
        bool ColumnFocused { get; }

        bool Focus();

        Style HeaderStyle { get; set; }

        HorizontalAlignment? Alignment { get; set; }

        /// <summary>
        /// When AllowUpdate is false, the user cannot change the image.
        /// </summary>
        bool AllowUpdate { get; set; }

        string Label { set; }

        bool AllowNull { set; }

        void SetDescription(string caption, ExtendedToolTip toolTip);

        /// <summary>
        /// Shows the warning tag when active is true and removes it when active is false.
        /// </summary>
        void SetWarningTag(MessageManager messageManager, string message, bool active);

        event EventHandler ImageFocused;
        event EventHandler ImageLeave;

        /// <summary>
        /// Raised when the stored image bytes change.
        /// </summary>
        event EventHandler ImageChanged;
    }
}
