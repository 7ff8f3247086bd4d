/*
 * Dialog whose two link labels open a web address and a mail address through the operating system
 * shell. A failure to launch either one is shown to the user in a message form instead of
 * propagating.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Norrizo.Ralvivia.ClientControls
{
	public partial class HelpForm : Form
	{
		public HelpForm()		
		{
			InitializeComponent();
		}
		void linkLabelNorrizo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				ProcessStartInfo procInfo = new ProcessStartInfo("http://www.vendor.example");
				Process.Start(procInfo);
			}
			catch (Exception ex)
			{
				MessageForm.Show(this, null, ex);
			}
		}
		
		
		void linkContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				string cmd = "mailto:dev@vendor.example";
				ProcessStartInfo procInfo = new ProcessStartInfo(cmd);
				Process.Start(procInfo);
			}
			catch (Exception ex)
			{
				MessageForm.Show(this, null, ex);
			}
		}
	}
}
