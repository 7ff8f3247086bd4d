/*
 * A dialog that edits an SQL NodeSetDescription through an embedded NodeSetSQLChooserControl,
 * titled according to whether a node set is being loaded or saved. OK saves the control's
 * preferences and closes with OK, Cancel closes with Cancel, and the info button asks a
 * NodeSetHandler for service information and shows it. LoadNodeSet, SaveNodeSet and
 * SaveNodeSetSilent each build a new NodeSetHandler from the description as it is at call time,
 * with this form as the handler's owner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.ClientControls.ControlTools;

namespace Norrizo.Ralvivia.ClientControls.FormTools
{
	public class NodeSetSQLChooserForm : Form
	{
		#region Design

		private Button button1;
		private NodeSetSQLChooserControl nodeSetSQLChooserControl;
		private Button cancelButton;
		private Button buttonGetInfos;
		#endregion Design

		/// <summary>
		/// The getter reads the URI from the control's description, while the setter writes the
		/// control's own URI property.
		/// </summary>
		public string URI
		{
			get{ return nodeSetSQLChooserControl.NodeSetDescription.URI; }
			set{ nodeSetSQLChooserControl.URI = value; }
		}

		public LazyLoadingParams LazyLoadingParams
		{
			get { return nodeSetSQLChooserControl.NodeSetDescription.LazyLoadingParams;}
		}

		public NodeSetDescription NodeSetDescription
		{
			get { return nodeSetSQLChooserControl.NodeSetDescription; }
			set { nodeSetSQLChooserControl.NodeSetDescription = value; }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public NodeSetSQLChooserForm(LoadSaveMode loadSaveMode)
            : this(loadSaveMode, new NodeSetDescription(NodeSetSource.SQL, "", LazyLoadingParams.Default))
		{
			// The Load handler is attached only in this constructor, so a form built with an
			// explicit description does not load preferences.
			Load						+= new EventHandler(NodeSetSQLChooserForm_Load);
		}



		#region Design
		private System.ComponentModel.IContainer components = null;

		#endregion Design

		/// <summary>
		/// Constructor.
		/// </summary>
		public NodeSetSQLChooserForm(LoadSaveMode loadSaveMode, NodeSetDescription nodeSetDescription)
		{
			// Design
			InitializeComponent();
            
			// The mode is set on the control before the description is assigned below.
			nodeSetSQLChooserControl.LoadSaveMode = loadSaveMode;

			// Any other mode keeps the title from the form resources.
			switch(loadSaveMode)
			{
				case LoadSaveMode.Load:
					this.Text = Resources.LoadNodeSetFromTitle;
					break;
				case LoadSaveMode.Save:
					this.Text = Resources.SavingNodeSetToTitle;
					break;
			}

			// Node set full name.
			nodeSetSQLChooserControl.NodeSetDescription = nodeSetDescription;
		}

		/// <summary>
		/// Overridden Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
            
			base.Dispose (disposing);
		}

		/// <summary>
		/// Loads a node set from its sql source. May open a modal dialog if neccesary.
		/// See NodeSetDescription property and NodeSetHandler.LoadNodeSet() method.
		/// </summary>
		public Data.NodeSet LoadNodeSet(string nodeSetName)
		{
			// A fresh handler is made on each call, so edits in the control since the last call
			// are used.
			NodeSetHandler nodeProvider = new NodeSetHandler(this, this.NodeSetDescription);
			return nodeProvider.LoadNodeSet(nodeSetName);
		}

		/// <summary>
		/// Saves the node set. May open a modal dialog if neccesary.
		/// See Source property and NodeSetHandler.SaveNodeSet() method.
		/// </summary>
		public void SaveNodeSet(Data.NodeSet nodeSet, string nodeSetName)
		{
			NodeSetHandler nodeProvider = new NodeSetHandler(this, this.NodeSetDescription);
			nodeProvider.SaveNodeSet(nodeSet, nodeSetName, null);
		}

		public void SaveNodeSetSilent(Data.NodeSet nodeSet, string nodeSetName)
		{
			NodeSetHandler nodeProvider = new NodeSetHandler(this, this.NodeSetDescription);
			// Differs from SaveNodeSet only by the extra true argument passed to the handler.
			nodeProvider.SaveNodeSet(nodeSet, nodeSetName, null, true);
		}

		#region Design

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception from setting the result, saving preferences or closing is logged
				// and not rethrown.
				DialogResult = DialogResult.OK;
				nodeSetSQLChooserControl.SavePreferences();
				Close();
			}
			catch(Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
			catch(Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		private void NodeSetSQLChooserForm_Load(object sender, EventArgs e)
		{
			nodeSetSQLChooserControl.LoadPreferences();
		}

		private void buttonGetInfos_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Failures are logged and also shown to the user as an error message; successful
				// results appear as an information message.
				NodeSetHandler nodeProvider = new NodeSetHandler(this, this.NodeSetDescription);

				MessageForm.Show(this, 
					Resources.ServiceInformationsTitle,
					nodeProvider.GetServiceInformations().ToString(),
					MessageFormLevel.Information);
			}
			catch(Exception ex)
			{
				Log.CodeError(ex);
				MessageForm.Show(this, 
					Resources.ErrorGettingNodeSetInformationsTitle,
					ex);
			}
		}

		/// <summary>
		/// Design method - do not modify.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NodeSetSQLChooserForm));
			this.button1 = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.nodeSetSQLChooserControl = new Norrizo.Ralvivia.ClientControls.ControlTools.NodeSetSQLChooserControl();
			this.buttonGetInfos = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Apply;
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// nodeSetSQLChooserControl
			// 
			resources.ApplyResources(this.nodeSetSQLChooserControl, "nodeSetSQLChooserControl");
			this.nodeSetSQLChooserControl.Name = "nodeSetSQLChooserControl";
			// 
			// buttonGetInfos
			// 
			resources.ApplyResources(this.buttonGetInfos, "buttonGetInfos");
			this.buttonGetInfos.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Info_16;
			this.buttonGetInfos.Name = "buttonGetInfos";
			this.buttonGetInfos.UseVisualStyleBackColor = true;
			this.buttonGetInfos.Click += new System.EventHandler(this.buttonGetInfos_Click);
			// 
			// NodeSetSQLChooserForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonGetInfos);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.nodeSetSQLChooserControl);
			this.Controls.Add(this.button1);
			this.Name = "NodeSetSQLChooserForm";
			this.ResumeLayout(false);
		}
		#endregion Design
	}
}
