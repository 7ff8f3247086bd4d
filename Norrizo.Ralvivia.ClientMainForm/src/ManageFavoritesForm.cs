/*
 * Lists each .dseta file in the favorites directory by its loaded ServerDescription and deletes
 * the selected files, then reloads the list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Norrizo.Ralvivia.Communication;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientMainForm
{
	/// <summary>
	/// Lists the favorites (the .dseta files of the favorites directory) and deletes the chosen ones.
	/// </summary>
	public class ManageFavoritesForm : Form
	{
		private readonly string favoritesDirectory;
		private readonly ListBox listBox = new ListBox();

		public ManageFavoritesForm(string favoritesDirectory, MainWindowForm mainWindowForm, ActiveConnection currentConnection)
		{
			this.favoritesDirectory = favoritesDirectory;
			Text = "Favorites";
			Icon = Properties.Resources.DsetaIcon;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(420, 260);
			listBox.Dock = DockStyle.Fill;
			// Extended selection allows several favorites to be deleted at once.
			listBox.SelectionMode = SelectionMode.MultiExtended;
			Button delete = new Button();
			delete.Image = Properties.Resources.FavoritesRemove;
			delete.Text = "Delete";
			delete.TextImageRelation = TextImageRelation.ImageBeforeText;
			delete.Dock = DockStyle.Bottom;
			delete.Click += new EventHandler(delete_Click);
			Controls.Add(listBox);
			Controls.Add(delete);
			fill();
		}

		private void fill()
		{
			listBox.Items.Clear();
			// A missing directory leaves the list empty.
			if (Directory.Exists(favoritesDirectory))
			{
				foreach (string file in Directory.GetFiles(favoritesDirectory, "*.dseta"))
				{
					try
					{
						// A file that fails to load is logged and left out; the others still
						// appear.
						listBox.Items.Add(new Item(file, ServerDescription.Load(file)));
					}
					catch (Exception exc)
					{
						Log.Warning(exc.Message, exc);
					}
				}
			}
		}

		private void delete_Click(object sender, EventArgs e)
		{
			foreach (Item item in listBox.SelectedItems)
			{
				// Only the files are deleted here; the list is rebuilt afterwards by fill.
				File.Delete(item.File);
			}
			fill();
		}

		/// <summary>
		/// Pairs a file path with its description; ToString gives the text shown in the list.
		/// </summary>
		private class Item
		{
			public readonly string File;
			private readonly ServerDescription description;

			public Item(string file, ServerDescription description)
			{
				File = file;
				this.description = description;
			}

			public override string ToString()
			{
				// The window title if one is set, otherwise the description's Display text.
				return string.IsNullOrEmpty(description.DefaultWindowTitle) ? description.Display : description.DefaultWindowTitle;
			}
		}
	}
}
