/*
 * Dialog that edits a KindRenamingRule's OldCode and NewCode in place. The constructor copies both
 * codes into text boxes, OK writes both back into the passed rule before closing, and Cancel
 * closes leaving it unchanged. Rule returns that same instance.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Norrizo.Ralvivia.RuleSetMigration
{
	public partial class KindRenamingRuleForm : Form
	{
		#region Interface

		public KindRenamingRule Rule { get { return kindRenamingRule; } }

		#endregion

		public KindRenamingRuleForm(KindRenamingRule kindRenamingRule)
		{
			InitializeComponent();

			this.kindRenamingRule = kindRenamingRule;

			textBoxOldCode.Text = kindRenamingRule.OldCode;
			textBoxNewCode.Text = kindRenamingRule.NewCode;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			kindRenamingRule.OldCode = textBoxOldCode.Text; 
			kindRenamingRule.NewCode = textBoxNewCode.Text; 

			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
