/*
 * Asks for a folder and, on OK, has SolutionGenerator create a solution there named after the
 * connection's service, holding one class library project of the same name. The dialog closes with
 * OK on success; on failure the error is shown and it stays open.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.Communication;

namespace Norrizo.Ralvivia.ClientMainForm
{
	/// <summary>
	/// Generates an empty Visual Studio solution for the service of the connection (021's
	/// SolutionGenerator): a class library project named after the service, in a chosen folder.
	/// </summary>
	public class GenerateSolutionForm : Form
	{
		private readonly ActiveConnection connection;
		private readonly TextBox textBoxFolder = new TextBox();

		public GenerateSolutionForm(ActiveConnection connection)
		{
			this.connection = connection;
			Text = connection.ServiceName;
			Icon = Properties.Resources.DsetaIcon;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(420, 60);
			textBoxFolder.Dock = DockStyle.Top;
			Button browse = new Button();
			browse.Image = Properties.Resources.Folder;
			browse.Dock = DockStyle.Right;
			browse.Width = 32;
			browse.Click += new EventHandler(browse_Click);
			Button generate = new Button();
			generate.Image = Properties.Resources.Build;
			generate.Text = "OK";
			generate.TextImageRelation = TextImageRelation.ImageBeforeText;
			generate.Dock = DockStyle.Bottom;
			generate.Click += new EventHandler(generate_Click);
			Controls.Add(textBoxFolder);
			Controls.Add(browse);
			// generate is added last, so it is docked first at the bottom; browse then takes the
			// right edge.
			Controls.Add(generate);
		}

		private void browse_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				// The text box changes only when the user confirms a folder.
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					textBoxFolder.Text = dialog.SelectedPath;
				}
			}
		}

		private void generate_Click(object sender, EventArgs e)
		{
			try
			{
				// The folder is whatever the text box holds, typed or browsed.
				using (SolutionGenerator.SolutionGenerator generator = new SolutionGenerator.SolutionGenerator(textBoxFolder.Text, connection.ServiceName))
				{
					generator.AddClassLibraryProject(connection.ServiceName);
					// Saves before the using block disposes the generator.
					generator.SaveAndClose();
				}
				// Reached only after the save.
				DialogResult = DialogResult.OK;
			}
			catch (Exception exc)
			{
				Norrizo.Ralvivia.ClientControls.MessageForm.Show(this, Text, exc);
			}
		}
	}
}
