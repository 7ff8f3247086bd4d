using System;
using System.Windows.Forms;

namespace Norrizo.Ralvivia.ClientMainForm
{
	/// <summary>
	/// Shows the versions of the client, of the rule set and of the architect ways it was built for,
	/// and the client's modes.
	/// </summary>
	public class AboutForm : Form
	{
		public AboutForm(string ruleSetVersion, string architectWaysVersion, string clientVersion, string clientMode, string readOnlyMode)
		{
			Text = "About";
			Icon = Properties.Resources.DsetaIcon;
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new System.Drawing.Size(360, 150);
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.Padding = new Padding(10);
			label.Text = "Client version: " + clientVersion + Environment.NewLine +
				"Rule set version: " + ruleSetVersion + Environment.NewLine +
				"Architect ways version: " + architectWaysVersion + Environment.NewLine +
				"Mode: " + clientMode + ", " + readOnlyMode;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Dock = DockStyle.Bottom;
			AcceptButton = CancelButton = ok;
			Controls.Add(label);
			Controls.Add(ok);
		}
	}
}
