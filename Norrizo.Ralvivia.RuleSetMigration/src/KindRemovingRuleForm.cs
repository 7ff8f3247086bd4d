/*
 * Dialog that edits a KindRemovingRule's OldCode in place. The constructor shows the current code,
 * OK writes the text box back into that same rule and closes, and Cancel closes without changing
 * it. Rule returns the instance that was passed in.
 */
using System;
using System.Windows.Forms;

namespace Norrizo.Ralvivia.RuleSetMigration
{
	public partial class KindRemovingRuleForm : Form
	{
		private KindRemovingRule kindRemovingRule;

		#region Interface

		public KindRemovingRule Rule { get { return kindRemovingRule; } }

		#endregion

		public KindRemovingRuleForm(KindRemovingRule kindRemovingRule)
		{
			InitializeComponent();

			this.kindRemovingRule = kindRemovingRule;

			textBoxOldCode.Text = kindRemovingRule.OldCode;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			kindRemovingRule.OldCode = textBoxOldCode.Text;

			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
