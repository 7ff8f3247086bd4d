using System;
using System.Windows.Forms;

using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientControls {
    public interface ITextBoxControl : IColumnControl {
        /// <summary>
        /// Limits what can be typed, such as negative values, decimals and exponents, for the given
        /// feature type.
        /// </summary>
        void InitTextBoxValidation(
            bool allowNegativeValues,
            bool allowDecimals,
            bool allowExponent,
            string featureType);

        string Value { get; set; }

        void Reinit();

        /// <summary>
        /// To use this property a visual impression wait to be computed
        /// in the views
        /// </summary>
        bool ColumnFocused { get; }

        bool Focus();

        bool Visible { get; set; }

        /// <summary>
        /// AllowNull sets whether an empty value is accepted as null.
        /// </summary>
        bool AllowNull { get; set; }

        /// <summary>
        /// NullValueState reports whether the current value is null.
        /// </summary>
        NullValueState NullValueState { get; }

        /// <summary>
        /// MaxLength is the largest number of characters the user can enter.
        /// </summary>
        int MaxLength { get; set; }

        /// <summary>
        /// If LinesCount is greater than 1, the LinesCount will be updated depending
        /// of the number of carriers returned when the returns are not ignored.
        /// </summary>
        int LinesCount { get; set; }

        string Mask { get; set; }

        string Format { get; set; }

        bool ReadOnly { get; set; }

        /// <summary>
        /// ColumnVisible applies to the whole column, while Visible applies to the control itself.
        /// </summary>
        bool ColumnVisible { get; set; }

        HorizontalAlignment TextAlign { get; set; }

        event EventHandler ColumnGotFocus;
        event EventHandler ColumnLeave;

        event EventHandler ColumnValueChanged;
        /// <summary>
        /// Raised when the number of lines changes the height of the row.
        /// </summary>
        event EventHandler ColumnHeightChanged;

        void SetStyle(Style style);

        /// <summary>
        /// Writes any pending edit into the Value.
        /// </summary>
        void Flush();
    }
}
