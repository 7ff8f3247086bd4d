/*
 * Shows a message window at once from the constructor and keeps it until disposed, while the
 * caller's work runs synchronously on the GUI thread. When the owner is visible, the window is
 * centred on it and the owner's cursor becomes the wait cursor; Dispose puts the saved cursor
 * back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Tools.Common.LogTools;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Small window showing a message and a wait cursor over its owner while the code of a using
	/// block runs on the GUI thread; disposing it closes it.
	/// </summary>
	public class BusyForm : Form
	{
		private readonly Form ownerForm;
		private readonly Cursor previousCursor;

		public BusyForm(Form ownerForm, string message) : this(ownerForm, message, null)
		{
		}

		public BusyForm(Form ownerForm, string message, Image image) : this(ownerForm, message, image, LogLevel.Information)
		{
		}

		public BusyForm(Form ownerForm, string message, Image image, LogLevel logLevel)
		{
			if (logLevel == LogLevel.CODE_INFO_DEBUG)
				Log.CodeDebug(message);
			else
				Log.AdminInfo(message);
			this.ownerForm = ownerForm;
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Size = new Size(350, 60);
			Label label = new Label();
			label.Text = message;
			label.Image = image;
			label.ImageAlign = ContentAlignment.MiddleLeft;
			label.TextAlign = ContentAlignment.MiddleCenter;
			label.AutoEllipsis = true;
			label.Dock = DockStyle.Fill;
			this.Controls.Add(label);
			// A hidden or disposed owner cannot hold the window, so the window is then shown
			// alone, centred on the screen, and no cursor is saved.
			if (ownerForm != null && !ownerForm.IsDisposed && ownerForm.Visible)
			{
				DrawingTools.CenterForm(this, ownerForm);
				this.previousCursor = ownerForm.Cursor;
				ownerForm.Cursor = Cursors.WaitCursor;
				this.Show(ownerForm);
			}
			else
			{
				this.StartPosition = FormStartPosition.CenterScreen;
				this.Show();
			}
			// Paints now, because the GUI thread is about to run the caller's work and will not
			// handle paint messages until that work ends.
			this.Refresh();
		}

		protected override void Dispose(bool disposing)
		{
			// previousCursor is null when the owner's cursor was never changed.
			if (disposing && previousCursor != null && !ownerForm.IsDisposed)
				ownerForm.Cursor = previousCursor;
			base.Dispose(disposing);
		}
	}
}
