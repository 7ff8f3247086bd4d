// Stand-in for DevExpress XtraEditors repository items: the settings of an editor kind, shared by the grid
// cells of a column; each makes its editor (XtraEditors stand-ins) and the text a cell shows. Only the members
// this program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : Component, ISupportInitialize
	{
		bool readOnly;
		int updating;
		internal event EventHandler Changed;

		public RepositoryItem()
		{
			AllowFocused = true;
			Appearance.Changed += (s, e) => OnChanged();
		}

		public bool AllowFocused { get; set; }
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
		public string NullText { get; set; } = "";
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
		public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
		public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public FormatInfo EditFormat { get; } = new FormatInfo();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public event EventHandler EditValueChanged;

		internal void RaiseEditValueChanged(BaseEdit editor)
		{
			if (EditValueChanged != null) EditValueChanged(editor, EventArgs.Empty);
		}

		public void BeginUpdate() { updating++; }
		public void EndUpdate() { updating--; OnChanged(); }
		public void BeginInit() { BeginUpdate(); }
		public void EndInit() { EndUpdate(); }
		protected void OnChanged() { if (updating == 0 && Changed != null) Changed(this, EventArgs.Empty); }

		/// <summary>The text a grid cell shows for the value.</summary>
		public virtual string GetDisplayText(object value)
		{
			return value == null || value is DBNull ? NullText : DisplayFormat.Format(value);
		}

		/// <summary>The editor the grid puts over a cell being edited.</summary>
		public virtual BaseEdit CreateEditor() { return new TextEdit(new RepositoryItemTextEdit { ReadOnly = true }); }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		public char PasswordChar { get; set; }

		public override string GetDisplayText(object value)
		{
			string text = base.GetDisplayText(value);
			return PasswordChar == '\0' ? text : new string(PasswordChar, text.Length);
		}

		public override BaseEdit CreateEditor() { return new TextEdit(this); }
	}

	/// <summary>Text with a button; in the grid the cell shows the text.</summary>
	public class RepositoryItemButtonEdit : RepositoryItemTextEdit { }

	public class RepositoryItemPopupContainerEdit : RepositoryItemTextEdit
	{
		public event QueryDisplayTextEventHandler QueryDisplayText;
		/// <summary>
		/// There is no popup here: the editor is a plain TextEdit and QueryResultValue is never
		/// raised, while DevExpress raises it when the popup closes to take the edit value.
		/// </summary>
		public event QueryResultValueEventHandler QueryResultValue;

		public override string GetDisplayText(object value)
		{
			QueryDisplayTextEventArgs e = new QueryDisplayTextEventArgs(value, base.GetDisplayText(value));
			if (QueryDisplayText != null) QueryDisplayText(this, e);
			return e.DisplayText;
		}
	}

	public class RepositoryItemDateEdit : RepositoryItemTextEdit
	{
		public DateTime MinValue { get; set; }
		public DateTime MaxValue { get; set; }
		public bool ShowClear { get; set; }
		public DefaultBoolean AllowNullInput { get; set; }
		public string EditMask { get; set; }
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
		public override BaseEdit CreateEditor() { return new DateEdit(this); }
	}

	public class RepositoryItemTimeEdit : RepositoryItemTextEdit
	{
		public DefaultBoolean AllowNullInput { get; set; }
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public override BaseEdit CreateEditor() { return new TimeEdit(this); }
	}

	public class EditorButtonCollection : System.Collections.Generic.List<EditorButton> { }

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		public bool AllowGrayed { get; set; }
		public object ValueGrayed { get; set; }
		public override string GetDisplayText(object value) { return value is bool ? ((bool)value ? "\u2611" : "\u2610") : AllowGrayed ? "\u25A3" : "\u2610"; }
		public override BaseEdit CreateEditor() { return new CheckEdit(this); }
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		public PictureStoreMode PictureStoreMode { get; set; }
		public PictureSizeMode SizeMode { get; set; }
		public BorderStyles BorderStyle { get; set; }
		public bool ShowMenu { get; set; }
		public override string GetDisplayText(object value) { return ""; }
		public override BaseEdit CreateEditor() { return new PictureEdit(this); }

		/// <summary>The image of an edit value held as an Image or as the bytes of an image file.</summary>
		internal static Image ToImage(object value)
		{
			byte[] bytes = value as byte[];
			return bytes != null && bytes.Length > 0 ? Image.FromStream(new MemoryStream(bytes)) : value as Image;
		}
	}

	public class RepositoryItemComboBox : RepositoryItemTextEdit
	{
		/// <summary>
		/// No editor reads Items here: a plain combo box item gets the inherited TextEdit with no
		/// list, while DevExpress gives a ComboBoxEdit that drops Items down.
		/// </summary>
		public ItemCollection<object> Items { get; } = new ItemCollection<object>();
		public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
	}

	public class RepositoryItemImageComboBox : RepositoryItemComboBox
	{
		public new ItemCollection<ImageComboBoxItem> Items { get; } = new ItemCollection<ImageComboBoxItem>();
		public object SmallImages { get; set; }
		public object LargeImages { get; set; }

		public override string GetDisplayText(object value)
		{
			foreach (ImageComboBoxItem item in Items)
				if (Equals(item.Value, value)) return item.Description;
			return base.GetDisplayText(value);
		}

		public override BaseEdit CreateEditor() { return new ImageComboBoxEdit(this); }
	}
}
