/*
 * Shows, as a tree, every node that deleting the given nodes would cascade to, so the user can
 * confirm or cancel. Init has to be called before the form is shown. It opens one read transaction
 * and walks each deleted node recursively through DeleteCascadeNodes. The walk shares a visited
 * dictionary across all starting nodes and keeps its call count in the shownNodesCount field. It
 * adds entries only for tree and link nodes, and throws if a frozen node is reached. OK and Cancel
 * set DialogResult and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using TreeNode = System.Windows.Forms.TreeNode;
using HeapNode = Norrizo.Ralvivia.Data.HeapNode;
using LinkNode = Norrizo.Ralvivia.Data.LinkNode;
using Node = Norrizo.Ralvivia.Data.Node;

namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// Lists every node a delete would cascade to, and fails if any of them is frozen.
    /// </summary>
    public class FormConfirmDelete : Form
    {
        private Label label1;
        private TreeView treeView;
        private Button buttonOk;
        private Button buttonCancel;
        /// <summary>
        /// Counts buildTreeView calls during the current Init; every recursive call reads and
        /// increments this one field.
        /// </summary>
        private int shownNodesCount = 0;
        private IGenericIconManager iconManager;
        private IWritableNodeBaptizer nodeTextBaptizer;
        /// <summary>
        /// Passed to GetNodeLabel as its first argument when each visible entry's text is built.
        /// </summary>
        public HeapNode dRoleNode;

        private System.ComponentModel.IContainer components = null;

        public FormConfirmDelete()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfirmDelete));
            this.label1 = new System.Windows.Forms.Label();
            this.treeView = new System.Windows.Forms.TreeView();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // treeView
            // 
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.Name = "treeView";
            this.treeView.ShowNodeToolTips = true;
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Apply;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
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
            // FormConfirmDelete
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfirmDelete";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Events

        /// <summary>
        /// Setting DialogResult to OK before closing is what lets a ShowDialog caller tell
        /// confirmation from Cancel.
        /// </summary>
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception exc)
            {
                // Errors raised while closing are logged rather than propagated out of the click
                // handler.
                Tools.Common.Log.CodeError(exc);
            }
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            catch (Exception exc)
            {
                Tools.Common.Log.CodeError(exc);
            }
        }

        #endregion

        #region Displaying

        /// <summary>
        /// The icon manager, baptizer and node are kept in fields because buildTreeView and
        /// initGuiTreeNode read them during the recursion.
        /// </summary>
        public void Init(WritableNodeSet.WritableNodeSet writableNodeSet, List<Node> deletedNodes, IGenericIconManager iconManager, IWritableNodeBaptizer nodeTextBaptizer, HeapNode dRoleNode)
        {
            this.iconManager = iconManager;
            this.nodeTextBaptizer = nodeTextBaptizer;
            this.dRoleNode = dRoleNode;

            // Each Init creates a fresh image list; 32-bit depth keeps the icons' alpha channel.
            treeView.ImageList = new ImageList();
            treeView.ImageList.ColorDepth = ColorDepth.Depth32Bit;

            // Cascades can form cycles; each node is expanded only once.
            Dictionary<Node, object> visited = new Dictionary<Node, object>(); //For cyclic graph

            // Exceeding the node limit stops the walk silently, and the tree shows only what was
            // built so far.
            try
            {
                // The transaction is disposed on every exit, before the catch below runs.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
                {
                    foreach(Node deletedNode in deletedNodes)
                    {
                        this.buildTreeView(deletedNode, treeView.Nodes, visited, transaction);
                    }
                }
            }
            catch (ApplicationErrorException)
            {
                // The counter tells the limit error apart from other errors of this type. Below
                // 10000, for example on a frozen node, the error is rethrown. At 10000 it is
                // dropped. The frozen check runs after the limit check, so a frozen-node error
                // always arrives with a count under 10000.
                if (shownNodesCount < 10000)
                {
                    throw;
                }
            }
            finally
            {
                // Reset so a later Init starts counting from zero again.
                shownNodesCount = 0;
            }

            // Only the top level is expanded, since the depth runs from 0 to below 1.
            expandFirstNodes(treeView.Nodes, 0, 1);
        }

        private void buildTreeView(Node currentNode, TreeNodeCollection parent, Dictionary<Node, object> visited, BaseTransaction transaction)
        {
            // Counted before the visited check, so repeated visits also count toward the limit.
            this.shownNodesCount++;

            // Stops after 10000 calls to keep large cascades from hanging the dialog.
            if (shownNodesCount >= 10000)
            {
                throw new ApplicationErrorException("PerformanceLimitCount");
            }

            if (visited.ContainsKey(currentNode))
            {
                return;
            }

            // The node is marked before its children are walked, so a cycle leading back to it
            // stops at the ContainsKey check.
            visited.Add(currentNode, null);

            // A frozen node anywhere in the cascade aborts the whole dialog; the caller gets the
            // error and its suggestion.
            if (currentNode.IsFrozen(transaction))
            {
                ApplicationErrorException e = new ApplicationErrorException("CannotDeleteFrozenNode", currentNode);
                // Falls back to the string identifier when the node has no name.
                e.AddSuggestion(string.Format(Internationalization.Properties.Resources.CannotDeleteFrozenNodeSuggestion, 
                    nodeTextBaptizer.GetNodeName(currentNode, transaction) ?? currentNode.GetStringIdentifier(null, transaction)));
                throw e;
            }

            // Only these node kinds get a visible entry; the children of other kinds attach to the
            // nearest shown ancestor.
            if ((currentNode is Data.TreeNode) || (currentNode is LinkNode))
            {
                TreeNode guiTreeNode = new TreeNode();
                parent.Add(guiTreeNode);
                // Reassigning parent makes this node's cascade children nest under the new entry;
                // for other kinds, parent stays the caller's collection.
                parent = guiTreeNode.Nodes;
                this.initGuiTreeNode(currentNode, guiTreeNode, transaction);
            }

            // Recursion depth follows the cascade depth, and the shared counter caps the whole
            // walk at 10000 calls.
            foreach (Node node in currentNode.DeleteCascadeNodes(transaction))
            {
                this.buildTreeView(node, parent, visited, transaction);
            }
        }

        private void initGuiTreeNode(Node currentNode, TreeNode guiTreeNode, BaseTransaction transaction)
        {
            guiTreeNode.Text = nodeTextBaptizer.GetNodeLabel(dRoleNode, currentNode, transaction);
            string name = currentNode.ToString();
            // The image key is the node's ToString, so nodes with equal strings share one key.
            this.treeView.ImageList.Images.Add(name, this.iconManager.GetIcon(currentNode, transaction));
            guiTreeNode.ImageKey = name;
            guiTreeNode.SelectedImageKey = name;
            // The identifier shows as a tooltip because ShowNodeToolTips is enabled in
            // InitializeComponent.
            guiTreeNode.ToolTipText = currentNode.GetStringIdentifier(null, transaction);
        }

        /// <summary>
        /// Expands each entry whose depth is below maxDeepth. With 0 and 1, top-level entries
        /// expand, and the calls on their children return at once because 1 &gt;= 1.
        /// </summary>
        private static void expandFirstNodes(TreeNodeCollection current, int currentDeepth, int maxDeepth)
        {
            if (currentDeepth >= maxDeepth)
            {
                return;
            }
            foreach (TreeNode guiNode in current)
            {
                guiNode.Expand();
                expandFirstNodes(guiNode.Nodes, currentDeepth + 1, maxDeepth);
            }
        }

        #endregion
    }
}
