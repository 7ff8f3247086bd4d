/*
 * Opens as soon as it is built, over the owner when the owner is visible. After every report it
 * repaints at once, because the work runs on the GUI thread and blocks its message loop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Window showing the progress of a long work run on the GUI thread inside a using block.
	/// </summary>
	public class ProgressReporterForm : Form
	{
		private readonly Label label = new Label();
		private readonly ProgressBar progressBar = new ProgressBar();

		public ProgressReporterForm(Form ownerForm, string message)
		{
			this.Text = message;
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.Size = new Size(350, 90);
			this.label.Text = message;
			this.label.Dock = DockStyle.Top;
			this.label.AutoEllipsis = true;
			this.progressBar.Dock = DockStyle.Bottom;
			this.Controls.Add(this.label);
			this.Controls.Add(this.progressBar);
			if (ownerForm != null && !ownerForm.IsDisposed && ownerForm.Visible)
			{
				this.StartPosition = FormStartPosition.CenterParent;
				this.Show(ownerForm);
			}
			else
			{
				this.StartPosition = FormStartPosition.CenterScreen;
				this.Show();
			}
			// Paints now, since no message loop runs until the work ends.
			this.Refresh();
		}

		public void ReportProgress(int percentProgress)
		{
			// The bar accepts 0 to 100 and throws outside that range, so 130 becomes 100 and -5
			// becomes 0.
			this.progressBar.Value = Math.Max(0, Math.Min(100, percentProgress));
			this.progressBar.Refresh();
		}

		public void ReportInfo(string info)
		{
			this.label.Text = info;
			this.label.Refresh();
		}
	}
}
