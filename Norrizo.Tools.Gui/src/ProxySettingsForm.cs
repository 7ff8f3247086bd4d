/*
 * Builds a small dialog from rows of a label and a control, fills it with the given proxy settings
 * and exposes the edited values through read-only properties. refreshEnabled runs at the end of
 * construction and on every type change. It enables the address, port, domain and login boxes only
 * for the Custom type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Tools.Common;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Dialog choosing the web proxy: none, the browser's, or a given address, port, domain and
	/// login. The values are read back from its properties when it returns OK.
	/// </summary>
	public class ProxySettingsForm : Form
	{
		private readonly ComboBox comboBoxType = new ComboBox();
		private readonly TextBox textBoxAddress = new TextBox();
		private readonly NumericUpDown numericPort = new NumericUpDown();
		private readonly TextBox textBoxDomain = new TextBox();
		private readonly TextBox textBoxLogin = new TextBox();

		public ProxySettingsForm(NetTools.WebProxyType webProxyType, string address, int port, string domain, string login)
		{
			this.Text = "Proxy";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(320, 200);
			this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (NetTools.WebProxyType type in Enum.GetValues(typeof(NetTools.WebProxyType)))
				this.comboBoxType.Items.Add(type);
			// Every enum value is in the list, so the given type gets selected. The change handler
			// is attached after this, so the final refreshEnabled call sets the initial state.
			this.comboBoxType.SelectedItem = webProxyType;
			this.comboBoxType.SelectedIndexChanged += delegate { refreshEnabled(); };
			this.numericPort.Maximum = 65535;
			// NumericUpDown throws for values outside its Minimum (0) and Maximum, so the port is
			// clamped first; 70000 becomes 65535.
			this.numericPort.Value = Math.Max(0, Math.Min(65535, port));
			this.textBoxAddress.Text = address;
			this.textBoxDomain.Text = domain;
			this.textBoxLogin.Text = login;
			int top = 10;
			foreach (Control[] pair in new Control[][] {
				new Control[] { new Label { Text = "Type" }, comboBoxType },
				new Control[] { new Label { Text = "Address" }, textBoxAddress },
				new Control[] { new Label { Text = "Port" }, numericPort },
				new Control[] { new Label { Text = "Domain" }, textBoxDomain },
				new Control[] { new Label { Text = "Login" }, textBoxLogin } })
			{
				// Labels sit 3 px lower to line up with the box text. Rows are 28 px apart, so
				// after five rows top is 150 and the buttons go at 155.
				pair[0].SetBounds(10, top + 3, 80, 20);
				pair[1].SetBounds(100, top, 200, 20);
				this.Controls.AddRange(pair);
				top += 28;
			}
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			ok.SetBounds(140, top + 5, 75, 25);
			cancel.SetBounds(225, top + 5, 75, 25);
			this.Controls.Add(ok);
			this.Controls.Add(cancel);
			// Enter presses OK and Escape presses Cancel, and their DialogResult closes the
			// dialog.
			this.AcceptButton = ok;
			this.CancelButton = cancel;
			refreshEnabled();
		}

		public NetTools.WebProxyType WebProxyType
		{
			get { return (NetTools.WebProxyType)comboBoxType.SelectedItem; }
		}

		public string Address
		{
			get { return textBoxAddress.Text; }
		}

		public int Port
		{
			get { return (int)numericPort.Value; }
		}

		public string Domain
		{
			get { return textBoxDomain.Text; }
		}

		public string Login
		{
			get { return textBoxLogin.Text; }
		}

		private void refreshEnabled()
		{
			// The is test covers an empty selection. Disabled boxes keep their text, and the
			// properties still return it.
			bool custom = comboBoxType.SelectedItem is NetTools.WebProxyType && (NetTools.WebProxyType)comboBoxType.SelectedItem == NetTools.WebProxyType.Custom;
			textBoxAddress.Enabled = numericPort.Enabled = textBoxDomain.Enabled = textBoxLogin.Enabled = custom;
		}
	}
}
