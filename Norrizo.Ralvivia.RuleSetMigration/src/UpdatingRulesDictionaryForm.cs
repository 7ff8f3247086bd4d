/*
 * Lets the user edit a copy of an updating rules dictionary in a modal form. The list box is
 * rebuilt from the copy's Rules after each change. Rule-specific forms edit single rules in place,
 * and the Add menu creates new rules that are kept only if their form changed them. Source and
 * target versions are written back to the copy on OK, and only when the form was opened with
 * versionsEditable. Callers read the result from Dictionary after a DialogResult of OK.
 */
using System;
using System.Windows.Forms;

namespace Norrizo.Ralvivia.RuleSetMigration
{
	/// <summary>
	/// Edits the rules of an updating rules dictionary: the kind renaming, kind removing, kind to
	/// ignore and information rules through their own forms; any rule can be removed. The form works
	/// on a copy of the dictionary, given back by <see cref="Dictionary"/> when closed with OK.
	/// </summary>
	public class UpdatingRulesDictionaryForm : Form
	{
		#region Private attributes

		/// <summary>
		/// Working copy made in the constructor; additions and removals go to its Rules list, and
		/// the version texts are written to it on OK.
		/// </summary>
		private UpdatingRulesDictionary dictionary;
		private bool versionsEditable;
		private ListBox listBoxRules;
		private TextBox textBoxSourceVersion;
		private TextBox textBoxTargetVersion;
		private Button buttonAdd;
		private Button buttonEdit;
		private Button buttonRemove;
		private Button buttonOK;
		private Button buttonCancel;
		private ContextMenuStrip contextMenuStripAdd;

		#endregion

		#region Public properties

		/// <summary>
		/// The edited copy of the dictionary.
		/// </summary>
		public UpdatingRulesDictionary Dictionary
		{
			get
			{
				return dictionary;
			}
		}

		#endregion

		#region Constructor

		/// <param name="dictionary">The dictionary to edit; it is left untouched.</param>
		/// <param name="versionsEditable">True when the dictionary is edited as a file: its source and target versions can be changed too.</param>
		public UpdatingRulesDictionaryForm(UpdatingRulesDictionary dictionary, bool versionsEditable)
		{
			InitializeComponent();

			// All later changes go to this clone; the argument is only read again for the two
			// version texts just below.
			this.dictionary = (UpdatingRulesDictionary)dictionary.Clone();
			this.versionsEditable = versionsEditable;
			textBoxSourceVersion.Text = dictionary.SourceVersion;
			textBoxTargetVersion.Text = dictionary.TargetVersion;
			// The version boxes are made read-only rather than hidden, so the versions stay
			// visible when they cannot be changed; buttonOK_Click then skips copying them back.
			textBoxSourceVersion.ReadOnly = !versionsEditable;
			textBoxTargetVersion.ReadOnly = !versionsEditable;
			fillRules();
		}

		#endregion

		#region Private methods

		private void fillRules()
		{
			// The list is rebuilt from scratch after every change, so its order follows
			// dictionary.Rules and each item shows the rule's current ToString.
			listBoxRules.Items.Clear();
			foreach (UpdatingRule rule in dictionary.Rules)
				listBoxRules.Items.Add(rule);
		}

		/// <summary>
		/// Opens the form of the rule, if its type has one. Returns false for the other rules.
		/// </summary>
		private bool editRule(UpdatingRule rule)
		{
			Form form;
			// Type tests pick the matching rule form; an UpdatingRule of any other type opens
			// nothing, and the caller skips its refresh.
			if (rule is KindRenamingRule)
				form = new KindRenamingRuleForm((KindRenamingRule)rule);
			else if (rule is KindRemovingRule)
				form = new KindRemovingRuleForm((KindRemovingRule)rule);
			else if (rule is IgnoreOneKindNodesRule)
				form = new KindToIgnoreRuleForm((IgnoreOneKindNodesRule)rule);
			else if (rule is InformationRule)
				form = new InformationRuleForm((InformationRule)rule);
			else
				return false;
			// The dialog result is ignored: the rule form changes the rule object directly, so
			// whatever it did stands.
			using (form)
				form.ShowDialog(this);
			return true;
		}

		/// <summary>
		/// A new rule is kept only when its form gave it a content (the rule forms close the same way
		/// on OK and on Cancel).
		/// </summary>
		private void addRule(UpdatingRule rule)
		{
			// Example: a new KindRenamingRule whose text is the same before and after its form
			// closed is dropped; if the form filled it in, the text differs, so the rule is
			// appended and the list refreshed.
			string emptyRule = rule.ToString();
			editRule(rule);
			if (rule.ToString() != emptyRule)
			{
				dictionary.Rules.Add(rule);
				fillRules();
			}
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			// Opens the kind menu just under the button; its items call addRule with a fresh rule
			// of the chosen type.
			contextMenuStripAdd.Show(buttonAdd, 0, buttonAdd.Height);
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			// Also wired to the list's double-click; with nothing selected it does nothing.
			if (listBoxRules.SelectedItem != null && editRule((UpdatingRule)listBoxRules.SelectedItem))
				fillRules();
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			if (listBoxRules.SelectedItem == null)
				return;
			dictionary.Rules.Remove((UpdatingRule)listBoxRules.SelectedItem);
			fillRules();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (versionsEditable)
			{
				dictionary.SourceVersion = textBoxSourceVersion.Text;
				dictionary.TargetVersion = textBoxTargetVersion.Text;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.listBoxRules = new ListBox();
			this.textBoxSourceVersion = new TextBox();
			this.textBoxTargetVersion = new TextBox();
			this.buttonAdd = new Button();
			this.buttonEdit = new Button();
			this.buttonRemove = new Button();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.contextMenuStripAdd = new ContextMenuStrip();
			this.SuspendLayout();
			// 
			// textBoxSourceVersion, textBoxTargetVersion
			// 
			this.textBoxSourceVersion.Location = new System.Drawing.Point(12, 12);
			this.textBoxSourceVersion.Size = new System.Drawing.Size(250, 20);
			this.textBoxSourceVersion.Name = "textBoxSourceVersion";
			this.textBoxTargetVersion.Location = new System.Drawing.Point(272, 12);
			this.textBoxTargetVersion.Size = new System.Drawing.Size(250, 20);
			this.textBoxTargetVersion.Name = "textBoxTargetVersion";
			// 
			// listBoxRules
			// 
			this.listBoxRules.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listBoxRules.Location = new System.Drawing.Point(12, 40);
			this.listBoxRules.Size = new System.Drawing.Size(510, 290);
			this.listBoxRules.Name = "listBoxRules";
			this.listBoxRules.DoubleClick += new EventHandler(this.buttonEdit_Click);
			// 
			// buttons
			// 
			this.buttonAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonAdd.Location = new System.Drawing.Point(12, 340);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
			this.buttonEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonEdit.Location = new System.Drawing.Point(93, 340);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Text = "Edit";
			this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
			this.buttonRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonRemove.Location = new System.Drawing.Point(174, 340);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.Location = new System.Drawing.Point(366, 340);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.Location = new System.Drawing.Point(447, 340);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			// 
			// contextMenuStripAdd
			// 
			this.contextMenuStripAdd.Items.Add("Kind renaming", null, delegate { addRule(new KindRenamingRule()); });
			this.contextMenuStripAdd.Items.Add("Kind removing", null, delegate { addRule(new KindRemovingRule()); });
			this.contextMenuStripAdd.Items.Add("Kind to ignore", null, delegate { addRule(new IgnoreOneKindNodesRule()); });
			this.contextMenuStripAdd.Items.Add("Information", null, delegate { addRule(new InformationRule()); });
			// 
			// UpdatingRulesDictionaryForm
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(534, 375);
			this.Controls.Add(this.textBoxSourceVersion);
			this.Controls.Add(this.textBoxTargetVersion);
			this.Controls.Add(this.listBoxRules);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "UpdatingRulesDictionaryForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Updating rules dictionary";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
