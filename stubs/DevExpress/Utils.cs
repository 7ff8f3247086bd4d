// Stand-in for DevExpress Utils and LookAndFeel: appearances (colours, font, alignment) and formats, only the members this program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum FormatType { None, Numeric, DateTime, Custom }
	public enum ToolTipIconType { None }

	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; } = "";

		public string Format(object value)
		{
			IFormattable f = value as IFormattable;
			return f != null && FormatType != FormatType.None && FormatString != "" ? f.ToString(FormatString, null) : value.ToString();
		}
	}

	public class AppearanceOptions
	{
		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseBackColor { get; set; }
		public bool UseTextOptions { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
	}

	/// <summary>Colours, font and alignment; Changed fires on each change outside BeginUpdate/EndUpdate.</summary>
	public class AppearanceObject : IDisposable
	{
		Color backColor, foreColor;
		Font font;
		int updating;
		internal event EventHandler Changed;
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();
		public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
		public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; OnChanged(); } }

		/// <summary>
		/// Options is not copied, and of TextOptions only HAlignment is, while the DevExpress
		/// Assign copies the whole appearance.
		/// </summary>
		public void Assign(AppearanceObject source)
		{
			backColor = source.backColor;
			foreColor = source.foreColor;
			font = source.font;
			TextOptions.HAlignment = source.TextOptions.HAlignment;
			OnChanged();
		}

		public void BeginUpdate() { updating++; }
		public void EndUpdate() { updating--; OnChanged(); }
		void OnChanged() { if (updating == 0 && Changed != null) Changed(this, EventArgs.Empty); }

		/// <summary>
		/// The Use flags of Options are not read, so any colour, font or alignment that is set is
		/// applied, while DevExpress applies a setting only where its Use flag allows it.
		/// </summary>
		internal void ApplyTo(DataGridViewCellStyle style)
		{
			if (!backColor.IsEmpty) style.BackColor = style.SelectionBackColor = backColor;
			if (!foreColor.IsEmpty) style.ForeColor = style.SelectionForeColor = foreColor;
			if (font != null) style.Font = font;
			if (TextOptions.HAlignment != HorzAlignment.Default)
				style.Alignment = TextOptions.HAlignment == HorzAlignment.Near ? DataGridViewContentAlignment.MiddleLeft
					: TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight;
		}

		internal void ApplyTo(Control control)
		{
			if (!backColor.IsEmpty && backColor != Color.Transparent) control.BackColor = backColor;
			if (!foreColor.IsEmpty) control.ForeColor = foreColor;
			if (font != null) control.Font = font;
		}

		public void Dispose() { }
	}
}

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

	/// <summary>Kept as set; the WinForms stand-ins draw in the system style.</summary>
	public class UserLookAndFeel
	{
		public LookAndFeelStyle Style { get; set; }
		public string SkinName { get; set; }
		public bool UseDefaultLookAndFeel { get; set; }
		public bool UseWindowsXPTheme { get; set; }
	}
}
