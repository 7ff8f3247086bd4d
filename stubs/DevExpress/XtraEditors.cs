// Stand-in for DevExpress XtraEditors, built on WinForms: each editor hosts the matching WinForms control
// (TextBox, DateTimePicker, CheckBox, ComboBox, PictureBox) and reads its settings from its repository item.
// Only the members this program calls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public enum NavigatorButtonsTextLocation { None, Center, End }

	public class XtraForm : Form
	{
		public XtraForm() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
		public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
	}

	/// <summary>Editor control: a docked WinForms control, its value as EditValue, its settings in Properties.</summary>
	public abstract class BaseEdit : Control
	{
		protected readonly Control Inner;
		readonly RepositoryItem properties;
		bool settingValue;

		protected BaseEdit(RepositoryItem properties, Control inner)
		{
			this.properties = properties;
			Inner = inner;
			inner.Dock = DockStyle.Fill;
			Controls.Add(inner);
			Size = new Size(100, inner.Height);
			inner.KeyDown += (s, e) => OnKeyDown(e);
			inner.MouseDown += (s, e) => OnMouseDown(e);
			properties.Changed += (s, e) => ApplyProperties();
			ApplyProperties();
		}

		public event EventHandler EditValueChanged;

		public object EditValue
		{
			get { return GetValue(); }
			// Setting EditValue raises EditValueChanged even when the value is unchanged, while
			// DevExpress raises it only on a real change.
			set { LoadValue(value); RaiseEditValueChanged(); }
		}

		/// <summary>Shows the value without raising EditValueChanged.</summary>
		internal void LoadValue(object value)
		{
			settingValue = true;
			try { SetValue(value); }
			finally { settingValue = false; }
		}

		protected abstract object GetValue();
		protected abstract void SetValue(object value);

		/// <summary>Called by the hosted control when the user changes the value.</summary>
		protected void RaiseEditValueChanged()
		{
			if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
			properties.RaiseEditValueChanged(this);
		}

		protected void OnInnerValueChanged() { if (!settingValue) RaiseEditValueChanged(); }

		protected virtual void ApplyProperties()
		{
			properties.Appearance.ApplyTo(Inner);
			// ReadOnly disables the hosted control, so a read-only editor takes no focus and its
			// text can't be selected or copied, while a read-only DevExpress editor keeps focus
			// and only refuses edits.
			Inner.Enabled = !properties.ReadOnly;
		}
	}

	public class TextEdit : BaseEdit
	{
		public TextEdit() : this(new RepositoryItemTextEdit()) { }
		internal TextEdit(RepositoryItemTextEdit properties) : base(properties, new TextBox())
		{
			Properties = properties;
			Inner.TextChanged += (s, e) => OnInnerValueChanged();
			ApplyProperties();
		}
		public RepositoryItemTextEdit Properties { get; private set; }
		/// <summary>
		/// EditValue is always the shown text, so a loaded number, date or null comes back as a
		/// string or an empty string, while a DevExpress TextEdit returns the loaded value until
		/// the user edits it.
		/// </summary>
		protected override object GetValue() { return Inner.Text; }
		protected override void SetValue(object value) { Inner.Text = value == null || value is DBNull ? "" : Properties.GetDisplayText(value); }
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (Properties != null) ((TextBox)Inner).PasswordChar = Properties.PasswordChar;
		}
	}

	public class DateEdit : BaseEdit
	{
		public DateEdit() : this(new RepositoryItemDateEdit()) { }
		internal DateEdit(RepositoryItemDateEdit properties) : base(properties, new DateTimePicker { ShowCheckBox = true })
		{
			Properties = properties;
			DateTimePicker picker = (DateTimePicker)Inner;
			picker.ValueChanged += (s, e) => OnInnerValueChanged();
			picker.DropDown += (s, e) => { if (Popup != null) Popup(this, e); };
			ApplyProperties();
		}
		public RepositoryItemDateEdit Properties { get; private set; }
		public event EventHandler Popup;
		protected override object GetValue() { return DateTimeEdit.Get((DateTimePicker)Inner); }
		protected override void SetValue(object value) { DateTimeEdit.Set((DateTimePicker)Inner, value); }
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (Properties != null) DateTimeEdit.Apply((DateTimePicker)Inner, Properties, Properties.MinValue, Properties.MaxValue);
		}
	}

	public class TimeEdit : BaseEdit
	{
		public TimeEdit() : this(new RepositoryItemTimeEdit()) { }
		internal TimeEdit(RepositoryItemTimeEdit properties) : base(properties, new DateTimePicker { ShowCheckBox = true, ShowUpDown = true, Format = DateTimePickerFormat.Time })
		{
			Properties = properties;
			Inner.TextChanged += (s, e) => OnInnerValueChanged();
		}
		public RepositoryItemTimeEdit Properties { get; private set; }
		protected override object GetValue() { return DateTimeEdit.Get((DateTimePicker)Inner); }
		protected override void SetValue(object value) { DateTimeEdit.Set((DateTimePicker)Inner, value); }
	}

	/// <summary>DateTimePicker helpers shared by DateEdit and TimeEdit; the check box stands for "not null".</summary>
	static class DateTimeEdit
	{
		internal static object Get(DateTimePicker picker) { return picker.Checked ? (object)picker.Value : null; }

		internal static void Set(DateTimePicker picker, object value)
		{
			// An unchecked picker still shows a date, while a DevExpress DateEdit shows an empty
			// box or NullText for null.
			picker.Checked = value is DateTime;
			if (value is DateTime) picker.Value = (DateTime)value;
		}

		internal static void Apply(DateTimePicker picker, RepositoryItem properties, DateTime min, DateTime max)
		{
			picker.MinDate = min < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : min;
			// MinValue and MaxValue left at their defaults give the picker's full range, as
			// DevExpress treats them as no limit, but here the picker's own MinimumDateTime and
			// MaximumDateTime always bound both.
			picker.MaxDate = max <= min || max > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : max;
			string format = properties.EditFormat.FormatString != "" ? properties.EditFormat.FormatString : properties.DisplayFormat.FormatString;
			if (format != "") { picker.Format = DateTimePickerFormat.Custom; picker.CustomFormat = format; }
		}
	}

	public class CheckEdit : BaseEdit
	{
		public CheckEdit() : this(new RepositoryItemCheckEdit()) { }
		internal CheckEdit(RepositoryItemCheckEdit properties) : base(properties, new CheckBox { CheckAlign = ContentAlignment.MiddleCenter })
		{
			Properties = properties;
			((CheckBox)Inner).CheckStateChanged += (s, e) => OnInnerValueChanged();
			ApplyProperties();
		}
		public RepositoryItemCheckEdit Properties { get; private set; }
		protected override object GetValue()
		{
			CheckState state = ((CheckBox)Inner).CheckState;
			return state == CheckState.Indeterminate ? Properties.ValueGrayed : (object)(state == CheckState.Checked);
		}
		protected override void SetValue(object value)
		{
			((CheckBox)Inner).CheckState = value is bool ? ((bool)value ? CheckState.Checked : CheckState.Unchecked) : Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
		}
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (Properties != null) ((CheckBox)Inner).ThreeState = Properties.AllowGrayed;
		}
	}

	public class PictureEdit : BaseEdit
	{
		public PictureEdit() : this(new RepositoryItemPictureEdit()) { }
		internal PictureEdit(RepositoryItemPictureEdit properties) : base(properties, new PictureBox())
		{
			Properties = properties;
			ApplyProperties();
		}
		public RepositoryItemPictureEdit Properties { get; private set; }
		object value;
		protected override object GetValue() { return value; }
		protected override void SetValue(object value) { this.value = value; ((PictureBox)Inner).Image = RepositoryItemPictureEdit.ToImage(value); }
		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			Inner.Enabled = true;
			if (Properties != null)
				((PictureBox)Inner).SizeMode = Properties.SizeMode == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal;
		}
	}

	/// <summary>Drop-down list of ImageComboBoxItem (description, value, image of Properties.SmallImages).</summary>
	public class ImageComboBoxEdit : BaseEdit
	{
		public ImageComboBoxEdit() : this(new RepositoryItemImageComboBox()) { }
		internal ImageComboBoxEdit(RepositoryItemImageComboBox properties) : base(properties, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed })
		{
			Properties = properties;
			ComboBox box = (ComboBox)Inner;
			box.DrawItem += drawItem;
			box.SelectedValueChanged += (s, e) => { OnInnerValueChanged(); if (SelectedValueChanged != null) SelectedValueChanged(this, e); };
			properties.Items.Changed += (s, e) => fill();
			fill();
		}
		public RepositoryItemImageComboBox Properties { get; private set; }
		public event EventHandler SelectedValueChanged;
		// An index into items added while Items is being updated fills the list first, as Properties.Items holds them already.
		public int SelectedIndex { get { return ((ComboBox)Inner).SelectedIndex; } set { if (value >= ((ComboBox)Inner).Items.Count) fill(); ((ComboBox)Inner).SelectedIndex = value; } }
		public object SelectedItem { get { return ((ComboBox)Inner).SelectedItem; } set { ((ComboBox)Inner).SelectedItem = value; } }

		protected override object GetValue()
		{
			ImageComboBoxItem item = SelectedItem as ImageComboBoxItem;
			return item == null ? null : item.Value;
		}

		protected override void SetValue(object value)
		{
			SelectedIndex = -1;
			foreach (ImageComboBoxItem item in Properties.Items)
				if (Equals(item.Value, value)) SelectedItem = item;
		}

		void fill()
		{
			ComboBox box = (ComboBox)Inner;
			object selected = box.SelectedItem;
			box.BeginUpdate();
			box.Items.Clear();
			foreach (ImageComboBoxItem item in Properties.Items) box.Items.Add(item);
			if (selected != null && box.Items.Contains(selected)) box.SelectedItem = selected;
			box.EndUpdate();
		}

		void drawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0) return;
			ImageComboBoxItem item = (ImageComboBoxItem)((ComboBox)Inner).Items[e.Index];
			ImageList images = Properties.SmallImages as ImageList;
			int x = e.Bounds.X;
			if (images != null && item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count)
			{
				e.Graphics.DrawImage(images.Images[item.ImageIndex], x, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height);
				x += e.Bounds.Height + 2;
			}
			TextRenderer.DrawText(e.Graphics, item.Description, e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter);
		}

		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			if (Properties != null) ((ComboBox)Inner).ItemHeight = Math.Max(Inner.Font.Height, Properties.SmallImages is ImageList ? ((ImageList)Properties.SmallImages).ImageSize.Height : 0);
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Ellipsis, Combo }
	public enum BorderStyles { Default, NoBorder }
	public enum PictureStoreMode { Default, Image, ByteArray }
	public enum PictureSizeMode { Clip, Stretch, Zoom }

	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Ellipsis) { }
		public EditorButton(ButtonPredefines kind) { Kind = kind; }
		public ButtonPredefines Kind { get; set; }
	}

	public class ImageComboBoxItem
	{
		public ImageComboBoxItem() : this("", null, -1) { }
		public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
		public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
		public string Description { get; set; }
		public object Value { get; set; }
		public int ImageIndex { get; set; }
		public override string ToString() { return Description; }
	}

	/// <summary>Item list that tells its editor of changes made outside BeginUpdate/EndUpdate.</summary>
	public class ItemCollection<T> : Collection<T>
	{
		int updating;
		internal event EventHandler Changed;
		public void BeginUpdate() { updating++; }
		public void EndUpdate() { updating--; OnChanged(); }
		public void AddRange(T[] items) { BeginUpdate(); foreach (T item in items) Add(item); EndUpdate(); }
		void OnChanged() { if (updating == 0 && Changed != null) Changed(this, EventArgs.Empty); }
		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }
	}

	public class QueryDisplayTextEventArgs : EventArgs
	{
		public QueryDisplayTextEventArgs(object editValue, string displayText) { EditValue = editValue; DisplayText = displayText; }
		public object EditValue { get; private set; }
		public string DisplayText { get; set; }
	}
	public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);

	public class QueryResultValueEventArgs : EventArgs
	{
		public object Value { get; set; }
	}
	public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
		public object OldValue { get; private set; }
		public object NewValue { get; set; }
	}

	public class CustomDisplayTextEventArgs : EventArgs
	{
		public object Value { get; set; }
		public string DisplayText { get; set; }
	}
}
