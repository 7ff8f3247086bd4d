using System;
using System.Windows.Forms;

using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.ClientControls {
    /// <summary>
    /// Contract for a date column. A null Value is allowed only when AllowNull is true.
    /// </summary>
    public interface IDateTimeControl : IColumnControl {
        bool Enabled { get; set; }

        DateTime? Value { get; set; }

        /// <summary>
        /// To use this property a visual impression wait to be computed
        /// in the views
        /// </summary>
        bool ColumnFocused { get; }

        /// <summary>
        /// To use this method a visual impression wait to be computed
        /// in the views
        /// </summary>
        bool Focus();

        Style Style { set; }

        bool ReadOnly { get; set; }

        /// <summary>
        /// MinDateTime and MaxDateTime set the range of dates the editor accepts.
        /// </summary>
        DateTime MinDateTime { get; set; }

        DateTime MaxDateTime { get; set; }

        bool AllowNull { get; set; }

        /// <summary>
        /// The format is set either from a predefined kind or from a custom format string.
        /// </summary>
        void SetFormat(DateTimeControl.Format format);
        void SetFormat(string customFormat);

        bool Visible { get; set; }

        event EventHandler ColumnGotFocus;
        event EventHandler ColumnLeave;
        event EventHandler ColumnValueChanged;
    }
}
