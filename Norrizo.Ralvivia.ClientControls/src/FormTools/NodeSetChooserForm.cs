/*
 * Dialog that lets the user pick where a node set comes from: an XML file path typed or browsed
 * into a combo box, or a SQL source set through an embedded NodeSetSQLChooserControl. Two radio
 * buttons choose the source, and each handler keeps the other button and the matching group box in
 * step. The NodeSetDescription property assembles a fresh description from whichever source is
 * active, and the load, save and information actions each build a NodeSetHandler from it.
 * Confirming with OK appends the chosen file path or SQL URI to a history in application settings,
 * which the constructor replays into the combo box.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.ClientControls.ControlTools;

using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;

using sp = Norrizo.Ralvivia.Internationalization.Properties;

namespace Norrizo.Ralvivia.ClientControls.FormTools
{
    public class NodeSetChooserForm : Form
    {
        #region Members
        private Button buttonOK;
        private RadioButton radioButtonFromFile;
        private RadioButton radioButtonfromSQL;
        private GroupBox groupBoxfromFile;
        private Button buttonFileChooser;
        private GroupBox groupBoxfromSQL;
        private NodeSetSQLChooserControl nodeSetSQLChooserControl;
        private Button buttonCancel;
        private ComboBox comboBoxFile;
        private Button buttonGetInfos;
        #endregion
        #region Constructeurs / Destructeurs
        /// <summary>
        /// Falls back to NodeSetDescription.Default when the caller gives no description.
        /// </summary>
        public NodeSetChooserForm(LoadSaveMode loadSaveMode)
            : this(loadSaveMode, NodeSetDescription.Default)
        {
        }
        public NodeSetChooserForm(LoadSaveMode loadSaveMode, NodeSetDescription nodeSetDescription)
        {
            this.InitializeComponent();

            nodeSetSQLChooserControl.NodeSetDescription = nodeSetDescription;
            nodeSetSQLChooserControl.LoadSaveMode = loadSaveMode;

            // On restitue l'historique
            if (Properties.Settings.Default.NodeSetFileHistory != null)
            {
                ArrayList arrayList = new ArrayList(Properties.Settings.Default.NodeSetFileHistory);
                arrayList.Reverse();
                foreach (string item in arrayList)
                {
                    if (!String.IsNullOrEmpty(item))
                    {
                        comboBoxFile.Items.Add(item);
                    }
                }
            }
            // Preselects the most recent path; the description applied at the end of the
            // constructor can still replace it.
            if (comboBoxFile.Items.Count != 0)
            {
                comboBoxFile.Text = (string)comboBoxFile.Items[0];
            }

            switch (loadSaveMode)
            {
                case LoadSaveMode.Load:
                    this.Text = sp.Resources.LoadNodeSetFromTitle;
                    break;
                
                case LoadSaveMode.Save:
                    this.Text = sp.Resources.SavingNodeSetToTitle;
                    break;
                
                case LoadSaveMode.Both:
                    this.Text = sp.Resources.ChooseNodeSetTitle;
                    break;
            }

            // Applied last so that a file description's URI wins over the history default and the
            // radio buttons show its source.
            this.NodeSetDescription = nodeSetDescription;
        }
        #endregion
        #region Propriétés publiques

        public NodeSetDescription NodeSetDescription
        {
            get
            {
                // Each read builds a new description from the current controls, so Source, URI,
                // DisplayableURI and IsEmpty each rebuild it.
                NodeSetDescription result = new NodeSetDescription();
                NodeSetDescription sqlDescription = nodeSetSQLChooserControl.NodeSetDescription;
                result.Source = radioButtonFromFile.Checked ? NodeSetSource.XML : NodeSetSource.SQL;
                // In file mode the URI is the combo box text as typed, even if empty; lazy-loading
                // parameters and the connection-string display flag come from the SQL chooser
                // whatever the source.
                result.URI = result.Source == NodeSetSource.XML ? comboBoxFile.Text : sqlDescription.URI;
                result.LazyLoadingParams = sqlDescription.LazyLoadingParams;
                result.DisplayConnectionStringAsFields = sqlDescription.DisplayConnectionStringAsFields;
                return result;
            }
            set
            {
                // Changing a button's Checked fires its handler, which sets the other button to
                // the opposite state; a file description only sets the combo text, while any other
                // is handed whole to the SQL chooser.
                radioButtonFromFile.Checked = value.Source == NodeSetSource.XML;
                radioButtonfromSQL.Checked = value.Source == NodeSetSource.SQL;
                if (value.Source == NodeSetSource.XML)
                {
                    comboBoxFile.Text = value.URI;
                }
                else
                {
                    nodeSetSQLChooserControl.NodeSetDescription = value;
                }
            }
        }

        public NodeSetSource Source
        {
            get { return this.NodeSetDescription.Source; }
        }

        public string URI
        {
            get { return this.NodeSetDescription.URI; }
        }

        public string DisplayableURI
        {
            get { return this.NodeSetDescription.DisplayableURI; }
        }

        public bool IsEmpty
        {
            get { return this.NodeSetDescription.IsEmpty; }
        }

        #endregion
        #region Code généré par le Concepteur Windows Form
        
        /// <summary>
        /// Nettoyage des ressources utilisées.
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

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        /// 
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout: file mode starts checked, Cancel returns DialogResult.Cancel, and Enter
        /// and Esc are bound to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodeSetChooserForm));
            NodeSetDescription nodeSetDescription1 = new NodeSetDescription();
            this.buttonOK = new System.Windows.Forms.Button();
            this.radioButtonfromSQL = new System.Windows.Forms.RadioButton();
            this.groupBoxfromFile = new System.Windows.Forms.GroupBox();
            this.comboBoxFile = new System.Windows.Forms.ComboBox();
            this.buttonFileChooser = new System.Windows.Forms.Button();
            this.groupBoxfromSQL = new System.Windows.Forms.GroupBox();
            this.nodeSetSQLChooserControl = new Norrizo.Ralvivia.ClientControls.ControlTools.NodeSetSQLChooserControl();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.radioButtonFromFile = new System.Windows.Forms.RadioButton();
            this.buttonGetInfos = new System.Windows.Forms.Button();
            this.groupBoxfromFile.SuspendLayout();
            this.groupBoxfromSQL.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Apply;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // radioButtonfromSQL
            // 
            resources.ApplyResources(this.radioButtonfromSQL, "radioButtonfromSQL");
            this.radioButtonfromSQL.Name = "radioButtonfromSQL";
            this.radioButtonfromSQL.UseVisualStyleBackColor = true;
            this.radioButtonfromSQL.CheckedChanged += new System.EventHandler(this.radioButtonfromSQL_CheckedChanged);
            // 
            // groupBoxfromFile
            // 
            resources.ApplyResources(this.groupBoxfromFile, "groupBoxfromFile");
            this.groupBoxfromFile.Controls.Add(this.comboBoxFile);
            this.groupBoxfromFile.Controls.Add(this.buttonFileChooser);
            this.groupBoxfromFile.Name = "groupBoxfromFile";
            this.groupBoxfromFile.TabStop = false;
            // 
            // comboBoxFile
            // 
            resources.ApplyResources(this.comboBoxFile, "comboBoxFile");
            this.comboBoxFile.FormattingEnabled = true;
            this.comboBoxFile.Name = "comboBoxFile";
            // 
            // buttonFileChooser
            // 
            resources.ApplyResources(this.buttonFileChooser, "buttonFileChooser");
            this.buttonFileChooser.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.folder;
            this.buttonFileChooser.Name = "buttonFileChooser";
            this.buttonFileChooser.UseVisualStyleBackColor = true;
            this.buttonFileChooser.Click += new System.EventHandler(this.buttonFileChooser_Click);
            // 
            // groupBoxfromSQL
            // 
            resources.ApplyResources(this.groupBoxfromSQL, "groupBoxfromSQL");
            this.groupBoxfromSQL.Controls.Add(this.nodeSetSQLChooserControl);
            this.groupBoxfromSQL.Name = "groupBoxfromSQL";
            this.groupBoxfromSQL.TabStop = false;
            // 
            // nodeSetSQLChooserControl
            // 
            resources.ApplyResources(this.nodeSetSQLChooserControl, "nodeSetSQLChooserControl");
            this.nodeSetSQLChooserControl.LoadSaveMode = Norrizo.Ralvivia.ClientControls.ControlTools.LoadSaveMode.Load;
            this.nodeSetSQLChooserControl.Name = "nodeSetSQLChooserControl";
            this.nodeSetSQLChooserControl.NodeSetDescription = nodeSetDescription1;
            this.nodeSetSQLChooserControl.URI = "";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // radioButtonFromFile
            // 
            resources.ApplyResources(this.radioButtonFromFile, "radioButtonFromFile");
            this.radioButtonFromFile.Checked = true;
            this.radioButtonFromFile.Name = "radioButtonFromFile";
            this.radioButtonFromFile.TabStop = true;
            this.radioButtonFromFile.UseVisualStyleBackColor = true;
            this.radioButtonFromFile.CheckedChanged += new System.EventHandler(this.radioButtonFromFile_CheckedChanged);
            // 
            // buttonGetInfos
            // 
            resources.ApplyResources(this.buttonGetInfos, "buttonGetInfos");
            this.buttonGetInfos.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Info_16;
            this.buttonGetInfos.Name = "buttonGetInfos";
            this.buttonGetInfos.UseVisualStyleBackColor = true;
            this.buttonGetInfos.Click += new System.EventHandler(this.buttonGetInfos_Click);
            // 
            // NodeSetChooserForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonGetInfos);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxfromSQL);
            this.Controls.Add(this.groupBoxfromFile);
            this.Controls.Add(this.radioButtonfromSQL);
            this.Controls.Add(this.radioButtonFromFile);
            this.Controls.Add(this.buttonOK);
            this.Name = "NodeSetChooserForm";
            this.groupBoxfromFile.ResumeLayout(false);
            this.groupBoxfromSQL.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
        #region méthodes publiques
        /// <summary>
        /// Each action builds a NodeSetHandler from the description as the controls stand at call
        /// time, passing this form along with it.
        /// </summary>
        public NodeSet LoadNodeSet(string nodeSetName)
        {
            NodeSetHandler nodeSetHandler = new NodeSetHandler(this, this.NodeSetDescription);
            return nodeSetHandler.LoadNodeSet(nodeSetName);
        }

        /// <summary>
        /// Passes false as the last argument, where SaveNodeSetSilent passes true and discards the
        /// returned FileLock.
        /// </summary>
        public FileLock SaveNodeSet(NodeSet nodeSet, string nodeSetName, FileLock fileLock)
        {
            NodeSetHandler nodeSetHandler = new NodeSetHandler(this, this.NodeSetDescription);
            return nodeSetHandler.SaveNodeSet(nodeSet, nodeSetName, fileLock, false);
        }
        public void SaveNodeSetSilent(NodeSet nodeSet, string nodeSetName, FileLock fileLock)
        {
            NodeSetHandler nodeSetHandler = new NodeSetHandler(this, this.NodeSetDescription);
            nodeSetHandler.SaveNodeSet(nodeSet, nodeSetName, fileLock, true);
        }
        #endregion
        #region Events

        /// <summary>
        /// Each state enables only the matching group box; the two handlers call into each other
        /// through Checked, and this stops once a button already holds the requested value, since
        /// CheckedChanged fires only on a change.
        /// </summary>
        private void radioButtonFromFile_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonFromFile.Checked)
            {
                radioButtonfromSQL.Checked = false;
                groupBoxfromFile.Enabled = true;
                groupBoxfromSQL.Enabled = false;
            }
            else
            {
                radioButtonfromSQL.Checked = true;
                groupBoxfromFile.Enabled = false;
                groupBoxfromSQL.Enabled = true;
            }
        }

        private void radioButtonfromSQL_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonfromSQL.Checked)
            {
                radioButtonFromFile.Checked = false;
                groupBoxfromFile.Enabled = false;
                groupBoxfromSQL.Enabled = true;
            }
            else
            {
                radioButtonFromFile.Checked = true;
                groupBoxfromFile.Enabled = true;
                groupBoxfromSQL.Enabled = false;
            }
        }

        /// <summary>
        /// The combo box changes only when the user confirms the file dialog.
        /// </summary>
        private void buttonFileChooser_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                comboBoxFile.Text = fileDialog.FileName;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            // On rafraichit l'historique
            if (radioButtonFromFile.Checked)
            {
                if (Properties.Settings.Default.NodeSetFileHistory == null)
                {
                    Properties.Settings.Default.NodeSetFileHistory = new StringCollection();
                }
                // The combo text is recorded as it stands, which may be empty; the constructor
                // skips empty entries when replaying.
                if (!Properties.Settings.Default.NodeSetFileHistory.Contains(comboBoxFile.Text))
                {
                    Properties.Settings.Default.NodeSetFileHistory.Add(comboBoxFile.Text);
                    Properties.Settings.Default.Save();
                }
            }
            else
            {
                if (Properties.Settings.Default.NodeSetConnectionStringHistory == null)
                {
                    Properties.Settings.Default.NodeSetConnectionStringHistory = new StringCollection();
                }
                // The SQL history records the chooser's URI property rather than the assembled
                // description's.
                if (!Properties.Settings.Default.NodeSetConnectionStringHistory.Contains(this.nodeSetSQLChooserControl.URI))
                {
                    Properties.Settings.Default.NodeSetConnectionStringHistory.Add(this.nodeSetSQLChooserControl.URI);
                    Properties.Settings.Default.Save();
                }
            }
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonGetInfos_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure, whether building the handler or fetching the information, is shown
                // in an error dialog instead of propagating.
                NodeSetHandler nodeSetHandler = new NodeSetHandler(this, this.NodeSetDescription);
                MessageForm.Show(this, sp.Resources.ServiceInformationsTitle, nodeSetHandler.GetServiceInformations().ToString(), MessageFormLevel.Information);
                             
            }
            catch (Exception exc)
            {
                MessageForm.Show(this, sp.Resources.ErrorGettingNodeSetInformationsTitle, exc);
            }
        }
        #endregion
	}
}
