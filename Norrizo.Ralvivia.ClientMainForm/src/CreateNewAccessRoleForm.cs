/*
 * Collects a login, a password and a key in a fixed dialog. On OK it asks the access proxy to add
 * an access with a role of the given kind. The dialog closes with OK only when that call succeeds;
 * otherwise the error is shown and the dialog stays open.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.CommunicationData;

namespace Norrizo.Ralvivia.ClientMainForm
{
	/// <summary>
	/// Creates an access with a role of a public role kind on the server: login, password and key.
	/// </summary>
	public class CreateNewAccessRoleForm : Form
	{
		private readonly AccessProxy accessProxy;
		/// <summary>
		/// Its Name is both the window title and the role kind name sent to the server.
		/// </summary>
		private readonly ComKind roleKind;
		private readonly TextBox textBoxLogin = new TextBox();
		private readonly TextBox textBoxPassword = new TextBox();
		private readonly TextBox textBoxKey = new TextBox();

		public CreateNewAccessRoleForm(AccessProxy accessProxy, ComKind roleKind)
		{
			this.accessProxy = accessProxy;
			this.roleKind = roleKind;
			Text = roleKind.Name;
			Icon = Properties.Resources.DsetaIcon;
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			textBoxPassword.UseSystemPasswordChar = true;
			TableLayoutPanel table = new TableLayoutPanel();
			table.Dock = DockStyle.Fill;
			// With two columns, controls flow in label and box pairs, so OK and Cancel end up
			// together on the last row.
			table.ColumnCount = 2;
			addRow(table, "Login", textBoxLogin);
			addRow(table, "Password", textBoxPassword);
			addRow(table, "Key", textBoxKey);
			Button ok = new Button();
			ok.Text = "OK";
			ok.Click += new EventHandler(ok_Click);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			table.Controls.Add(ok);
			table.Controls.Add(cancel);
			// Enter clicks OK, which runs ok_Click rather than closing directly.
			AcceptButton = ok;
			CancelButton = cancel;
			ClientSize = new System.Drawing.Size(320, 130);
			Controls.Add(table);
		}

		/// <summary>
		/// Adds a label and its text box, which fill one row of the two-column table.
		/// </summary>
		private static void addRow(TableLayoutPanel table, string label, TextBox textBox)
		{
			table.Controls.Add(new Label { Text = label, AutoSize = true });
			textBox.Width = 200;
			table.Controls.Add(textBox);
		}

		public string Login
		{
			get { return textBoxLogin.Text; }
		}

		public string Password
		{
			get { return textBoxPassword.Text; }
		}

		private void ok_Click(object sender, EventArgs e)
		{
			try
			{
				// The access is created with an empty array of field values.
				accessProxy.AddAccessAndRole(roleKind.Name, Login, Password, textBoxKey.Text, new ComFieldValue[0]);
				// Reached only when the server call did not throw.
				DialogResult = DialogResult.OK;
			}
			catch (Exception exc)
			{
				Norrizo.Ralvivia.ClientControls.MessageForm.Show(this, Text, exc);
			}
		}
	}
}
