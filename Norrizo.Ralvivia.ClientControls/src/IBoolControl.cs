using System;
using System.Windows.Forms;

using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientControls {
    /// <summary>
    /// Contract for a yes/no column editor. A null Value means no answer, which InitControls
    /// permits when allowNull is true.
    /// </summary>
    public interface IBoolControl : IColumnControl {
        /// <summary>
        /// To calling this method a visual impression wait to be computed
        /// in the views
        /// </summary>
        bool Focus();

        /// <summary>
        /// To use this property a visual impression wait to be computed
        /// in the views
        /// </summary>
        bool ColumnFocused { get; }

        bool Visible { get; set; }

        bool ReadOnly { get; set; }

        /// <summary>
        /// Sets whether null is accepted and whether the column is locked as read-only.
        /// </summary>
        void InitControls(bool allowNull, bool columnReadOnly);
        void SetToolTip(string caption, ExtendedToolTip toolTip);

        bool? Value { get; set; }

        event EventHandler ColumnGotFocus;
        event EventHandler ColumnLeave;
        event EventHandler ColumnValueChanged;
    }
}
