/*
 * Shows the printing templates folder. On OK it asks for a zip path and packs that folder into it
 * with ZipFile.CreateFromDirectory, closing with OK on success.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Norrizo.Ralvivia.Communication;

namespace Norrizo.Ralvivia.ClientMainForm
{
	/// <summary>
	/// Prepares a submission of the service: the printing templates folder is packed into a zip
	/// file chosen by the user, to be sent on.
	/// </summary>
	public class SubmitForm : Form
	{
		private readonly string printingTemplatesFolder;

		public SubmitForm(ActiveConnection connection, string printingTemplatesFolder)
		{
			this.printingTemplatesFolder = printingTemplatesFolder;
			Text = connection.ToString();
			Icon = Properties.Resources.DsetaIcon;
			ClientSize = new System.Drawing.Size(400, 80);
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.Text = printingTemplatesFolder;
			Button save = new Button();
			save.Image = Properties.Resources.internet_16;
			save.Text = "OK";
			save.TextImageRelation = TextImageRelation.ImageBeforeText;
			save.Dock = DockStyle.Bottom;
			save.Click += new EventHandler(save_Click);
			Controls.Add(label);
			Controls.Add(save);
		}

		private void save_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				// Only .zip files are offered.
				dialog.Filter = "*.zip|*.zip";
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					try
					{
						// CreateFromDirectory fails if the target exists, so any file already at
						// that path is deleted first.
						File.Delete(dialog.FileName);
						ZipFile.CreateFromDirectory(printingTemplatesFolder, dialog.FileName);
						DialogResult = DialogResult.OK;
					}
					catch (Exception exc)
					{
						// On failure the error is shown and the dialog stays open.
						Norrizo.Ralvivia.ClientControls.MessageForm.Show(this, Text, exc);
					}
				}
			}
		}
	}
}
