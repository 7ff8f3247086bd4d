/*
 * Acts as a text-editing column in a DevExpress grid, converting between the stored cell value and
 * the text a user sees or types. The constructor creates a RepositoryItemTextEdit and stores it in
 * the inherited repositoryItem, which the Format, ReadOnly, TextAlign and SetStyle members then
 * configure. Reading Value fetches the cell through the inherited dataGrid and renders strings,
 * ints, doubles, decimals and Guids as text using Format. Assigning Value runs the text through
 * isValueValid, which picks a conversion from the bound column's DataType and lets the setter
 * write back only a fully valid result. The five column events keep their handler lists in private
 * fields updated by compare-and-swap loops, and a matching private on-method raises each one with
 * this control as sender.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.ClientControls.DataGrid.Controls;

namespace Norrizo.Ralvivia.ClientControls.DataGrid.Controls
{
    public class DataGridTextBoxControl : DataGridControl, ITextBoxControl, IColumnControl, IDisposable
    {
        private int linesCount = 1;
        private string mask = null;
        /// <summary>
        /// Null until Format receives a non-empty string; while it is null, Value renders numbers
        /// with the culture's general format, so 1.5 reads back as "1.5" instead of a padded form.
        /// </summary>
        private String format = null;
        /// <summary>
        /// The last style SetStyle applied, kept so that an equal style passed again is skipped
        /// instead of being applied a second time.
        /// </summary>
        protected Norrizo.Ralvivia.RuleSetProcessor.Style currentStyle = null;

        private NullValueState nullValueState = NullValueState.NotNull;

        private bool allowNull = false;
        private int maxLength = int.MaxValue;

        /// <summary>
        /// Fixed at construction; the three-argument constructor leaves it as
        /// TextBoxAdditionalFeature.None.
        /// </summary>
        public readonly TextBoxAdditionalFeature AdditionalFeature;
        private readonly ColumnNumericType columnNumericType;

        /// <summary>
        /// Chains to the full constructor with TextBoxAdditionalFeature.None, so both paths build
        /// the editor the same way.
        /// </summary>
        public DataGridTextBoxControl(MessageManager messageManager, ColumnNumericType numericType, bool maskCharacters)
            : this(messageManager, numericType, maskCharacters, TextBoxAdditionalFeature.None)
        {
        }

        /// <summary>
        /// Builds the editor before any other member can run, because Format, ReadOnly, TextAlign
        /// and SetStyle all dereference repositoryItem and would fail if it were still unset.
        /// </summary>
        public DataGridTextBoxControl(MessageManager messageManager, ColumnNumericType numericType, bool maskCharacters, TextBoxAdditionalFeature additionalFeature)
        {
            RepositoryItemTextEdit repo = new RepositoryItemTextEdit();
            // Both names now refer to the same editor object; PasswordChar below is set through
            // repo, the reference typed as RepositoryItemTextEdit.
            repositoryItem = repo;

            columnNumericType = numericType;

            // A null cell is drawn as empty text instead of the editor's default null text.
            repositoryItem.NullText = "";

            if (maskCharacters)
            {
                // Only the characters drawn in the cell are masked; the Value getter still returns
                // the real stored text.
                repo.PasswordChar = '*';
            }

            AdditionalFeature = additionalFeature;
        }

        /// <summary>
        /// Result of isValueValid. The Value setter writes to the grid only on OK, so both
        /// OkDuringInsert and Forbidden leave the cell untouched.
        /// </summary>
        private enum ValueValidity
        {
            OK,
            OkDuringInsert,
            Forbidden,
        }

        /// <summary>
        /// Converts typed text into the value to store. OK means valueToSet holds the converted
        /// value; OkDuringInsert means the text is a partial entry that is tolerated but stored as
        /// nothing; Forbidden means it is rejected. A null text counts as OK with a null value, so
        /// clearing a cell always passes.
        /// </summary>
        private ValueValidity isValueValid(String value, out object valueToSet)
        {
            // Assigned before any return so the out parameter is defined on every path; on
            // OkDuringInsert and Forbidden it stays null.
            valueToSet = null;
            if (value == null)
            {
                return ValueValidity.OK;
            }
            else
            {
                // The check follows the DataType of the grid column bound to this control, not
                // columnNumericType, so the same control converts differently when bound to
                // columns of other types.
                Type columnValueType = base.dataGridRowColumnGroup.GetDataGridColumn(this).DataType;
                // Each numeric branch tests its special texts in order: a lone minus, then empty
                // text where handled, then the two extremes, and only then TryParse. The first
                // test that matches decides the result.
                if (columnValueType == typeof(double))
                {
                    // A lone minus sign is the start of a negative number, so it is tolerated
                    // instead of rejected while the user is still typing.
                    if (value == "-")
                    {
                        return ValueValidity.OkDuringInsert;
                    }
                    else
                        if (value == "")
                        {
                            // Empty text in a double column is tolerated but not stored, so the
                            // setter leaves the old number in place; only assigning null clears
                            // the cell.
                            return ValueValidity.OkDuringInsert;
                        }
                        else
                            if (value.ToUpper() == double.MinValue.ToString().ToUpper())
                            {
                                // Text equal to what ToString renders for the extreme maps
                                // straight to the constant instead of going through TryParse. Both
                                // sides are upper-cased, so a lowercase exponent marker still
                                // matches.
                                valueToSet = double.MinValue;
                                return ValueValidity.OK;
                            }
                    else
                                if (value.ToUpper() == double.MaxValue.ToString().ToUpper())
                                {
                                    valueToSet = double.MaxValue;
                                    return ValueValidity.OK;
                                }
                    else
                                    if (double.TryParse(value, out double val))
                    {
                        // Text like "12" followed by the decimal separator parses as 12, but it is
                        // tolerated without being stored, so the typed separator stays until the
                        // user enters digits after it.
                        if (value.EndsWith(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                        {
                            return ValueValidity.OkDuringInsert;
                        }
                        else
                        {
                            // For example, "-3.5" under a culture whose decimal separator is a dot
                            // parses to -3.5, does not end with the separator, and is stored.
                            valueToSet = val;
                            return ValueValidity.OK;
                        }
                    }
                    else
                    {
                        // Text that TryParse rejects, such as "abc", ends here; the setter then
                        // drops it silently and the cell keeps its previous number.
                        return ValueValidity.Forbidden;
                    }
                }
                else
                    if (columnValueType == typeof(decimal))
                    {
                        // Follows the same order and tolerances as the double branch, but with
                        // decimal parsing and the decimal extremes.
                        if (value == "-")
                        {
                            return ValueValidity.OkDuringInsert;
                        }
                        else
                            if (value == "")
                            {
                                return ValueValidity.OkDuringInsert;
                            }
                            else
                                if (value.ToUpper() == decimal.MinValue.ToString().ToUpper())
                                {
                                    // decimal.MinValue renders as plain digits with no exponent,
                                    // so the ToUpper calls make no difference to this comparison.
                                    valueToSet = decimal.MinValue;
                                    return ValueValidity.OK;
                                }
                                else
                                    if (value.ToUpper() == decimal.MaxValue.ToString().ToUpper())
                                    {
                                        valueToSet = decimal.MaxValue;
                                        return ValueValidity.OK;
                                    }
                                    else
                                        if (decimal.TryParse(value, out decimal val))
                                        {
                                            if (value.EndsWith(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                                            {
                                                return ValueValidity.OkDuringInsert;
                                            }
                                            else
                                            {
                                                valueToSet = val;
                                                return ValueValidity.OK;
                                            }
                                        }

                        else
                        {
                            // Reached only when decimal.TryParse fails. Text that parses but ends
                            // in the separator, such as "12.", returns earlier as OkDuringInsert.
                            return ValueValidity.Forbidden;
                        }
                    }
                    else
                        if (columnValueType == typeof(int))
                        {
                            // Unlike the double and decimal branches, there is no empty-text case
                            // and no separator check. Empty text fails int.TryParse and comes back
                            // Forbidden, and so does "12.", because integer parsing accepts no
                            // decimal point.
                            if (value == "-")
                            {
                                return ValueValidity.OkDuringInsert;
                            }
                            else
                                if (value.ToUpper() == int.MinValue.ToString().ToUpper())
                                {
                                    valueToSet = int.MinValue;
                                    return ValueValidity.OK;
                                }
                                else
                                    if (value.ToUpper() == int.MaxValue.ToString().ToUpper())
                                    {
                                        valueToSet = int.MaxValue;
                                        return ValueValidity.OK;
                                    }
                                    else
                                        if (int.TryParse(value, out int val))
                                        {
                                            // Text beyond the int range, such as one digit more
                                            // than int.MaxValue, fails TryParse and is Forbidden
                                            // rather than clamped to the limit.
                                            valueToSet = val;
                                            return ValueValidity.OK;
                                        }
                            else
                                        {
                                            return ValueValidity.Forbidden;
                                        }
                        }
                        else
                            if (columnValueType == typeof(string))
                            {
                                // Any text, including the empty string, is stored exactly as
                                // typed, so assigning "" writes an empty string while assigning
                                // null writes null.
                                valueToSet = value;
                                return ValueValidity.OK;
                            }
                            else
                                if (columnValueType == typeof(Guid))
                {
                    // The text is stored as the string itself, not converted to a Guid, and
                    // nothing here checks that it has the shape of a Guid.
                    valueToSet = value;
                                    return ValueValidity.OK;
                                }
                        else throw new NotImplementedException("The value '" + value.ToString() + "' in the dataGrid cell can't be put in a column of type '" + columnValueType.Name + "'");
            }
        }
        #region ITextControl Members

        /// <summary>
        /// Text form of the cell value. Numbers are rendered with Format, so reading the value back
        /// gives formatted text rather than the raw number.
        /// </summary>
        public string Value
        {
            get
            {
                // The cell's stored object comes back as is and is then matched by its runtime
                // type in the branches below.
                object result = dataGrid.GetValue(this);

                if (result == null)
                    return null;
                else
                    if (result is string value)
                {
                    return value;
                }
                else if (result is int intValue)
                {
                    // When Format is null, ToString uses the general format for the current
                    // culture.
                    return intValue.ToString(Format);
                }
                else if (result is double doubleValue)
                {
                    // Example: with Format "0.00", a cell holding 1.5 reads back as "1.50".
                    return doubleValue.ToString(Format);
                }
                else if (result is decimal decimalValue)
                {
                    return decimalValue.ToString(Format);
                }
                else if (result is Guid guidValue)
                {
                    // Guids ignore Format and use their default text form.
                    return result.ToString();
                }
                else throw new NotImplementedException("The value '" + result.ToString() + "' in the dataGrid cell in of an unknown type '" + result.GetType() + "'");
            }
            // The getter runs first for the comparison, so a cell holding an unsupported type
            // throws NotImplementedException before any conversion is tried.
            set
            {
                // The new text is compared with the formatted current text, so text that matches
                // the display, for example "1.50" shown for 1.5, writes nothing.
                if (Value != value)
                {
                    // Only a fully valid value is written. Tolerated partial text and Forbidden
                    // text are both dropped without any error, so the cell keeps its previous
                    // value.
                    if (isValueValid(value, out object valueToSet) == ValueValidity.OK)
                    {
                        // valueToSet is null when Value was assigned null, so this same call also
                        // clears the cell.
                        dataGrid.SetValue(this, valueToSet);
                    }
                }
            }
        }

        public void Reinit()
        {
        }

        public void Flush()
        {
        }

        public bool ColumnFocused
        {
            get
            {
                return dataGrid.IsFocused(this);
            }
        }

        public bool Focus()
        {
            return dataGrid.Focus(this);
        }

        public bool Visible
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public bool HeaderVisible
        {
            get
            {
                return true; 
            }
            set
            {
            }
        }

        public void ResetHeaderStyle()
        {
        }

        public void InitHeader(Column column)
        {
        }

        public void InitHeader(Column column, string customColumName)
        {
        }

        public bool AllowNull
        {
            get
            {
                return allowNull;
            }
            set
            {
                allowNull = value;
            }
        }

        public NullValueState NullValueState
        {
            get { return nullValueState; }
        }

        public int ColumnSelectionLength
        {
            get
            {
                return 0;
            }
        }

        public int MaxLength
        {
            get
            {
                return maxLength;
            }
            set
            {
                maxLength = value;
            }
        }

        public int LinesCount
        {
            get
            {
                return linesCount;
            }
            set
            {
                linesCount = value;
            }
        }

        public string Mask
        {
            get
            {
                return mask;
            }
            set
            {
                mask = value;
            }
        }

        public String Format
        {
            get
            {
                return format;
            }
            // Null or empty input is ignored, so once set, a format can't be cleared through this
            // setter, and the display keeps the last custom format.
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    format = value;
                    repositoryItem.DisplayFormat.FormatString = format;
                    // A Custom format type makes the editor apply FormatString as given, matching
                    // the ToString(Format) calls in Value.
                    repositoryItem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                }
            }
        }

        public bool ReadOnly
        {
            get
            {
                return repositoryItem.ReadOnly;
            }
            set
            {
                // The flag lives only on the editor, not in a field of this class, so the getter
                // always reports the editor's current state, including changes made to the editor
                // directly.
                repositoryItem.ReadOnly = value;
            }
        }

        public bool ColumnVisible
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Callers must pass a non-null style. Equality is decided by the style type's own Equals,
        /// which is not shown here.
        /// </summary>
        public virtual void SetStyle(RuleSetProcessor.Style style)
        {
            // style must not be null, because Equals is called on it. Re-applying the same style
            // is skipped, so repeated calls with an equal style don't touch the repository item.
            if (!style.Equals(currentStyle))
            {
                DataGridTools.SetStyle(style, repositoryItem);
                // The style is recorded only after the apply call returns, so if that call throws,
                // the next SetStyle with the same style tries again.
                currentStyle = style;
            }            
        }

        public HorizontalAlignment TextAlign
        {
            get
            {
                // Default and Near both read back as Left, so setting Left and reading it back
                // always gives Near on the editor side.
                switch (repositoryItem.Appearance.TextOptions.HAlignment)
                {
                    case DevExpress.Utils.HorzAlignment.Center:
                        return HorizontalAlignment.Center;
                    case DevExpress.Utils.HorzAlignment.Default:
                        return HorizontalAlignment.Left;
                    case DevExpress.Utils.HorzAlignment.Far:
                        // Far reads back as Right, so Right and Center keep their value on a round
                        // trip. Left comes back as Left through the Near case.
                        return HorizontalAlignment.Right;
                    case DevExpress.Utils.HorzAlignment.Near:
                        return HorizontalAlignment.Left;
                    default:
                        // A justified or other alignment not listed here throws instead of being
                        // mapped.
                        throw new NotImplementedException();
                }
            }
            set
            {
                // Left maps to Near and Right to Far. HorizontalAlignment names only these three
                // values, so the final throw is reached only by a value cast from some other
                // number.
                if (value == HorizontalAlignment.Center)
                {
                    repositoryItem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                }
                else
                    if (value == HorizontalAlignment.Left)
                    {
                        repositoryItem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    }
                    else
                        if (value == HorizontalAlignment.Right)
                        {
                            repositoryItem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
            }
        }

        /// <summary>
        /// All column events use a lock-free add and remove. The handler list is swapped with
        /// CompareExchange and the swap is retried if another thread changed it in between, so
        /// concurrent subscribers are not lost.
        /// </summary>
        private EventHandler columnGotFocus;
        public event EventHandler ColumnGotFocus
        {
            add
            {
                // The field is read once before the loop. Each pass builds a new delegate, because
                // delegates are immutable and Combine leaves previous unchanged.
                EventHandler handler = columnGotFocus;
                EventHandler previous;
                do
                {
                    previous = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(previous, value);
                    // CompareExchange returns the value it found in the field. If that differs
                    // from previous, another thread changed the list first, and the loop retries
                    // with the list it found.
                    handler = System.Threading.Interlocked.CompareExchange(ref columnGotFocus, newHandler, previous);
                } while ((object)handler != (object)previous);
            }
            remove
            {
                EventHandler handler = columnGotFocus;
                EventHandler previous;
                do
                {
                    previous = handler;
                    // Removing a handler that is not in the list gives the list back unchanged,
                    // and removing the last one gives null, which leaves the event with no
                    // subscribers.
                    EventHandler newHandler = (EventHandler)Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref columnGotFocus, newHandler, previous);
                } while ((object)handler != (object)previous);
            }
        }

        private void onColumnGotFocus()
        {
            // The field is read once for the null check and again for the call, so a handler
            // removed on another thread between the two reads can leave a null delegate to invoke.
            if (columnGotFocus != null)
            {
                columnGotFocus(this, EventArgs.Empty);
            }
        }

        private EventHandler columnLeave;
        /// <summary>
        /// Uses the same compare-and-swap add and remove as ColumnGotFocus, working on the
        /// columnLeave field.
        /// </summary>
        public event EventHandler ColumnLeave
        {
            add
            {
                EventHandler handler = columnLeave;
                EventHandler previous;
                do
                {
                    previous = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref columnLeave, newHandler, previous);
                } while ((object)handler != (object)previous);
            }
            remove
            {
                EventHandler handler = columnLeave;
                EventHandler previous;
                do
                {
                    previous = handler;

                    EventHandler newHandler = (EventHandler)Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref columnLeave, newHandler, previous);
                } while ((object)handler != (object)previous);
            }
        }

        private void onColumnLeave()
        {
            if (columnLeave != null)
            {
                // The sender is always this control and the arguments are always EventArgs.Empty,
                // so handlers must read the column's state themselves.
                columnLeave(this, EventArgs.Empty);
            }
        }

        private EventHandler columnValueChanged;
        /// <summary>
        /// Subscribers are kept in columnValueChanged by the same retry loop. This event is raised
        /// only through onColumnValueChanged.
        /// </summary>
        public event EventHandler ColumnValueChanged
        {
            add
            {
                EventHandler handler = columnValueChanged;
                EventHandler previous;
                do
                {
                    previous = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref columnValueChanged, newHandler, previous);
                } while ((object)handler != (object)previous);
            }
            remove
            {
                EventHandler handler = columnValueChanged;
                EventHandler previous;
                do
                {
                    previous = handler;

                    EventHandler newHandler = (EventHandler)Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref columnValueChanged, newHandler, previous);
                } while ((object)handler != (object)previous);
            }
        }

        private void onColumnValueChanged()
        {
            if (columnValueChanged != null)
            {
                columnValueChanged(this, EventArgs.Empty);
            }
        }

        private EventHandler columnHeightChanged;
        /// <summary>
        /// Uses the same lock-free add and remove, working on the columnHeightChanged field.
        /// </summary>
        public event EventHandler ColumnHeightChanged
        {
            add
            {
                EventHandler handler = columnHeightChanged;
                EventHandler previous;
                do
                {
                    previous = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref columnHeightChanged, newHandler, previous);
                } while ((object)handler != (object)previous);
            }
            remove
            {
                EventHandler handler = columnHeightChanged;
                EventHandler previous;
                do
                {
                    previous = handler;

                    EventHandler newHandler = (EventHandler)Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref columnHeightChanged, newHandler, previous);
                } while ((object)handler != (object)previous);
            }
        }

        private void onColumnHeightChanged()
        {
            if (columnHeightChanged != null)
            {
                columnHeightChanged(this, EventArgs.Empty);
            }
        }

        private KeyPressEventHandler columnKeyPress;
        /// <summary>
        /// Same pattern with KeyPressEventHandler, because handlers of this event receive the typed
        /// character.
        /// </summary>
        public event KeyPressEventHandler ColumnKeyPress
        {
            add
            {
                KeyPressEventHandler handler = columnKeyPress;
                KeyPressEventHandler previous;
                do
                {
                    previous = handler;
                    KeyPressEventHandler newHandler = (KeyPressEventHandler)Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref columnKeyPress, newHandler, previous);
                } while ((object)handler != (object)previous);
            }
            remove
            {
                KeyPressEventHandler handler = columnKeyPress;
                KeyPressEventHandler previous;
                do
                {
                    previous = handler;

                    KeyPressEventHandler newHandler = (KeyPressEventHandler)Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref columnKeyPress, newHandler, previous);
                } while ((object)handler != (object)previous);
            }
        }

        private void onColumnKeyPress(char c)
        {
            if (columnKeyPress != null)
            {
                // A new KeyPressEventArgs is built for each call, and nothing here reads Handled
                // back after the handlers run.
                columnKeyPress(this, new KeyPressEventArgs(c));
            }
        }

        #endregion

        #region IDataGridTextControl Members

        /// <summary>
        /// The grid reads the formatted text, not the typed object, so numeric cells come back as
        /// strings shaped by Format.
        /// </summary>
        public override object GetValue()
        {
            // May throw NotImplementedException through the Value getter when the cell holds a
            // type other than string, int, double, decimal or Guid.
            return Value;
        }

        #endregion

        /// <summary>
        /// Overrides the base dispose pattern, so the cleanup here runs when the base class
        /// dispatches Dispose(true).
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs only when disposing is true, so on the finalizer path the base
            // class does no cleanup here.
            if (disposing)
            {
                // Dropping the reference means that a SetStyle call after disposal compares the
                // new style against null instead of the old style.
                currentStyle = null;
                base.Dispose(disposing);
            }
        }

        #region ITextBoxControl Members

        public void InitTextBoxValidation(bool allowNegativeValues, bool allowDecimals, bool allowExponent, string featureType)
        {
        }

        #endregion
    }
}
