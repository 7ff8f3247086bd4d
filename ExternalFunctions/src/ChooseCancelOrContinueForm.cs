/*
 * Modal dialog that asks the user how to handle a failed insert or update of a StorageTree.
 * Display writes the failure into the read-only message box, centres the form over the parent,
 * shows it, and returns the mode recorded by whichever button closed it. Each button handler sets
 * DialogResult, which ends ShowDialog, and sets the mode alongside it.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace ExternalFunctions
{
    public partial class ChooseCancelOrContinueForm : Form
    {
        private WritableNodeSet writableNodeSet;

        /// <summary>
        /// Starts as Continue and Display never resets it. If the form closes without a button
        /// click, such as from the title bar, Display returns Continue on first use or the previous
        /// choice when the form is reused.
        /// </summary>
        private PasteImportTools.CancelContinueMode chosenCancelContinueMode = PasteImportTools.CancelContinueMode.Continue;

        /// <summary>
        /// Has the same signature as Display. The constructor subscribes Display to
        /// DisplayDelegate, so callers can hold the delegate instead of the form.
        /// </summary>
        public delegate PasteImportTools.CancelContinueMode DisplayChooseCancelOrContinueForm(Form parentForm, StorageTree tree, InsertUpdateFailedException exception);
        public DisplayChooseCancelOrContinueForm DisplayDelegate;

        private enum DisplayButtons
        {
            AllButtons, UpdateSkipCancel, UpdateUpdateAllSkipCancel
        }


        public ChooseCancelOrContinueForm(WritableNodeSet writableNodeSet)
        {
            InitializeComponent();
            this.writableNodeSet = writableNodeSet;
            DisplayDelegate += Display;
        }

        public PasteImportTools.CancelContinueMode Display(Form parentForm, StorageTree tree, InsertUpdateFailedException exception)
        {
            // Reads tree.Elements[0], so the tree must hold at least one element. The message gets
            // the first element's table rendered for its line, the number of elements, and the
            // exception text.
            this.textBoxMessage.Text = string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsCancelOrContinueMessage, 
                tree.Elements[0].Table.ToString(writableNodeSet, tree.Elements[0].LineNumber), 
                tree.Elements.Count,
                exception.Message);


            DrawingTools.CenterForm(this, parentForm);
            // Blocks until a handler sets DialogResult. Escape also ends up in
            // buttonCancelAll_Click, because that button is the form's CancelButton, so that path
            // still records CancelAll.
            ShowDialog(parentForm);

            return chosenCancelContinueMode;
        }


        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            chosenCancelContinueMode = PasteImportTools.CancelContinueMode.Cancel;
        }

        private void buttonContinue_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            chosenCancelContinueMode = PasteImportTools.CancelContinueMode.Continue;
        }

        private void buttonCancelAlways_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            chosenCancelContinueMode = PasteImportTools.CancelContinueMode.CancelAlways;
        }

        private void buttonContinueAlways_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            chosenCancelContinueMode = PasteImportTools.CancelContinueMode.ContinueAlways;
        }

        private void buttonCancelAll_Click(object sender, EventArgs e)
        {
            // Only this handler reports DialogResult.Cancel and the others report OK, so callers
            // must read the returned mode, not the dialog result, to tell the four OK choices
            // apart.
            DialogResult = DialogResult.Cancel;
            chosenCancelContinueMode = PasteImportTools.CancelContinueMode.CancelAll;
        }
    }
}
