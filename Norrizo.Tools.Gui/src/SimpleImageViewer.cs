/*
 * Keeps at most one viewer window in a static field. It creates a new window when none exists or
 * when the previous one was closed and disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// The one window showing an image at its size; ShowImage(null, ...) closes it.
	/// </summary>
	public class SimpleImageViewer : Form
	{
		private static SimpleImageViewer viewer;
		private readonly PictureBox pictureBox = new PictureBox();

		private SimpleImageViewer()
		{
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.pictureBox.Dock = DockStyle.Fill;
			this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
			this.Controls.Add(this.pictureBox);
		}

		public static void ShowImage(Image image, IWin32Window owner)
		{
			if (image == null)
			{
				if (viewer != null && !viewer.IsDisposed)
					viewer.Close();
				viewer = null;
				return;
			}
			if (viewer == null || viewer.IsDisposed)
				viewer = new SimpleImageViewer();
			viewer.pictureBox.Image = image;
			// The window is at least 100×100. With Zoom, the image keeps its proportions when the
			// window is resized.
			viewer.ClientSize = new Size(Math.Max(image.Width, 100), Math.Max(image.Height, 100));
			if (!viewer.Visible)
				viewer.Show(owner);
			viewer.BringToFront();
		}
	}
}
