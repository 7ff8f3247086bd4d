/*
 * A dialog that searches a list of tree nodes for a text pattern on a background thread and lists
 * the matching node paths. Init stores the nodes to search. The Find button checks that at least
 * one look-in option is ticked, clears the old results and starts a thread that calls the node
 * displayer's Find with the pattern, the options and a cap of 200 results. The displayer's
 * ResultFound, FindEnd and TooManyResults events are routed to the UI thread through Invoke, where
 * they add paths, set the status caption and restore the controls. Closing the form hides it
 * instead of disposing it, so one instance and its event subscriptions are reused.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;

using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Internationalization;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
    public class FindForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox textBoxPattern;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.GroupBox groupBoxResults;
        private System.Windows.Forms.CheckBox checkBoxCaseSensitive;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.CheckBox checkBoxLookInLabels;
        private System.Windows.Forms.CheckBox checkBoxLookInProperties;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        /// Passed to Find as the result limit, and inserted into the too-many-results caption
        /// through string.Format.
        /// </summary>
        private const int maxResultsDisplayed = 200;


        private NodePathsListControl nodePathsListControl;
        private INodeDisplayer nodeDisplayer;
                
        /// <summary>
        /// Set by Init. The worker delegate reads it when the thread runs, so a search uses
        /// whatever list was stored last.
        /// </summary>
        private List<TreeNode> startNodes;                
        /// <summary>
        /// Holds the most recent search thread so that Stop and closing can abort it. Each Find
        /// click replaces it with a new thread.
        /// </summary>
        private Thread findThread;
        /// <summary>
        /// The results group box's caption as loaded from resources. Each status note is appended
        /// to this base text rather than to the current caption, so notes from earlier searches
        /// never pile up.
        /// </summary>
        private string resultsMessage;

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindForm));
            this.textBoxPattern = new System.Windows.Forms.TextBox();
            this.buttonFind = new System.Windows.Forms.Button();
            this.panel = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.checkBoxCaseSensitive = new System.Windows.Forms.CheckBox();
            this.checkBoxLookInProperties = new System.Windows.Forms.CheckBox();
            this.checkBoxLookInLabels = new System.Windows.Forms.CheckBox();
            this.groupBoxResults = new System.Windows.Forms.GroupBox();
            this.buttonStop = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxPattern
            // 
            resources.ApplyResources(this.textBoxPattern, "textBoxPattern");
            this.textBoxPattern.Name = "textBoxPattern";
            this.toolTip.SetToolTip(this.textBoxPattern, resources.GetString("textBoxPattern.ToolTip"));
            this.textBoxPattern.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPattern_KeyPress);
            // 
            // buttonFind
            // 
            resources.ApplyResources(this.buttonFind, "buttonFind");
            this.buttonFind.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Find;
            this.buttonFind.Name = "buttonFind";
            this.toolTip.SetToolTip(this.buttonFind, resources.GetString("buttonFind.ToolTip"));
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.BackColor = System.Drawing.SystemColors.Control;
            this.panel.Controls.Add(this.buttonCancel);
            this.panel.Controls.Add(this.groupBoxOptions);
            this.panel.Controls.Add(this.textBoxPattern);
            this.panel.Controls.Add(this.groupBoxResults);
            this.panel.Controls.Add(this.buttonFind);
            this.panel.Controls.Add(this.buttonStop);
            this.panel.MinimumSize = new System.Drawing.Size(361, 228);
            this.panel.Name = "panel";
            this.toolTip.SetToolTip(this.panel, resources.GetString("panel.ToolTip"));
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Exit;
            this.buttonCancel.Name = "buttonCancel";
            this.toolTip.SetToolTip(this.buttonCancel, resources.GetString("buttonCancel.ToolTip"));
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxOptions
            // 
            resources.ApplyResources(this.groupBoxOptions, "groupBoxOptions");
            this.groupBoxOptions.Controls.Add(this.checkBoxCaseSensitive);
            this.groupBoxOptions.Controls.Add(this.checkBoxLookInProperties);
            this.groupBoxOptions.Controls.Add(this.checkBoxLookInLabels);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.TabStop = false;
            this.toolTip.SetToolTip(this.groupBoxOptions, resources.GetString("groupBoxOptions.ToolTip"));
            // 
            // checkBoxCaseSensitive
            // 
            resources.ApplyResources(this.checkBoxCaseSensitive, "checkBoxCaseSensitive");
            this.checkBoxCaseSensitive.Checked = global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default.FindCheckSensitive;
            this.checkBoxCaseSensitive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCaseSensitive.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Norrizo.Ralvivia.ClientMainForm.Properties.Settings.Default, "FindCheckSensitive", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxCaseSensitive.Name = "checkBoxCaseSensitive";
            this.toolTip.SetToolTip(this.checkBoxCaseSensitive, resources.GetString("checkBoxCaseSensitive.ToolTip"));
            this.checkBoxCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // checkBoxLookInProperties
            // 
            resources.ApplyResources(this.checkBoxLookInProperties, "checkBoxLookInProperties");
            this.checkBoxLookInProperties.Name = "checkBoxLookInProperties";
            this.toolTip.SetToolTip(this.checkBoxLookInProperties, resources.GetString("checkBoxLookInProperties.ToolTip"));
            this.checkBoxLookInProperties.UseVisualStyleBackColor = true;
            // 
            // checkBoxLookInLabels
            // 
            resources.ApplyResources(this.checkBoxLookInLabels, "checkBoxLookInLabels");
            this.checkBoxLookInLabels.Checked = true;
            this.checkBoxLookInLabels.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLookInLabels.Name = "checkBoxLookInLabels";
            this.toolTip.SetToolTip(this.checkBoxLookInLabels, resources.GetString("checkBoxLookInLabels.ToolTip"));
            this.checkBoxLookInLabels.UseVisualStyleBackColor = true;
            // 
            // groupBoxResults
            // 
            resources.ApplyResources(this.groupBoxResults, "groupBoxResults");
            this.groupBoxResults.Name = "groupBoxResults";
            this.groupBoxResults.TabStop = false;
            this.toolTip.SetToolTip(this.groupBoxResults, resources.GetString("groupBoxResults.ToolTip"));
            // 
            // buttonStop
            // 
            resources.ApplyResources(this.buttonStop, "buttonStop");
            this.buttonStop.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.zoom_close_16;
            this.buttonStop.Name = "buttonStop";
            this.toolTip.SetToolTip(this.buttonStop, resources.GetString("buttonStop.ToolTip"));
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // FindForm
            // 
            this.AcceptButton = this.buttonFind;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Owner is set before CenterToParent so that the dialog centres on the owner form. The
        /// displayer's events are subscribed only here, and because closing only hides the form,
        /// the handlers stay attached for the form's whole life.
        /// </summary>
        public FindForm(Form ownerForm, INodeDisplayer nodeDisplayer)
        {            
            this.Owner = ownerForm;
            InitializeComponent();
            this.CenterToParent();
            // Read after InitializeComponent, so it holds the resource text rather than an empty
            // caption.
            this.resultsMessage = this.groupBoxResults.Text;
            this.nodeDisplayer = nodeDisplayer;
            this.nodePathsListControl = new NodePathsListControl(nodeDisplayer);
            this.nodePathsListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxResults.Controls.Add(this.nodePathsListControl);
            this.nodeDisplayer.ResultFound += new ResultFoundHandler(this.nodeDisplayer_ResultFound);
            this.nodeDisplayer.FindEnd += new EventHandler(this.nodeDisplayer_FindEnd);
            this.nodeDisplayer.TooManyResults += new EventHandler(this.nodeDisplayer_TooManyResults);
        }

        /// <summary>
        /// Stores the caller's list reference. It does not copy the list.
        /// </summary>
        public void Init(List<TreeNode> startNodes)
        {
            this.startNodes = startNodes;
        }
                
        private void buttonFind_Click(object sender, System.EventArgs e)
        {
            try
            {
                // If no option is ticked, only a warning is shown and no thread starts. lookInKeys
                // and lookInFields both read the properties check box, so this test passes when
                // either labels or properties is ticked.
                if (!this.lookInLabels && !this.lookInKeys && !this.lookInFields)
                {
                    MessageForm.Show(this, Ralvivia.Internationalization.Properties.Resources.ClientFindNoLookOptionCheckedTitle, 
                        Ralvivia.Internationalization.Properties.Resources.ClientFindNoLookOptionCheckedMessage,
                        MessageFormLevel.Warning);
                }
                else
                {
                    // The list and caption are reset before the thread starts, so ResultFound
                    // events from the new search land in an empty list.
                    this.nodePathsListControl.Clear();
                    this.groupBoxResults.Text = this.resultsMessage;
                    // Find runs on the worker thread, and the displayer raises its events from
                    // there. That is why each event handler below checks InvokeRequired.
                    ThreadStart method = delegate
                    {
                        this.nodeDisplayer.Find(this.startNodes, this.pattern, this.caseSensitive, this.lookInLabels, 
                        this.lookInKeys, this.lookInFields, maxResultsDisplayed);
                    };
                    this.findThread = new Thread(method);
                    this.findThread.Name = "Dseta Find";
                    this.findThread.Start();
                    // Puts the UI into its searching state. updateOnFindEnd reverses exactly these
                    // four settings.
                    this.textBoxPattern.Enabled = false;
                    this.buttonStop.Visible = true;
                    this.buttonFind.Visible = false;
                    this.Cursor = Cursors.WaitCursor;
                }
            }
            catch (Exception exception)
            {
                MessageForm.Show(this, null, exception);
            }

        }

        /// <summary>
        /// Aborts the search only if it is still running. The finally block restores the controls
        /// even when there is no thread or Abort throws.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.findThread != null && this.findThread.IsAlive)
                {
                    this.findThread.Abort();
                }
            }
            catch (Exception exception)
            {
                MessageForm.Show(this, null, exception);
            }
            finally
            {
                this.updateOnFindEnd();
            }
        }

        /// <summary>
        /// Aborts any running search, then cancels the close and hides the form, so the same
        /// instance and its last results can be shown again.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (this.findThread != null && this.findThread.IsAlive)
                {
                    this.findThread.Abort();
                }
                this.Hide();
                e.Cancel = true;                
            }
            catch (Exception exception)
            {
                MessageForm.Show(this, null, exception);
            }            
        }
                
        private string pattern
        {
            get { return this.textBoxPattern.Text; }
        }

        private bool caseSensitive
        {
            get { return this.checkBoxCaseSensitive.Checked; }
        }

        private bool lookInLabels
        {
            get { return this.checkBoxLookInLabels.Checked; }
        }

        private bool lookInKeys
        {
            get { return this.checkBoxLookInProperties.Checked; }
        }

        /// <summary>
        /// Reads the same check box as lookInKeys, so ticking properties turns on both the key
        /// search and the field search.
        /// </summary>
        private bool lookInFields
        {
            get { return this.checkBoxLookInProperties.Checked; }
        }
        
        private void textBoxPattern_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter arrives here as '\r' and takes the same path as a click on the Find
                // button.
                if (e.KeyChar == '\r')
                {
                    this.buttonFind_Click(sender, new EventArgs());
                }
            }
            catch (Exception exception)
            {
                MessageForm.Show(this, null, exception);
            }            
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// When raised on the search thread, the method calls itself again on the UI thread through
        /// Invoke and waits there. On the UI thread, an empty result list changes the caption to
        /// the base text followed by the no-results message in brackets, and the controls are
        /// restored.
        /// </summary>
        private void nodeDisplayer_FindEnd(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.nodeDisplayer_FindEnd), new object[] { sender, e });
            }
            else
            {
                try
                {
                    if (this.nodePathsListControl.Paths.Count == 0)
                    {
                        this.groupBoxResults.Text = this.resultsMessage + " (" + Ralvivia.Internationalization.Properties.Resources.ClientFindNoResultsMessage + ")";
                    }
                    updateOnFindEnd();
                }
                catch (Exception exception)
                {
                    MessageForm.Show(this, null, exception);
                }
            }
        }

        /// <summary>
        /// Appends the formatted limit message to the base caption, with 200 filled into its
        /// placeholder, and then restores the controls as a normal end would.
        /// </summary>
        private void nodeDisplayer_TooManyResults(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.nodeDisplayer_TooManyResults), new object[] { sender, e });
            }
            else
            {
                this.groupBoxResults.Text = this.resultsMessage + " (" +
                    string.Format(Ralvivia.Internationalization.Properties.Resources.ClientFindTooManyResultsMessage, maxResultsDisplayed) + ")";
                updateOnFindEnd();
            }
        }

        /// <summary>
        /// Each path is added to the list on the UI thread as soon as it is reported, so results
        /// appear one by one while the search is still running.
        /// </summary>
        private void nodeDisplayer_ResultFound(INodeDisplayer sender, ITreeViewNodePath path, Icon icon)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ResultFoundHandler(this.nodeDisplayer_ResultFound), new object[] { sender, path, icon });
            }
            else
            {
                try
                {
                    this.nodePathsListControl.AddNode(path, icon);
                }
                catch (Exception exception)
                {
                    MessageForm.Show(this, null, exception);
                }
            }
        }

        /// <summary>
        /// Shared by Stop, FindEnd and TooManyResults. It undoes the searching state so that a new
        /// search can be started.
        /// </summary>
        private void updateOnFindEnd()
        {
            this.textBoxPattern.Enabled = true;
            this.buttonFind.Visible = true;
            this.buttonStop.Visible = false;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
}
