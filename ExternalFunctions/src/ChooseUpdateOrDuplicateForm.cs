/*
 * Shows a modal WinForms dialog that asks how to handle an existing record and returns the answer
 * as a PasteImportTools.InsertUpdateMode. Display and DisplayInInsertMode each reset the stored
 * choice to Cancel, read the record's label in a short transaction, and fill in the message text.
 * They then enable a subset of the seven buttons through changeInsertButtonsDisplay and block in
 * ShowDialog. Each click handler writes its mode into the shared field and sets DialogResult,
 * which ends the modal loop, and the display method returns that field. The two delegate fields
 * point at the display methods so that another thread can marshal the call onto the form's thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization;

using Norrizo.Ralvivia.Multithreading;

using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;


namespace ExternalFunctions {
    /// <summary>
    /// Modal dialog asking what to do with a record that already exists: update it, insert a copy,
    /// or skip it, for this record or for all remaining ones.
    /// </summary>
    public class ChooseUpdateOrDuplicateForm : Form {
        /// <summary>
        /// Selects which buttons changeInsertButtonsDisplay enables: AllButtons enables all seven,
        /// and both other values disable the two insert buttons and skip all.
        /// </summary>
        private enum DisplayButtons {
            AllButtons,
            UpdateSkipCancel,
            UpdateUpdateAllSkipCancel
        }

        #region Generic delegates
        /// <summary>
        /// Delegate shapes let a caller invoke the dialog through Control.Invoke from another
        /// thread.
        /// </summary>
        public delegate PasteImportTools.InsertUpdateMode DisplayChooseUpdateForm(Form parentForm, Node node, bool insertIsForbidden);
        /// <summary>
        /// Bound to Display in the constructor, so invoking it runs Display on this instance.
        /// </summary>
        public DisplayChooseUpdateForm DisplayDelegate;

        public delegate PasteImportTools.InsertUpdateMode DisplayChooseUpdateInInsertModeForm(Form parentForm, Node node);
        /// <summary>
        /// Bound to DisplayInInsertMode and takes no forbid flag, because that mode never enables
        /// the insert buttons.
        /// </summary>
        public DisplayChooseUpdateInInsertModeForm DisplayInInsertModeDelegate;
        #endregion

        /// <summary>
        /// Starts as Cancel, so closing the window without pressing a button returns Cancel.
        /// </summary>
        private PasteImportTools.InsertUpdateMode chosenInsertUpdateModeChosen = PasteImportTools.InsertUpdateMode.Cancel;
        /// <summary>
        /// Supplies the node set used to open the label transaction and the label lookup itself.
        /// </summary>
        private GuiWayExplorer guiWayExplorer;

        private HeapNode wRole;

        /// <summary>
        /// Each button maps to exactly one InsertUpdateMode through the Click handler wired in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Button buttonUpdateForAll;
        private System.Windows.Forms.Button buttonInsert;
        private System.Windows.Forms.Button buttonInsertForAll;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSkip;
        private System.Windows.Forms.Button buttonSkipAll;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label labelQuestion;
        private System.Windows.Forms.GroupBox groupBoxMessage;
        private System.Windows.Forms.TextBox textBoxMessage;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// wRole is passed to the label lookup so the record is named as this role sees it.
        /// </summary>
        public ChooseUpdateOrDuplicateForm(HeapNode wRole, GuiWayExplorer guiWayExplorer) {
            // Creates the controls that both display methods later write to.
            InitializeComponent();
            // A caller on another thread can pass these delegates to Control.Invoke with matching
            // arguments.
            DisplayDelegate = new DisplayChooseUpdateForm(Display);
            DisplayInInsertModeDelegate = new DisplayChooseUpdateInInsertModeForm(DisplayInInsertMode);
            this.guiWayExplorer = guiWayExplorer;
            this.wRole = wRole;
        }


        /// <summary>
        /// Shows the dialog and blocks until it closes; the result is the button clicked, or
        /// Cancel when the dialog is closed without one.
        /// </summary>
        public PasteImportTools.InsertUpdateMode Display(Form parentForm, Node node, bool forbidInsert) {
            String nodeLabel;
            // Reset on every call so that a reused form closed without a click returns Cancel
            // rather than the previous choice.
            chosenInsertUpdateModeChosen = PasteImportTools.InsertUpdateMode.Cancel;
            // The label is read inside its own transaction, which is disposed before the dialog
            // opens, so no transaction stays open while the user decides.
            using (ReadableUsableTransaction t = new ReadableUsableTransaction(guiWayExplorer.NodeSet)) {
                // Both arguments are cast to the Data types that GetNodeLabel takes.
                nodeLabel = guiWayExplorer.NodeLabelBaptizer.GetNodeLabel((Norrizo.Ralvivia.Data.HeapNode)wRole, (Norrizo.Ralvivia.Data.Node)node, t);
            }

            // Offering a copy needs a tree node with a key to show and insertion not forbidden;
            // otherwise only update, update all, skip and cancel stay enabled.
            if ((node is Norrizo.Ralvivia.WritableNodeSet.TreeNode) && !forbidInsert) {
                // The key becomes the second format argument, after the label.
                String nodeKey = ((Norrizo.Ralvivia.WritableNodeSet.TreeNode)node).Key.ToString();
                String messageToDisplay = String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsInsertOrUpdate, nodeLabel, nodeKey);
                textBoxMessage.Text = messageToDisplay;

                changeInsertButtonsDisplay(DisplayButtons.AllButtons);
            } else {
                //NoInsertMode
                this.Text = Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsConfirmUpdateTitle;
                // Only the label is formatted here, since a non-tree node gives no key to show.
                String messageToDisplay = String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsConfirmUpdateMessage, nodeLabel);
                textBoxMessage.Text = messageToDisplay;

                changeInsertButtonsDisplay(DisplayButtons.UpdateUpdateAllSkipCancel);
            }

            // Centering runs after the text is filled in and before the dialog is shown.
            DrawingTools.CenterForm(this, parentForm);

            // Blocks until a handler sets DialogResult or the window is closed; closing from the
            // title bar leaves the field at Cancel.
            ShowDialog(parentForm);
            // Holds whatever the last clicked handler stored during the modal loop.
            return chosenInsertUpdateModeChosen;
        }

        /// <summary>
        /// Every button's Enabled state is set on each call, so a reused form never keeps the state
        /// from a previous display.
        /// </summary>
        private void changeInsertButtonsDisplay(DisplayButtons displayButtons) {
            if (displayButtons == DisplayButtons.AllButtons) {
                buttonUpdate.Enabled = true;
                buttonUpdateForAll.Enabled = true;
                buttonInsert.Enabled = true;
                buttonInsertForAll.Enabled = true;
                buttonSkip.Enabled = true;
                buttonSkipAll.Enabled = true;
                buttonCancel.Enabled = true;
            } else if (displayButtons == DisplayButtons.UpdateSkipCancel) {
                // This layout is requested only by DisplayInInsertMode.
                buttonUpdate.Enabled = true;
                buttonUpdateForAll.Enabled = false;
                buttonInsert.Enabled = false;
                buttonInsertForAll.Enabled = false;
                buttonSkip.Enabled = true;
                // Skip all is disabled in both reduced layouts; only the full layout offers it.
                buttonSkipAll.Enabled = false;
                buttonCancel.Enabled = true;
            } else if (displayButtons == DisplayButtons.UpdateUpdateAllSkipCancel) {
                // This layout is requested by Display when no copy is offered; unlike
                // UpdateSkipCancel, it keeps update for all enabled.
                buttonUpdate.Enabled = true;
                buttonUpdateForAll.Enabled = true;
                buttonInsert.Enabled = false;
                buttonInsertForAll.Enabled = false;
                buttonSkip.Enabled = true;
                buttonSkipAll.Enabled = false;
                buttonCancel.Enabled = true;
            } else {
                // Guards against a new DisplayButtons value added without a matching layout.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// In every handler the order of the two assignments does not matter, because the form
        /// reads neither value until the handler returns.
        /// </summary>
        private void buttonUpdate_Click(object sender, EventArgs e) {
            // Setting DialogResult closes the modal dialog after the handler returns.
            DialogResult = DialogResult.OK;
            chosenInsertUpdateModeChosen = PasteImportTools.InsertUpdateMode.Update;
        }

        private void buttonInsert_Click(object sender, EventArgs e) {
            // Only the full layout enables this button, so Insert is returned only when Display
            // was given a tree node and insertion was allowed.
            DialogResult = DialogResult.OK;
            chosenInsertUpdateModeChosen = PasteImportTools.InsertUpdateMode.Insert;
        }

        private void buttonUpdateForAll_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            chosenInsertUpdateModeChosen = PasteImportTools.InsertUpdateMode.UpdateAll;
        }

        private void buttonInsertForAll_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            // InsertAll is reachable only from the full layout, like Insert.
            chosenInsertUpdateModeChosen = PasteImportTools.InsertUpdateMode.InsertAll;
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            // The Cancel button also has DialogResult Cancel in the designer and is the form's
            // CancelButton, so Escape ends in Cancel as well.
            DialogResult = DialogResult.Cancel;
            // Matches the value the field already holds after a reset, so Escape and the button
            // both return Cancel.
            chosenInsertUpdateModeChosen = PasteImportTools.InsertUpdateMode.Cancel;
        }

        /// <summary>
        /// Wired to buttonSkipAll in InitializeComponent; SkipAll can only be returned from the
        /// full layout.
        /// </summary>
        private void buttonSkipForAll_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            chosenInsertUpdateModeChosen = PasteImportTools.InsertUpdateMode.SkipAll;
        }

        private void buttonSkip_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            // Skip is enabled in every layout, so this choice is always available.
            chosenInsertUpdateModeChosen = PasteImportTools.InsertUpdateMode.Skip;
        }

        /// <summary>
        /// Used for records that cannot be duplicated: only update, skip and cancel are enabled,
        /// and no "for all" choice is offered.
        /// </summary>
        public PasteImportTools.InsertUpdateMode DisplayInInsertMode(System.Windows.Forms.Form parentForm, Node node) {
            // Mirrors Display without the forbid flag or the tree node check, so any Node type is
            // accepted and no key is read.
            String nodeLabel;
            // Same per-call reset as in Display.
            chosenInsertUpdateModeChosen = PasteImportTools.InsertUpdateMode.Cancel;
            using (ReadableUsableTransaction t = new ReadableUsableTransaction(guiWayExplorer.NodeSet)) {
                nodeLabel = guiWayExplorer.NodeLabelBaptizer.GetNodeLabel((Norrizo.Ralvivia.Data.HeapNode)wRole, (Norrizo.Ralvivia.Data.Node)node, t);
            }
            // Sets the window title on every call, unlike the copy branch of Display.
            this.Text = Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsNonDuplicableNode;
            String messageToDisplay = String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsNonDuplicableNodeMessage, nodeLabel);
            textBoxMessage.Text = messageToDisplay;

            // Leaves only update, skip and cancel clickable.
            changeInsertButtonsDisplay(DisplayButtons.UpdateSkipCancel);

            // Centered over the given parent, as in Display.
            DrawingTools.CenterForm(this, parentForm);

            ShowDialog(parentForm);
            return chosenInsertUpdateModeChosen;
        }

        /// <summary>
        /// Releases the designer container only when disposing and when it exists, then lets the
        /// base form dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, sizes and positions come from the form's resource file through ApplyResources, so
        /// localized layouts live there. Buttons sit at column and row cells of tableLayoutPanel:
        /// update, insert and skip are in row 0, and update all, insert all, skip all and cancel
        /// are in row 1.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseUpdateOrDuplicateForm));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonSkipAll = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSkip = new System.Windows.Forms.Button();
            this.buttonUpdateForAll = new System.Windows.Forms.Button();
            this.buttonInsert = new System.Windows.Forms.Button();
            this.buttonInsertForAll = new System.Windows.Forms.Button();
            this.labelQuestion = new System.Windows.Forms.Label();
            this.groupBoxMessage = new System.Windows.Forms.GroupBox();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel.SuspendLayout();
            this.groupBoxMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.buttonUpdate, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonSkipAll, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.buttonCancel, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.buttonSkip, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonUpdateForAll, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.buttonInsert, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonInsertForAll, 1, 1);
            this.tableLayoutPanel.MinimumSize = new System.Drawing.Size(0, 60);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // buttonUpdate
            // 
            resources.ApplyResources(this.buttonUpdate, "buttonUpdate");
            this.buttonUpdate.Image = global::ExternalFunctions.Properties.Resources.pen_16;
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonSkipAll
            // 
            resources.ApplyResources(this.buttonSkipAll, "buttonSkipAll");
            this.buttonSkipAll.Image = global::ExternalFunctions.Properties.Resources.next_add_16_red;
            this.buttonSkipAll.Name = "buttonSkipAll";
            this.buttonSkipAll.UseVisualStyleBackColor = true;
            this.buttonSkipAll.Click += new System.EventHandler(this.buttonSkipForAll_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::ExternalFunctions.Properties.Resources.abort;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSkip
            // 
            resources.ApplyResources(this.buttonSkip, "buttonSkip");
            this.buttonSkip.Image = global::ExternalFunctions.Properties.Resources.next_16_red;
            this.buttonSkip.Name = "buttonSkip";
            this.buttonSkip.UseVisualStyleBackColor = true;
            this.buttonSkip.Click += new System.EventHandler(this.buttonSkip_Click);
            // 
            // buttonUpdateForAll
            // 
            resources.ApplyResources(this.buttonUpdateForAll, "buttonUpdateForAll");
            this.buttonUpdateForAll.Image = global::ExternalFunctions.Properties.Resources.pen_add_16;
            this.buttonUpdateForAll.Name = "buttonUpdateForAll";
            this.buttonUpdateForAll.UseVisualStyleBackColor = true;
            this.buttonUpdateForAll.Click += new System.EventHandler(this.buttonUpdateForAll_Click);
            // 
            // buttonInsert
            // 
            resources.ApplyResources(this.buttonInsert, "buttonInsert");
            this.buttonInsert.Image = global::ExternalFunctions.Properties.Resources.copy_16;
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.UseVisualStyleBackColor = true;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // buttonInsertForAll
            // 
            resources.ApplyResources(this.buttonInsertForAll, "buttonInsertForAll");
            this.buttonInsertForAll.Image = global::ExternalFunctions.Properties.Resources.copy_add_16;
            this.buttonInsertForAll.Name = "buttonInsertForAll";
            this.buttonInsertForAll.UseVisualStyleBackColor = true;
            this.buttonInsertForAll.Click += new System.EventHandler(this.buttonInsertForAll_Click);
            // 
            // labelQuestion
            // 
            resources.ApplyResources(this.labelQuestion, "labelQuestion");
            this.labelQuestion.Name = "labelQuestion";
            // 
            // groupBoxMessage
            // 
            resources.ApplyResources(this.groupBoxMessage, "groupBoxMessage");
            this.groupBoxMessage.Controls.Add(this.textBoxMessage);
            this.groupBoxMessage.Name = "groupBoxMessage";
            this.groupBoxMessage.TabStop = false;
            // 
            // textBoxMessage
            // 
            resources.ApplyResources(this.textBoxMessage, "textBoxMessage");
            this.textBoxMessage.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ReadOnly = true;
            this.textBoxMessage.TabStop = false;
            // 
            // ChooseUpdateOrDuplicateForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupBoxMessage);
            this.Controls.Add(this.labelQuestion);
            this.Controls.Add(this.tableLayoutPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseUpdateOrDuplicateForm";
            this.tableLayoutPanel.ResumeLayout(false);
            this.groupBoxMessage.ResumeLayout(false);
            this.groupBoxMessage.PerformLayout();
            this.ResumeLayout(false);

        }

    }

}
