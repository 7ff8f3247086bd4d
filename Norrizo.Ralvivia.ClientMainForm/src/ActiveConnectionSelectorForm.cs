/*
 * Builds a dialog listing the given connections, with a message above and OK and Cancel below. The
 * caller reads SelectedActiveConnection after ShowDialog returns OK.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Norrizo.Ralvivia.Communication;

namespace Norrizo.Ralvivia.ClientMainForm
{
	/// <summary>
	/// Lets the user pick one of several active connections.
	/// </summary>
	public class ActiveConnectionSelectorForm : Form
	{
		private readonly ListBox listBox = new ListBox();

		public ActiveConnectionSelectorForm(string title, string message, List<ActiveConnection> connections)
		{
			Text = title;
			Icon = Properties.Resources.DsetaIcon;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(400, 240);
			Label label = new Label();
			label.Text = message;
			label.Dock = DockStyle.Top;
			label.Height = 40;
			listBox.Dock = DockStyle.Fill;
			foreach (ActiveConnection connection in connections)
			{
				// The connection objects themselves are the items, so each is shown by its
				// ToString.
				listBox.Items.Add(connection);
			}
			if (listBox.Items.Count > 0)
			{
				// The first entry is preselected, so OK returns a connection whenever the list is
				// not empty.
				listBox.SelectedIndex = 0;
			}
			// A double click accepts the dialog, like OK.
			listBox.DoubleClick += delegate { DialogResult = DialogResult.OK; };
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Height = 32;
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = cancel;
			// listBox is added first, so it is docked last and fills the space between label and
			// buttons.
			Controls.Add(listBox);
			Controls.Add(label);
			Controls.Add(buttons);
		}

		public ActiveConnection SelectedActiveConnection
		{
			// With no selection, SelectedItem is null and so is the result.
			get { return (ActiveConnection)listBox.SelectedItem; }
		}
	}
}
