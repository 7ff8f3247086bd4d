/*
 * Presents a password as a DevExpress popup container cell in a data grid, keeping the plain text
 * in currentValue and never showing it. Init can set an asterisk password char and registers two
 * editor callbacks: QueryDisplayText shows a fixed eight-asterisk mask for any non-null value, and
 * QueryResultValue hands currentValue back as the cell result. Value, Reinit and GetValue all read
 * or write that same field, so the mask and the committed result both follow it. Most interface
 * members return constants and ignore assignments; ReadOnly passes through to the repository item.
 */
using System;
using System.Windows.Forms;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;


namespace Norrizo.Ralvivia.ClientControls.DataGrid.Controls {
	public class DataGridPasswordControl : DataGridControl,
      IPasswordControl, ITextBoxControl {


        private bool isValueCorrect = true;
        private string currentValue = "";
        private HorizontalAlignment columnTextAlign = HorizontalAlignment.Left;

        /// <summary>
        /// Only maskCharacters affects setup; the repository item must be assigned before Init,
        /// which casts it.
        /// </summary>
        public DataGridPasswordControl(MessageManager messageManager, bool numeric, bool maskCharacters) {

            repositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            Init(maskCharacters);
		}

        /// <summary>
        /// Builds the same editor as the other constructor; rsaKeyXml is not read here.
        /// </summary>
        public DataGridPasswordControl(MessageManager messageManager, bool numeric, bool maskCharacters, string rsaKeyXml) {

            repositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            Init(maskCharacters);
        }

        private void Init(bool maskCharacters) {

            RepositoryItemPopupContainerEdit myRepositoryItem = (RepositoryItemPopupContainerEdit)repositoryItem;

            if (maskCharacters) {
                myRepositoryItem.PasswordChar = '*';
            }

            // With these handlers the editor asks this control for its display text and result
            // value instead of using the raw cell value.
            eventsManager.Register(myRepositoryItem, "QueryDisplayText", new QueryDisplayTextEventHandler(repositoryItem_QueryDisplayText));
            eventsManager.Register(myRepositoryItem, "QueryResultValue", new QueryResultValueEventHandler(repositoryItem_QueryResultValue));
        }

        /// <summary>
        /// Getters return fixed values and setters discard input, so callers always see an
        /// unhashed, unencrypted value and a constant mask as CryptedValue.
        /// </summary>
        public bool IsHashed {	set {}	get {return false;}}
        public bool IsEncrypted {set {}	get {return false;}}
        public string CryptedValue { set {} get {return "********";}}

        /// <summary>
        /// Whatever Value holds becomes the edit result; an exception is logged rather than thrown
        /// back into the grid's event.
        /// </summary>
        private void repositoryItem_QueryResultValue(object sender, QueryResultValueEventArgs e) {

            try {
                e.Value = currentValue;
            }
            catch (Exception error) {
                Log.CodeError(error);
            }
        }

        /// <summary>
        /// Only null shows as empty. An empty string, including the one Reinit sets, shows as
        /// "********" just like "abc" or a 40-character value, so the text's length is not
        /// revealed.
        /// </summary>
        private void repositoryItem_QueryDisplayText(object sender, QueryDisplayTextEventArgs e) {

            try {
                if (currentValue == null) {
                    e.DisplayText = "";
                }
                else {
                    e.DisplayText = "********";
                }
            }
            catch (Exception error) {
                Log.CodeError(error);
            }
        }

		public void ResetControl() {
		}

		public void SetPasswordSecurityLevel(MessageManager messageManager, SecurityLevel securityLevel) {
		}

		public SecurityLevel PasswordSecurityLevel {
			get {return SecurityLevel.StrongRalvivia;}
		}

		public bool PasswordGivenTwice {
			get {return true;}
		}

		/// <summary>
		/// The result is kept in isValueCorrect.
		/// </summary>
		public void ReportContraintsAreChecked(bool areSuccessfullyChecked) {

			isValueCorrect = areSuccessfullyChecked;
		}

		public string Value {
			get {
				return  currentValue;
			}
			set {
				currentValue = value;
			}
		}

		/// <summary>
		/// Resets to an empty string, not null, so the cell still displays the mask afterwards.
		/// </summary>
		public void Reinit() {
			currentValue = "";
		}

		public bool ColumnFocused {
			get {
				return true;
			}
		}

		/// <summary>
		/// Reports success without moving focus in the grid.
		/// </summary>
		public bool Focus() {
			return true;
		}

		public bool Visible {
			get {
				return true;
			}
			set {
			}
		}

		public bool HeaderVisible {
			get {
				return true;
			}
			set {
			}
		}


		public void ResetHeaderStyle() {
		}


		public void InitHeader(Column column) {
		}

		public void InitHeader(Column column, string customColumName) {
		}

		/// <summary>
		/// AllowNull reports true while NullValueState reports NotNull; both ignore any other
		/// state.
		/// </summary>
		public bool AllowNull {
			get {
				return true;
			}
			set {
			}
		}

        public NullValueState NullValueState {
            get { return NullValueState.NotNull; }
        }

		/// <summary>
		/// Reports a fixed limit of 128; the setter ignores input.
		/// </summary>
		public int MaxLength {
			get {
				return 128;
			}
			set {
			}
		}

  		public int LinesCount {
			get {
				return 1;
			}
			set {
			}
		}

		public string Mask {
			get {
				return "";
			}
			set {
			}
		}

		public string Format {
			get {
				return null;
			}
			set {
			}
		}

        /// <summary>
        /// Stored on the repository item itself, so the editor enforces it.
        /// </summary>
        public bool ReadOnly {
            set {
                repositoryItem.ReadOnly = value;
            }
            get {
                return repositoryItem.ReadOnly;
            }
        }

        public bool ColumnVisible {
			get {
				return true;
			}
			set {
			}
		}

		public void SetStyle(Style style) {
		}

        /// <summary>
        /// Kept only in columnTextAlign; nothing here applies it to the editor.
        /// </summary>
        public HorizontalAlignment TextAlign {
            get {
                return columnTextAlign;
            }
            set {
                columnTextAlign = value;
            }
        }

        public event EventHandler ColumnGotFocus;
        public event EventHandler ColumnLeave;
        public event EventHandler ColumnValueChanged;
        public event EventHandler ColumnHeightChanged;
        public event KeyPressEventHandler ColumnKeyPress;

        /// <summary>
        /// Each raise helper does nothing when no handler is attached.
        /// </summary>
        private void onColumnGotFocus() {
            if (ColumnGotFocus != null)
                ColumnGotFocus(this, EventArgs.Empty);
        }

        private void onColumnLeave() {
            if (ColumnLeave != null)
                ColumnLeave(this, EventArgs.Empty);
        }

        private void onColumnValueChanged() {
            if (ColumnValueChanged != null)
                ColumnValueChanged(this, EventArgs.Empty);
        }

        private void onColumnHeightChanged() {
            if (ColumnHeightChanged != null)
                ColumnHeightChanged(this, EventArgs.Empty);
        }

        private void onColumnKeyPress(char c) {
            if (ColumnKeyPress != null)
                ColumnKeyPress(this, new KeyPressEventArgs(c));
        }

        /// <summary>
        /// Returns the plain currentValue, not the masked display text.
        /// </summary>
        public override object GetValue() {
            return Value;
        }

        public void InitTextBoxValidation(bool allowNegativeValues, bool allowDecimals, bool allowExponent, string featureType) {}

        public void Flush() { }
	
	}
}
