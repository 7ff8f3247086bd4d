using System;
using System.Collections.Generic;
using System.Linq;
namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
	public class ExportForm : System.Windows.Forms.Form
	{
		private const int comboBoxMaxWidth = 800;

    private TreeViewAndGridControl treeViewAndGrid;
    private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet ruleSet;
    private Norrizo.Ralvivia.RuleSetProcessor.IGenericIconManager iconManager;
    private Norrizo.Ralvivia.WritableNodeSet.IWritableNodeBaptizer nodeBaptizer;
    private Norrizo.Ralvivia.Expression.ExpressionParser parser;
    private Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet writableNodeSet
    {
      get
      {
        return ruleSet.WritableNodeSet;
      }
    }
    private Norrizo.Ralvivia.WritableNodeSet.HeapNode roleNode;
    private Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiWayExplorer guiWayExplorer;
    private Norrizo.Ralvivia.RuleSetProcessor.ComboBoxBehavior comboBoxBehavior = Norrizo.Ralvivia.RuleSetProcessor.ComboBoxBehavior.AlwaysFill;
    private Norrizo.Ralvivia.ClientControls.SingleComboBoxControl selectKindComboBoxControl;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

    public ExportForm(TreeViewAndGridControl treeViewAndGrid,
                      Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet ruleSet,
                      Norrizo.Ralvivia.RuleSetProcessor.IGenericIconManager iconManager,
                      Norrizo.Ralvivia.WritableNodeSet.IWritableNodeBaptizer nodeBaptizer,
                      Norrizo.Ralvivia.Expression.ExpressionParser parser,
                      Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiWayExplorer guiWayExplorer,
                      Norrizo.Ralvivia.WritableNodeSet.HeapNode roleNode)
    {
			InitializeComponent();

      this.treeViewAndGrid = treeViewAndGrid;
      this.ruleSet = ruleSet;
      this.iconManager = iconManager;
      this.nodeBaptizer = nodeBaptizer;
      this.parser = parser;
      this.guiWayExplorer = guiWayExplorer;
      this.roleNode = roleNode;
      
      selectKindComboBoxControl = new Norrizo.Ralvivia.ClientControls.SingleComboBoxControl(0);
      System.Windows.Forms.Control selectKindMainConbtrol = selectKindComboBoxControl.MainControl;
      selectKindMainConbtrol.Dock = System.Windows.Forms.DockStyle.Fill;

      initFillingWithKind();

      selectKindComboBoxControl.Visible = true;
      groupBox1.Controls.Add(selectKindMainConbtrol);
    }

    private void initFillingWithKind()
    {
      List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = new List<Norrizo.Ralvivia.WritableNodeSet.Node>();

      foreach (Norrizo.Ralvivia.TypedRuleSet.BaseKind baseKind in guiWayExplorer.RsBaseKinds) {
        foreach (Norrizo.Ralvivia.TypedRuleSet.Kind durableKind in baseKind.GetAllModeKinds) {
          nodes.Add(durableKind.Node);
        }
      }

      fillComboBox(writableNodeSet.FindKind("Kind"), nodes.ToArray());
    }

    private void fillComboBox(Norrizo.Ralvivia.WritableNodeSet.Kind kind,
                              Norrizo.Ralvivia.WritableNodeSet.Node[] nodes)
    {
      ExternalFunctions.ExportIconManager expIconManager = new ExternalFunctions.ExportIconManager(writableNodeSet.NodeSet,
                                                                                                    iconManager);

      this.selectKindComboBoxControl.Init(kind, null,
                                          expIconManager,
                                          nodeBaptizer,
                                          null,
                                          this.treeViewAndGrid,
                                          parser,
                                          comboBoxBehavior,
                                          null, 
                                          roleNode,
                                          false,
                                          false);

      selectKindComboBoxControl.UpdateNodes(nodes);
    }
    private void exportAllNodes_Click(object sender, EventArgs e)
    {
      Norrizo.Ralvivia.WritableNodeSet.Kind kind = this.getSelectedKind();

      if (kind != null) {
        treeViewAndGrid.ExportAllNodesOfKind(kind);
        this.Close();
      }
    }

    private void exportSubtreesForAllNodes_Click(object sender, EventArgs e)
    {
      Norrizo.Ralvivia.WritableNodeSet.Kind kind = this.getSelectedKind();

      if (kind != null) {
        treeViewAndGrid.ExportAllNodesAndSubtreesOfKind(kind);
        this.Close();
      }
    }

    private Norrizo.Ralvivia.WritableNodeSet.Kind getSelectedKind()
    {
      Norrizo.Ralvivia.WritableNodeSet.Node node = selectKindComboBoxControl.SelectedNode;

      if (node != null) {
        try {
          string kindText = (string)((Norrizo.Ralvivia.WritableNodeSet.TreeNode)node).Key;
          Norrizo.Ralvivia.WritableNodeSet.Kind kind = this.writableNodeSet.FindKind(kindText);

          return kind;
        }
        catch (Exception exc) {
          throw new ApplicationException("Selected Kind is not valid.", exc);
        }
      } else {
        return null;
      }
    }

    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);

      selectKindComboBoxControl.Focus();
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm));
      this.ExportForm_CancelButton = new System.Windows.Forms.Button();
      this.ExportSubtreesForAllNodes = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.ExportAllNodes = new System.Windows.Forms.Button();
      this.labelExportText = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // ExportForm_CancelButton
      // 
      this.ExportForm_CancelButton.AccessibleDescription = null;
      this.ExportForm_CancelButton.AccessibleName = null;
      resources.ApplyResources(this.ExportForm_CancelButton, "ExportForm_CancelButton");
      this.ExportForm_CancelButton.BackgroundImage = null;
      this.ExportForm_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ExportForm_CancelButton.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ExportForm_CancelButton.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Exit;
      this.ExportForm_CancelButton.Name = "ExportForm_CancelButton";
      this.ExportForm_CancelButton.UseVisualStyleBackColor = true;
      // 
      // ExportSubtreesForAllNodes
      // 
      this.ExportSubtreesForAllNodes.AccessibleDescription = null;
      this.ExportSubtreesForAllNodes.AccessibleName = null;
      resources.ApplyResources(this.ExportSubtreesForAllNodes, "ExportSubtreesForAllNodes");
      this.ExportSubtreesForAllNodes.BackgroundImage = null;
      this.ExportSubtreesForAllNodes.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ExportSubtreesForAllNodes.Name = "ExportSubtreesForAllNodes";
      this.ExportSubtreesForAllNodes.UseVisualStyleBackColor = true;
      this.ExportSubtreesForAllNodes.Click += new System.EventHandler(this.exportSubtreesForAllNodes_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.AccessibleDescription = null;
      this.groupBox1.AccessibleName = null;
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.BackgroundImage = null;
      this.groupBox1.Font = null;
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // ExportAllNodes
      // 
      this.ExportAllNodes.AccessibleDescription = null;
      this.ExportAllNodes.AccessibleName = null;
      resources.ApplyResources(this.ExportAllNodes, "ExportAllNodes");
      this.ExportAllNodes.BackgroundImage = null;
      this.ExportAllNodes.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ExportAllNodes.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Export;
      this.ExportAllNodes.Name = "ExportAllNodes";
      this.ExportAllNodes.UseVisualStyleBackColor = true;
      this.ExportAllNodes.Click += new System.EventHandler(this.exportAllNodes_Click);
      // 
      // labelExportText
      // 
      this.labelExportText.AccessibleDescription = null;
      this.labelExportText.AccessibleName = null;
      resources.ApplyResources(this.labelExportText, "labelExportText");
      this.labelExportText.Font = null;
      this.labelExportText.Name = "labelExportText";
      // 
      // ExportForm
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.BackgroundImage = null;
      this.CancelButton = this.ExportForm_CancelButton;
      this.Controls.Add(this.labelExportText);
      this.Controls.Add(this.ExportForm_CancelButton);
      this.Controls.Add(this.ExportAllNodes);
      this.Controls.Add(this.ExportSubtreesForAllNodes);
      this.Controls.Add(this.groupBox1);
      this.Font = null;
      this.ForeColor = System.Drawing.SystemColors.ControlText;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ExportForm";
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
      this.PerformLayout();

		}

		#endregion
    private System.Windows.Forms.Button ExportForm_CancelButton;
    private System.Windows.Forms.Button ExportSubtreesForAllNodes;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button ExportAllNodes;
    private System.Windows.Forms.Label labelExportText;

	}
}
