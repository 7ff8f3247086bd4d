/*
 * Shows a progress window over a parent form while a caller works through a known number of items,
 * and collects per-item errors and warnings in an icon list. The caller sets the count with
 * InitAndDiplay, advances it with IncrementProgressBar, reports problems with ReportWarning or
 * AddFailedItem, and ends with TaskTerminated, TaskTerminatedBrutally or TaskCanceledByUser. Each
 * update calls Application.DoEvents so pending window messages, such as repaints and Cancel
 * clicks, are processed between the caller's steps. The form cancels every close attempt until
 * endTask has run.
 */
using System;
using System.Windows.Forms;

using Norrizo.Tools.Gui;
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientControls
{
    public class CopyPasteWaitingForm : Form
    {
        /// <summary>
        /// Keyed by message text, so repeated text is stored once; the value keeps its kind so
        /// displayWarnings can rebuild the list in first-arrival order.
        /// </summary>
        OrderedDictionary<string, messageType> allMessages;
        /// <summary>
        /// Unlike allMessages, this list and warningMessages keep duplicates, so the counts in
        /// getLabelEndText include repeats.
        /// </summary>
        List<string> errorMessages;
        List<string> warningMessages;
        private enum messageType { Error, Warning }
        /// <summary>
        /// Once set, TaskTerminated does nothing.
        /// </summary>
        bool taskCanceledByUser = false;
        /// <summary>
        /// OnClosing cancels every close while this is false; only endTask sets it.
        /// </summary>
        bool taskTerminated = false;
        Form parentForm;
        /// <summary>
        /// Height to use while the list is shown; starts at the designer height and is replaced by
        /// the current height each time details are hidden.
        /// </summary>
        int heightWithDetailsDefault;
        /// <summary>
        /// Lower bound for the list's horizontal scroll width; starts at the designer value and is
        /// reset to 0 whenever the warning filter is toggled.
        /// </summary>
        int maxListBoxMessageHorizontalExtent;

        private Button buttonOk;
        private Label labelEndMessage;
        private Label labelNumber;
        private Label labelTopHeader;
        private Button cancelButton;
        private Label textUnderProgessBar;
        private ProgressBar progressBar1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem displayWarningsToolStripMenuItem;
        private ImagesSuppliedListBox ListBoxMessages;
        private ImageList imageList1;
        private Button buttonDetails;
        private System.ComponentModel.IContainer components = null;

        public CopyPasteWaitingForm(Form parentForm, string formName, string topHeader)
        {
            InitializeComponent();
            this.parentForm = parentForm;
            Text = topHeader;
            labelTopHeader.Text = topHeader;
            // With Maximum 0, IncrementProgressBar cannot advance until InitAndDiplay sets a real
            // count.
            progressBar1.Maximum = 0;
            // Captured before reCalculateFormHeight, which shrinks the form to the list's top if
            // the list starts hidden.
            heightWithDetailsDefault = this.Height;
            maxListBoxMessageHorizontalExtent = ListBoxMessages.HorizontalExtent;
            allMessages = new OrderedDictionary<string, messageType>();
            warningMessages = new List<string>();
            errorMessages = new List<string>();
            reCalculateFormHeight();
        }

        /// <summary> Cancel trigger </summary>
        public event EventHandler cancelTriggerClicked;

        /// <summary>
        /// Each call resets the bar to 0 of maxElements, but the form is positioned and shown only
        /// while not yet visible.
        /// </summary>
        public void InitAndDiplay(int maxElements)
        {
            progressBar1.Minimum = 0;
            progressBar1.Maximum = maxElements;
            progressBar1.Value = 0;
            if (!Visible)
            {
                if (parentForm != null)
                {
                    StartPosition = FormStartPosition.Manual;
                    // Centres on the parent: a parent at X=100 and 800 wide with a 400-wide form
                    // gives 100+200=300; a form wider than a parent at 0 gives a negative value,
                    // clamped to 0 below.
                    int newX = parentForm.Location.X + (parentForm.Width - this.Width) / 2;
                    int newY = parentForm.Location.Y + (parentForm.Height - this.Height) / 2;
                    if (newX < 0)
                    {
                        newX = 0;
                    }
                    if (newY < 0)
                    {
                        newY = 0;
                    }
                    Location = new System.Drawing.Point(newX, newY);
                }
                else
                {
                    StartPosition = FormStartPosition.CenterScreen;
                }
                Show(parentForm);
            }
            System.Windows.Forms.Application.DoEvents();
        }

        public void IncrementProgressBar()
        {
            // Value never passes Maximum; calls beyond it only pump messages. The label reads, for
            // example, "3/10".
            if (progressBar1.Value < progressBar1.Maximum)
            {
                progressBar1.Value += 1;
                labelNumber.Text = "" + progressBar1.Value + "/" + progressBar1.Maximum;
                if (!labelNumber.Visible)
                {
                    labelNumber.Visible = true;
                }
            }
            System.Windows.Forms.Application.DoEvents();
        }

        public void ChangeTextUnderProgressBar(string bottomText)
        {
            textUnderProgessBar.Text = bottomText;
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Only raises cancelTriggerClicked; stopping the work and calling TaskCanceledByUser is
        /// left to the handler. Handler exceptions are shown in a MessageForm.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (cancelTriggerClicked != null)
                {
                    cancelTriggerClicked(sender, e);
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(this, null, ex);
            }
        }

        public void ReportWarning(string warningMessage)
        {
            warningMessages.Add(warningMessage);
            addListBoxItem(warningMessage, messageType.Warning);
        }

        public void AddFailedItem(string message)
        {
            errorMessages.Add(message);
            addListBoxItem(message, messageType.Error);
        }

        void addListBoxItem(string text, messageType textType)
        {
            addListBoxItem(text, textType, true);
        }

        /// <summary>
        /// recordMessage is false when the list is rebuilt from stored messages, so nothing is
        /// recorded twice.
        /// </summary>
        void addListBoxItem(string text, messageType textType, bool recordMessage)
        {
            if (text != null)
            {
                ImageSuppliedListBoxItem item;
                if (textType == messageType.Error)
                {
                    item = new ImageSuppliedListBoxItem(text, "error", messageType.Error);
                }
                else if (textType == messageType.Warning)
                {
                    item = new ImageSuppliedListBoxItem(text, "warning", messageType.Warning);
                }
                else
                {
                    return;
                }
                if (recordMessage)
                {
                    // Linear scan so allMessages.Add is never called with a text it already holds.
                    bool alreadyRecorded = false;
                    foreach (string recordedText in allMessages.Keys)
                    {
                        if (recordedText == text)
                        {
                            alreadyRecorded = true;
                        }
                    }
                    if (!alreadyRecorded)
                    {
                        allMessages.Add(text, textType);
                    }
                }
                // Warnings are listed only while the menu item is checked, errors always; both are
                // still recorded so toggling can bring warnings back.
                if (displayWarningsToolStripMenuItem.Checked || textType == messageType.Error)
                {
                    ListBoxMessages.Items.Add(item);
                    // Extent is the larger of the floor and this item's measured width plus 40,
                    // e.g. floor 0 and 230.6 pixels gives 270; earlier items are not compared.
                    ListBoxMessages.HorizontalExtent = Math.Max(maxListBoxMessageHorizontalExtent, (int)ListBoxMessages.CreateGraphics().MeasureString(text, ListBoxMessages.Font).Width + 40);
                }
                // Counts come from the lists, so hidden warnings are still counted.
                labelEndMessage.Text = getLabelEndText();
                if (!labelEndMessage.Visible)
                {
                    labelEndMessage.Visible = true;
                }
                if (!buttonDetails.Enabled)
                {
                    buttonDetails.Enabled = true;
                }
            }
        }

        string getLabelEndText()
        {
            string labelText;
            labelText = errorMessages.Count + " error(s) and " + warningMessages.Count + " warning(s)";
            return labelText;
        }

        /// <summary>
        /// Blocks the title-bar close and any other close until the task ends; base.OnClosing then
        /// raises Closing with Cancel already set.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!taskTerminated)
                {
                    e.Cancel = true;
                }
                base.OnClosing(e);
            }
            catch (Exception ex)
            {
                MessageForm.Show(this, null, ex);
            }
        }

        /// <summary>
        /// With no listed items the form closes at once; otherwise it stays open with a warning so
        /// the list can be read. The check counts displayed items only, so warnings hidden by the
        /// menu item do not keep it open.
        /// </summary>
        public void TaskTerminated()
        {
            try
            {
                if (!taskCanceledByUser)
                {
                    textUnderProgessBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    labelTopHeader.Text = "Finished";
                    if (ListBoxMessages.Items.Count == 0)
                    {
                        // endTask must run before Close, or OnClosing would cancel the close.
                        endTask();
                        Close();
                    }
                    else
                    {
                        textUnderProgessBar.ForeColor = System.Drawing.Color.Orange;
                        textUnderProgessBar.Text = "Warning : some elements have not been processed";
                        endTask();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(this, "Unexpected error", ex);
            }
        }

        /// <summary>
        /// The detailed error goes through AddFailedItem, so it appears in the list and the error
        /// count even when warnings are hidden.
        /// </summary>
        public void TaskTerminatedBrutally(string errorMessage, string detailledError)
        {
            try
            {
                labelTopHeader.Text = "Unexpected end";
                textUnderProgessBar.ForeColor = System.Drawing.Color.Red;
                textUnderProgessBar.Text = "Failed: " + errorMessage;
                AddFailedItem(detailledError);
                endTask();
            }
            catch (Exception ex)
            {
                MessageForm.Show(this, "Unexpected error", ex);
            }
        }

        /// <summary>
        /// Swaps Cancel for OK and makes Escape trigger OK, so the next close attempt succeeds.
        /// </summary>
        void endTask()
        {
            taskTerminated = true;
            cancelButton.Enabled = false;
            buttonOk.Enabled = true;
            cancelButton.Visible = false;
            buttonOk.Visible = true;
            buttonOk.Focus();
            this.CancelButton = buttonOk;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                MessageForm.Show(this, null, ex);
            }
        }

        public void TaskCanceledByUser()
        {
            taskCanceledByUser = true;
            labelTopHeader.Text = "Task Canceled";
            // Subtracts displayed messages from the progress value: 7 increments with 2 listed
            // items and Maximum 10 gives "5/10 done".
            int numberProcessed = progressBar1.Value - ListBoxMessages.Items.Count;
            textUnderProgessBar.ForeColor = System.Drawing.Color.Red;
            textUnderProgessBar.Text = "Canceled by user. " + numberProcessed + "/" + progressBar1.Maximum + " done";
            endTask();
        }

        private void hideWarningsToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Reset so the rebuilt list's scroll width follows only the re-added items.
                maxListBoxMessageHorizontalExtent = 0;
                if (displayWarningsToolStripMenuItem.Checked)
                {
                    displayWarnings();
                }
                else
                {
                    hideWarnings();
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(this, null, ex);
            }
        }

        /// <summary>
        /// Rebuilds from errorMessages, so duplicate errors stay listed.
        /// </summary>
        void hideWarnings()
        {
            ListBoxMessages.Items.Clear();
            foreach (string message in errorMessages)
            {
                addListBoxItem(message, messageType.Error, false);
            }
            ListBoxMessages.Invalidate();
        }

        /// <summary>
        /// Rebuilds from allMessages, so text reported more than once appears once after toggling.
        /// </summary>
        void displayWarnings()
        {
            ListBoxMessages.Items.Clear();
            foreach (string message in allMessages.Keys)
            {
                addListBoxItem(message, allMessages[message], false);
            }
            ListBoxMessages.Invalidate();
        }

        private void buttonDetails_Click(object sender, EventArgs e)
        {
            try
            {
                if (ListBoxMessages.Visible)
                {
                    hideDetails();
                }
                else
                {
                    showDetails();
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(this, null, ex);
            }
        }

        void hideDetails()
        {
            // Saves the current height before hiding, so showDetails restores a size the user
            // chose.
            heightWithDetailsDefault = Height;
            ListBoxMessages.Hide();
            buttonDetails.Text = "Show details...";
            reCalculateFormHeight();
        }

        void showDetails()
        {
            ListBoxMessages.Show();
            buttonDetails.Text = "Hide details...";
            reCalculateFormHeight();
        }

        void reCalculateFormHeight()
        {
            if (ListBoxMessages.Visible)
            {
                this.Height = heightWithDetailsDefault;
            }
            else
            {
                // Cuts the form off where the list begins.
                this.Height = ListBoxMessages.Top;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and text come from the resource file; the image keys "error" and "warning" match
        /// the keys addListBoxItem gives each item.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyPasteWaitingForm));
            this.buttonOk = new System.Windows.Forms.Button();
            this.labelEndMessage = new System.Windows.Forms.Label();
            this.labelNumber = new System.Windows.Forms.Label();
            this.labelTopHeader = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.textUnderProgessBar = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.displayWarningsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.buttonDetails = new System.Windows.Forms.Button();
            this.ListBoxMessages = new Norrizo.Tools.Gui.ImagesSuppliedListBox();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.AccessibleDescription = null;
            this.buttonOk.AccessibleName = null;
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonOk.BackgroundImage = null;
            this.buttonOk.Font = null;
            this.buttonOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOk.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Apply;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelEndMessage
            // 
            this.labelEndMessage.AccessibleDescription = null;
            this.labelEndMessage.AccessibleName = null;
            resources.ApplyResources(this.labelEndMessage, "labelEndMessage");
            this.labelEndMessage.Font = null;
            this.labelEndMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEndMessage.Name = "labelEndMessage";
            // 
            // labelNumber
            // 
            this.labelNumber.AccessibleDescription = null;
            this.labelNumber.AccessibleName = null;
            resources.ApplyResources(this.labelNumber, "labelNumber");
            this.labelNumber.Name = "labelNumber";
            // 
            // labelTopHeader
            // 
            this.labelTopHeader.AccessibleDescription = null;
            this.labelTopHeader.AccessibleName = null;
            resources.ApplyResources(this.labelTopHeader, "labelTopHeader");
            this.labelTopHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelTopHeader.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTopHeader.Name = "labelTopHeader";
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleDescription = null;
            this.cancelButton.AccessibleName = null;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cancelButton.BackgroundImage = null;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = null;
            this.cancelButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cancelButton.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // textUnderProgessBar
            // 
            this.textUnderProgessBar.AccessibleDescription = null;
            this.textUnderProgessBar.AccessibleName = null;
            resources.ApplyResources(this.textUnderProgessBar, "textUnderProgessBar");
            this.textUnderProgessBar.Font = null;
            this.textUnderProgessBar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textUnderProgessBar.Name = "textUnderProgessBar";
            // 
            // progressBar1
            // 
            this.progressBar1.AccessibleDescription = null;
            this.progressBar1.AccessibleName = null;
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.BackgroundImage = null;
            this.progressBar1.Font = null;
            this.progressBar1.Name = "progressBar1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AccessibleDescription = null;
            this.contextMenuStrip1.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.BackgroundImage = null;
            this.contextMenuStrip1.Font = null;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayWarningsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // displayWarningsToolStripMenuItem
            // 
            this.displayWarningsToolStripMenuItem.AccessibleDescription = null;
            this.displayWarningsToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.displayWarningsToolStripMenuItem, "displayWarningsToolStripMenuItem");
            this.displayWarningsToolStripMenuItem.BackgroundImage = null;
            this.displayWarningsToolStripMenuItem.CheckOnClick = true;
            this.displayWarningsToolStripMenuItem.Name = "displayWarningsToolStripMenuItem";
            this.displayWarningsToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.displayWarningsToolStripMenuItem.CheckedChanged += new System.EventHandler(this.hideWarningsToolStripMenuItem_CheckedChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "error");
            this.imageList1.Images.SetKeyName(1, "warning");
            // 
            // buttonDetails
            // 
            this.buttonDetails.AccessibleDescription = null;
            this.buttonDetails.AccessibleName = null;
            resources.ApplyResources(this.buttonDetails, "buttonDetails");
            this.buttonDetails.BackgroundImage = null;
            this.buttonDetails.Font = null;
            this.buttonDetails.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Zoom;
            this.buttonDetails.Name = "buttonDetails";
            this.buttonDetails.UseVisualStyleBackColor = true;
            this.buttonDetails.Click += new System.EventHandler(this.buttonDetails_Click);
            // 
            // ListBoxMessages
            // 
            this.ListBoxMessages.AccessibleDescription = null;
            this.ListBoxMessages.AccessibleName = null;
            resources.ApplyResources(this.ListBoxMessages, "ListBoxMessages");
            this.ListBoxMessages.AutoEllipsis = false;
            this.ListBoxMessages.BackColor = System.Drawing.SystemColors.Control;
            this.ListBoxMessages.BackgroundImage = null;
            this.ListBoxMessages.ContextMenuStrip = this.contextMenuStrip1;
            this.ListBoxMessages.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ListBoxMessages.Font = null;
            this.ListBoxMessages.FormattingEnabled = true;
            this.ListBoxMessages.ImageList = this.imageList1;
            this.ListBoxMessages.Name = "ListBoxMessages";
            // 
            // CopyPasteWaitingForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.buttonDetails);
            this.Controls.Add(this.ListBoxMessages);
            this.Controls.Add(this.labelEndMessage);
            this.Controls.Add(this.labelNumber);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelTopHeader);
            this.Controls.Add(this.textUnderProgessBar);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.cancelButton);
            this.Font = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyPasteWaitingForm";
            this.ShowInTaskbar = false;
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
