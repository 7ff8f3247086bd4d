/*
 * A date and time editor that can also hold "no value", built from a vendor date editor, a
 * checkbox that switches the null state, and a picture overlay that covers the editor while the
 * value is null. The Value setter, the checkbox handler and the click, focus, popup and key
 * handlers all move between null and not-null by toggling the checkbox state and showing or hiding
 * the overlay, and they share the nullImageClicked flag. Format and accuracy together produce the
 * edit pattern, and a read-only TextBox replaces the editor while ReadOnly is set. Value, focus,
 * leave and validation changes are re-raised as the Column events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Internationalization.Properties;
using DevExpress.XtraEditors;

namespace Norrizo.Ralvivia.ClientControls {
	public partial class DateTimeControl : UserControl, IDateTimeControl, IPropertyGridControl, IColumnControl {
		/// <summary>
		/// Class Constructor
		/// </summary>
		public DateTimeControl(ExtendedToolTip toolTip) {
			// Double buffering with user painting lets the overlay picture and editor redraw
			// without flicker.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			UpdateStyles();

			// Must run before the next lines, because the checkbox, editor and picture box are
			// only created inside InitializeComponent.
			InitializeComponent();

			checkBoxIsNull.UseToolTip(toolTip);
			initCheckBoxIsNull();
		}

		private void initCheckBoxIsNull() {
			// The checkbox raises NullValueStateChanged rather than a standard event, so it is
			// subscribed through the events manager, which is disposed with this control.
			eventsManager.Register(checkBoxIsNull, 
								   "NullValueStateChanged", 
								   new EventHandler(checkBoxIsNull_CheckedChanged));

			pictureBoxDateTime.BackColor = SystemColors.Window;
			pictureBoxDateTime.BackgroundImageLayout = ImageLayout.Tile;
			// The overlay starts hidden but already sized and holding the right image, so a later
			// Show needs no extra setup.
			setPictureBoxAsDefaultImageNull();
		}

		#region Properties

		private EventsManager eventsManager = new EventsManager();
		/// <summary>
		/// Second removes nothing from a pattern in applyAccuracyToFormat, so the full pattern is
		/// kept until SetAccuracy is called.
		/// </summary>
		private DateTimeKeyAccuracy valueAccuracy = DateTimeKeyAccuracy.Second;
		private bool allowNull;
		private TextBox readonlyTextBox = null;
		/// <summary>
		/// InitializeComponent, run in the constructor, assigns a new list loaded from resources to
		/// this field, replacing the initial value.
		/// </summary>
		private ImageList imageList = ImagesRessourcesManager.ImageListForDateTimeControl;

		/// <summary>
		/// Allow Null Value to this DateTime
		/// </summary>
		public bool AllowNull {
			get { return allowNull; }

			set {
				// The checkbox visibility is also compared because the Value setter can hide the
				// checkbox without changing allowNull, and setting AllowNull again must show it.
				if (allowNull != value || checkBoxIsNull.Visible != value) {
					allowNull = value;
					checkBoxIsNull.Visible = value;
				}
			}
		}

		private bool readOnly = false;

		public bool ReadOnly {
			get {
				return readOnly;
			}

			set {
				if (readOnly != value) {
					readOnly = value;

					// While read-only, the editor is hidden and a plain TextBox placed at the same
					// bounds shows the value as text instead.
					this.dateEdit.Visible = !value;
					checkBoxIsNull.Enabled = !value;
					if (value) {
						if (readonlyTextBox == null) {
							// The TextBox is created at most once per read-only period; it copies
							// the colours last stored by Style and the editor font only when that
							// font was set explicitly.
							readonlyTextBox = new TextBox();
							readonlyTextBox.Bounds = dateEdit.Bounds;
							readonlyTextBox.BackColor = backColor;
							readonlyTextBox.ForeColor = foreColor;
							if (dateEdit.Properties.Appearance.Options.UseFont) {
								readonlyTextBox.Font = dateEdit.Properties.Appearance.Font;
							}
							readonlyTextBox.Anchor = dateEdit.Anchor;
							readonlyTextBox.Dock = dateEdit.Dock;
							readonlyTextBox.ReadOnly = true;

							dateEdit.Parent.Controls.Add(readonlyTextBox);

							// Fills the new box immediately, since it is otherwise only updated on
							// value or format changes.
							refreshROText();
						}
					} else {
						if (readonlyTextBox != null) {
							// Leaving read-only disposes the box, so the next switch to read-only
							// builds a fresh one from the current editor bounds and style.
							readonlyTextBox.Dispose();
							readonlyTextBox = null;
						}
					}
				}
			}
		}

		private Format format = Format.DateTime;

		public DateTime MinDateTime {
			get { return dateEdit.Properties.MinValue; }
			set { dateEdit.Properties.MinValue = value; }
		}

		public DateTime MaxDateTime {
			get { return dateEdit.Properties.MaxValue; }
			set { dateEdit.Properties.MaxValue = value; }
		}

		public DateTime? Value {
			get {
				// The checkbox state, not the editor, decides null: the editor always holds a
				// date, even while the null overlay is shown.
				if (checkBoxIsNull.NullValueState == NullValueState.NotNull) {
					DateTime resDateTime = (DateTime)dateEdit.EditValue;

					if (format == Format.Date) {
						return resDateTime.Date;
					} else if (format == Format.Time) {
						// A time is returned on a fixed date so that only the time of day matters;
						// an editor value of 15 March 2021 14:05:09 yields 1 January 2000
						// 14:05:09.
						return new DateTime(2000, 1, 1, resDateTime.Hour, resDateTime.Minute, resDateTime.Second, resDateTime.Millisecond);
					} else {
						return resDateTime;
					}
				}

				return null;
			}

			set {
				if (value.HasValue) {
					pictureBoxDateTime.Hide();
					// Without AllowNull the checkbox stays hidden, since there is no null state to
					// switch to.
					if (AllowNull) {
						checkBoxIsNull.NullValueState = NullValueState.NotNull;
					} else {
						checkBoxIsNull.Visible = false;
					}

					dateEdit.EditValue = value.Value;
				} else {
					if (AllowNull) {
						pictureBoxDateTime.Show();
						// The hidden editor is reset to the current time only when the user is not
						// in this control, so a date being edited is not replaced.
						if (!ContainsFocus) {
							initDateEditValueWithNow();
						}
						checkBoxIsNull.NullValueState = NullValueState.Null;
					} else {
						pictureBoxDateTime.Hide();
						checkBoxIsNull.Visible = false;
						// A control that cannot be null shows the current time for a null value;
						// the getter then returns that time, not null.
						initDateEditValueWithNow();
					}
				}
			}
		}

		/// <summary>
		/// Indicates wether the current control has focus.
		/// </summary>
		public bool ColumnFocused {
			get {
				if (Focused) {
					return true;
				}

				// Only direct children are checked, so focus inside a child's own nested controls
				// is not reported.
				foreach (Control control in Controls) {
					if (control.Focused) {
						return true;
					}
				}

				return false;
			}
		}
		#endregion

		#region Methods

		public Norrizo.Ralvivia.RuleSetProcessor.Style Style {
			set {
				if (value != null) {
					try {
						// Height is recomputed only when the new font differs in height, so
						// restyling with the same font keeps a manually set size.
						bool needsToResise = dateEdit.Properties.Appearance.Font.Height != value.Font.Height;

						dateEdit.Properties.Appearance.Font = value.Font;
						dateEdit.Properties.Appearance.Options.UseFont = true;

						if (needsToResise) {
							Height = Norrizo.Ralvivia.RuleSetProcessor.Style.GetControlHeightFromFont(value.Font);
							dateEdit.Height = Height;

							// Keeps the overlay two pixels shorter than the editor, matching the
							// one-pixel inset used by setPictureBoxAsDefaultImageNull.
							pictureBoxDateTime.Height = dateEdit.Height - 2;
						}

						// A style without a background colour falls back to the window colour.
						Color _backColor = value.BackColor != null ? (Color)value.BackColor : SystemColors.Window;
						Color _foreColor = value.ForeColor;

						if (!dateEdit.IsDisposed) {
							dateEdit.Properties.Appearance.BackColor = _backColor;
							dateEdit.Properties.Appearance.Options.UseBackColor = true;
							dateEdit.Properties.Appearance.ForeColor = _foreColor;
							dateEdit.Properties.Appearance.Options.UseForeColor = true;
						}

						// Copying the normal appearance into the disabled, focused and read-only
						// states makes the editor look the same in every state.
						dateEdit.Properties.AppearanceDisabled.Assign(dateEdit.Properties.Appearance);
						dateEdit.Properties.AppearanceFocused.Assign(dateEdit.Properties.Appearance);
						dateEdit.Properties.AppearanceReadOnly.Assign(dateEdit.Properties.Appearance);

						if (readonlyTextBox != null) {
							readonlyTextBox.BackColor = _backColor;
							readonlyTextBox.ForeColor = _foreColor;
							readonlyTextBox.Font = value.Font;
						}

						// Stored so a read-only TextBox created later starts with these colours.
						this.backColor = _backColor;
						this.foreColor = _foreColor;
					} catch (ArgumentException ex) {
						Log.CodeDebug(ex);
					}
				}
			}
		}

		public void SetAccuracy(DateTimeKeyAccuracy valueAccuracy) {
			this.valueAccuracy = valueAccuracy;
			// The current edit pattern is the input, so parts a coarser accuracy already blanked
			// stay blanked; calling SetFormat(Format) rebuilds the full pattern and then applies
			// the accuracy.
			string format = applyAccuracyToFormat(dateEdit.Properties.EditFormat.FormatString);

			SetFormat(format);
		}

		public void SetFormat(Format format) {
			this.format = format;

			if (format == Format.Date) {
				SetFormat(Resources.DatePattern);
			} else if (format == Format.Time) {
				SetFormat(getTimeFormat());
				// SetFormat(string) already clears the value; it is cleared again here only for
				// the time format.
				Value = null;
			} else {
				SetFormat(Resources.DatePattern + " " + getTimeFormat());
			}

			refreshROText();
		}

		private static string getTimeFormat() {
			string timeFormat;
			// A 't' in the culture's long time pattern means it uses an AM/PM designator, so a
			// 12-hour pattern is chosen.
			if (System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern.Contains("t")) {
				// Time format 12 hours
				timeFormat = "hh:mm:ss tt";
			} else {
				// Time format 24 hours
				timeFormat = "HH:mm:ss";
			}
			return timeFormat;
		}

		/// <summary>
		/// The same pattern is used for editing, display and the input mask, after the current
		/// accuracy is applied.
		/// </summary>
		public void SetFormat(string customFormat) {
			try {
				customFormat = applyAccuracyToFormat(customFormat);
				dateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
				dateEdit.Properties.EditFormat.FormatString = customFormat;
				dateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
				dateEdit.Properties.DisplayFormat.FormatString = customFormat;
				dateEdit.Properties.EditMask = customFormat;

				// Every format change clears the value, so callers must set Value after setting
				// the format.
				Value = null;
			} catch (Exception e) {
				Log.CodeError(e);
			}
		}

		private string applyAccuracyToFormat(string format) {
			string newFormat = format;

			// A single character is a standard format specifier and is first expanded to the
			// culture's full pattern so its parts can be blanked.
			if (format.Length == 1) {
				newFormat = convertStandardFormat(format[0]);
			}

			// Each accuracy blanks the pattern letters finer than itself. With "dd/MM/yyyy
			// HH:mm:ss" and Minute, the seconds become spaces and the trim gives "dd/MM/yyyy
			// HH:mm"; with Day the time letters blank and the trim gives "dd/MM/yyyy".
			switch (valueAccuracy) {
				case DateTimeKeyAccuracy.Year:
					newFormat = newFormat.Replace('M', ' ');
					newFormat = newFormat.Replace('d', ' ');
					newFormat = newFormat.Replace('t', ' ');
					newFormat = newFormat.Replace('H', ' ');
					newFormat = newFormat.Replace('h', ' ');
					newFormat = newFormat.Replace('m', ' ');
					newFormat = newFormat.Replace('s', ' ');
					break;
				case DateTimeKeyAccuracy.Month:
					newFormat = newFormat.Replace('d', ' ');
					newFormat = newFormat.Replace('t', ' ');
					newFormat = newFormat.Replace('H', ' ');
					newFormat = newFormat.Replace('h', ' ');
					newFormat = newFormat.Replace('m', ' ');
					newFormat = newFormat.Replace('s', ' ');
					break;
				case DateTimeKeyAccuracy.Day:
					newFormat = newFormat.Replace('t', ' ');
					newFormat = newFormat.Replace('H', ' ');
					newFormat = newFormat.Replace('h', ' ');
					newFormat = newFormat.Replace('m', ' ');
					newFormat = newFormat.Replace('s', ' ');
					break;
				case DateTimeKeyAccuracy.Hour:
					newFormat = newFormat.Replace('m', ' ');
					newFormat = newFormat.Replace('s', ' ');
					break;
				case DateTimeKeyAccuracy.Minute:
					newFormat = newFormat.Replace('s', ' ');
					break;
				case DateTimeKeyAccuracy.Second:
					break;
			}

			// Only the end is trimmed, so blanked parts and separators at the start or middle of a
			// pattern stay, as in "  /  /yyyy" for Year.
			newFormat = newFormat.TrimEnd(':', ',', ';', ' ');

			return newFormat;
		}

		/// <summary>
		/// Maps a .NET standard date format character to the current culture's equivalent custom
		/// pattern; an unknown character comes back unchanged as a one-character string.
		/// </summary>
		public static string convertStandardFormat(char singleCharFormat) {
			System.Globalization.DateTimeFormatInfo info = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;

			switch (singleCharFormat) {
				case 'd': return info.ShortDatePattern;
				case 'D': return info.LongDatePattern;
				case 'f': return info.LongDatePattern + " " + info.ShortTimePattern;
				case 'F': return info.FullDateTimePattern;
				case 'g': return info.ShortDatePattern + " " + info.ShortTimePattern;
				case 'G': return info.ShortDatePattern + " " + info.LongTimePattern;
				case 'M':
				case 'm': return info.MonthDayPattern;
				case 'O':
				case 'o': return "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
				case 'R':
				case 'r': return info.RFC1123Pattern;
				case 's': return info.SortableDateTimePattern;
				case 't': return info.ShortTimePattern;
				case 'T': return info.LongTimePattern;
				case 'u': return info.UniversalSortableDateTimePattern;
				case 'U': return info.FullDateTimePattern;
				case 'Y':
				case 'y': return info.YearMonthPattern;
				default: return singleCharFormat.ToString(); // '%' character can be returned from here;
			}

		}
		#endregion

		#region Events
		public event EventHandler ColumnValueChanged;
		public event EventHandler ColumnGotFocus;
		public event EventHandler ColumnLeave;
		public event EventHandler ColumnValidated;

		private void checkBoxIsNull_CheckedChanged(object sender, EventArgs e) {
			try {
				if (checkBoxIsNull.NullValueState == NullValueState.NotNull) {
					// Not-null hides the overlay and exposes the editor; null redraws the overlay
					// with its unclicked image before showing it.
					pictureBoxDateTime.Hide();
				} else {
					setPictureBoxAsDefaultImageNull();
					pictureBoxDateTime.Show();
				}
				// A null toggle is reported as a value change, since the Value getter result
				// changes even though the editor value does not.
				onValueChanged(sender, e);
			} catch (Exception error) {
				Log.CodeError(error);
			}
		}

		/// <summary>
		/// Set by the first click or focus on the null overlay; while it is set, a second click, a
		/// double click, opening the popup or a non-Tab key turns the value from null to not-null.
		/// </summary>
		private bool nullImageClicked = false;
		private Color backColor = SystemColors.Window;
		private Color foreColor = Color.Black;

		private void onGotFocus(object sender, EventArgs e) {
			try {
				if (!nullImageClicked && pictureBoxDateTime.Visible) {
					nullImageClicked = true;

					setPictureBoxAsImageNullClicked();
				}

				if (ColumnGotFocus != null) {
					ColumnGotFocus(this, EventArgs.Empty);
				}

				// A not-null value still at the editor minimum is treated as unset and replaced
				// with the current time, clamped to the allowed range.
				if (checkBoxIsNull.NullValueState == NullValueState.NotNull && ((DateTime)dateEdit.EditValue) == dateEdit.Properties.MinValue) {
					initDateEditValueWithNow();
				}
			} catch (Exception error) {
				Log.CodeError(error);
			}
		}

		private void onLeave(object sender, EventArgs e) {
			try {
				// Leaving the control undoes a first click, so the next entry starts the two-step
				// sequence again.
				if (nullImageClicked) {
					nullImageClicked = false;

					setPictureBoxAsDefaultImageNull();
				}

				if (ColumnLeave != null) {
					ColumnLeave(this, EventArgs.Empty);
				}
			} catch (Exception error) {
				Log.CodeError(error);
			}
		}

		private void onValueChanged(object sender, EventArgs e) {
			try {
				refreshROText();
				
				if (ColumnValueChanged != null) {
					ColumnValueChanged(this, EventArgs.Empty);
				}
			} catch (Exception error) {
				Log.CodeError(error);
			}
		}

		private void onValidated(object sender, EventArgs e) {
			if (ColumnValidated != null) {
				ColumnValidated(this, EventArgs.Empty);
			}
		}

		private void pictureBoxDateTime_Click(object sender, EventArgs e) {
			try {
				// A read-only control never leaves the null state; a click is reported as leaving
				// the column instead.
				if (readOnly) {
					if (ColumnLeave != null) {
						ColumnLeave.Invoke(this, EventArgs.Empty);
					}
					return;
				}

				if (!nullImageClicked) {
					nullImageClicked = true;
					// The first click only focuses the editor and marks the overlay as clicked;
					// the second click below switches to not-null.
					dateEdit.Focus();

					setPictureBoxAsImageNullClicked();
				} else {
					nullImageClicked = false;
					pictureBoxDateTime.Hide();
					dateEdit.Focus();
					checkBoxIsNull.NullValueState = NullValueState.NotNull;

				}
			} catch (Exception error) {
				Log.CodeError(error);
			}
		}

		private void onPopup(object sender, EventArgs e) {
			try {
				if (nullImageClicked) {
					nullImageClicked = false;
					pictureBoxDateTime.Hide();
					dateEdit.Focus();
					checkBoxIsNull.NullValueState = NullValueState.NotNull;
				}
			} catch (Exception error) {
				Log.CodeError(error);
			}
		}

		private void pictureBoxDateTime_DoubleClick(object sender, EventArgs e) {
			try {
				if (nullImageClicked) {
					nullImageClicked = false;
					pictureBoxDateTime.Hide();
					dateEdit.Focus();
					checkBoxIsNull.NullValueState = NullValueState.NotNull;

				}
			} catch (Exception error) {
				Log.CodeError(error);
			}
		}

		private void dateTimePicker_KeyUp(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode != Keys.Tab) {
					if (nullImageClicked) {
						nullImageClicked = false;
						pictureBoxDateTime.Hide();
						checkBoxIsNull.NullValueState = NullValueState.NotNull;
					}
				}
			} catch (Exception error) {
				Log.CodeError(error);
			}
		}

		private void dateTimePicker_KeyDown(object sender, KeyEventArgs e) {
			try {
				// In read-only mode every key except Tab is suppressed, so focus can still move
				// on.
				if (readOnly && e.KeyCode != Keys.Tab) {
					e.Handled = true;
				}

				if (e.Control) {
					if (e.KeyCode == Keys.C) {
						System.Globalization.DateTimeFormatInfo info = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;
						string copyFormat;
						// The copy pattern follows the display format type; any other type throws,
						// and the outer catch logs it, so nothing is copied.
						switch (dateEdit.Properties.DisplayFormat.FormatType) {
							case DevExpress.Utils.FormatType.Custom:
								copyFormat = dateEdit.Properties.DisplayFormat.FormatString;
								break;

							case DevExpress.Utils.FormatType.DateTime:
								copyFormat = info.LongDatePattern;
								break;

							case DevExpress.Utils.FormatType.Numeric:
								copyFormat = info.LongTimePattern;
								break;

							default:
								throw new NotImplementedException("Unhandled dateTime format.");
						}
						Clipboard.SetText(((DateTime)dateEdit.EditValue).ToString(copyFormat));

					} else if (e.KeyCode == Keys.V) {
						string pasteData = Clipboard.GetText();

						System.Globalization.DateTimeFormatInfo info = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;
						try {
							// Pasted text is parsed with the current culture; text that does not
							// parse is logged and the value is left unchanged.
							dateEdit.EditValue = DateTime.Parse(pasteData, info);
						} catch (FormatException pasteException) {
							Log.DsetaError("Paste Failed", pasteException.Message);
						}

					}
				}
			} catch (Exception error) {
				Log.CodeError(error);
			}
		}

		#endregion

		#region Methods

		void initDateEditValueWithNow() {
			// Clamps the current time into the editor's MinValue..MaxValue range so the hidden
			// editor always holds an allowed date.
			if (DateTime.Now > dateEdit.Properties.MaxValue) {
				dateEdit.EditValue = dateEdit.Properties.MaxValue;
			} else if (DateTime.Now < dateEdit.Properties.MinValue) {
				dateEdit.EditValue = dateEdit.Properties.MinValue;
			} else {
				dateEdit.EditValue = DateTime.Now;
			}
		}

		private void setPictureBoxAsDefaultImageNull() {
			// Brought to the front so it covers the editor, inset one pixel on each side to leave
			// the editor border visible; with the designer's 376 by 20 editor it is 374 by 18 at
			// (1, 1).
			pictureBoxDateTime.BringToFront();

			pictureBoxDateTime.Height = dateEdit.Height - 2;
			pictureBoxDateTime.Width = dateEdit.Width - 2;
			pictureBoxDateTime.Location = new System.Drawing.Point(dateEdit.Location.X + 1, dateEdit.Location.Y + 1);
			if (dateEdit.Enabled) {
				pictureBoxDateTime.BackgroundImage = imageList.Images["BackroundNull"];
			} else {
				pictureBoxDateTime.BackgroundImage = imageList.Images["BackroundNullReadOnly"];
			}
		}

		/// <summary>
		/// The clicked image is shrunk and shifted, 354 by 15 at (3, 3) for a 376 by 20 editor,
		/// leaving the editor's drop-down button uncovered so the popup can be opened.
		/// </summary>
		private void setPictureBoxAsImageNullClicked() {
			pictureBoxDateTime.Height = dateEdit.Height - 5;
			pictureBoxDateTime.Width = dateEdit.Width - 22;
			pictureBoxDateTime.Location = new System.Drawing.Point(dateEdit.Location.X + 3, dateEdit.Location.Y + 3);
			pictureBoxDateTime.BackgroundImage = imageList.Images["BackroundNullClicked"];
		}

		void refreshROText() {
			if (readonlyTextBox != null) {
				DateTime resDateTime = (DateTime)dateEdit.EditValue;

				if (format == Format.Date) {
					readonlyTextBox.Text = resDateTime.Date.ToString(Resources.DatePattern);
				} else if (format == Format.Time) {
					// The time format shows the culture's long time string, not the edit pattern,
					// so accuracy does not shorten the read-only text.
					readonlyTextBox.Text = resDateTime.ToLongTimeString();
				} else if (format == Format.DateTime) {
					readonlyTextBox.Text = resDateTime.ToString(dateEdit.Properties.DisplayFormat.FormatString);
				} else {
					// Only reached if Format gains a value not handled here; callers of
					// refreshROText such as onValueChanged catch and log it.
					throw new NotImplementedException("Unknown format");
				}
			}
		}
		#endregion


		#region IPropertyGridControl Membres

		/// <summary>
		/// Reports that this control can be switched out of read-only mode.
		/// </summary>
		public bool AlwaysReadOnly {
			get {
				return false;
			}
		}

		#endregion

		#region IColumnControl Membres

		public object GetValue() {
			return Value;
		}

		public Control GetControl() {
			return this;
		}

		public Control GetControlForMessages() {
			return this;
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing) {
			if (disposing) {
				// The events manager holds the checkbox subscription made in initCheckBoxIsNull,
				// so it is released with the control.
				this.eventsManager.Dispose();

				if (readonlyTextBox != null) {
					readonlyTextBox.Dispose();
					readonlyTextBox = null;
				}

				if (components != null) {
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion


		#region IDateTimeControl Membres


		/// <summary>
		/// The explicit interface members forward to the inherited Control members, so the
		/// interface and the control always agree.
		/// </summary>
		bool IDateTimeControl.Enabled {
			get {
				return this.Enabled;
			}
			set {
				this.Enabled = value;
			}
		}

		bool IDateTimeControl.Focus() {
			return this.Focus();
		}

		bool IDateTimeControl.Visible {
			get {
				return this.Visible;
			}
			set {
				this.Visible = value;
			}
		}
		#endregion

		/// <summary>
		/// Chooses both the edit pattern built by SetFormat and how Value and the read-only text
		/// reduce the stored date.
		/// </summary>
		public enum Format {
			Date = 0,
			Time = 1,
			DateTime = 2
		}
	}
}
