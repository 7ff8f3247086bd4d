/*
 * A modal dialog that lets the user pick which kind to insert, either from a flat list of the
 * allowed kinds or from a tree of mode kinds under the main kind. The constructor enables the tree
 * toggle and fills the header and the list. Selecting an item in whichever view is visible sets
 * kindToInsert, which enables Validate. Validate, reached by button, Enter or double-click, closes
 * the dialog with the Validate response only when a kind is chosen, while Cancel clears the
 * choice. Switching views rebuilds the newly shown view and reselects the current choice. Callers
 * read Response and KindToInsert after the dialog closes.
 */
using System.Windows.Forms;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using SystemAttribute=System.Attribute;
using DataKind=Norrizo.Ralvivia.Data.Kind;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using System.Collections.Generic;
using TreeNode = System.Windows.Forms.TreeNode;
using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// Apparait lorsqu'on demande à insérer une fiche dont les sous-espèces n'ont pas les mems propriétés.
    /// </summary>
    public class OnlyInsertorForm : Form
    {
        /// <summary>
        /// Root of the tree view; its node set also provides the transactions opened when a view is
        /// rebuilt.
        /// </summary>
        Kind mainKind;
        /// <summary>
        /// Holds the list passed to the constructor by reference, so the dialog sees any later
        /// change the caller makes to it.
        /// </summary>
        List<Kind> allowedKinds;
        /// <summary>
        /// Null until a valid item is selected. The Validate button's enabled state follows it.
        /// </summary>
        Kind kindToInsert = null;
        /// <summary>
        /// Starts as Cancel, so closing the window any other way than Validate reports Cancel.
        /// </summary>
        UserAction response = UserAction.Cancel;
        IGuiVertex vertex;
        IGenericIconManager iconManager;
        IKindBaptizer kindBaptizer;
        /// <summary>
        /// Set while the tree is built to the node whose kind matches kindToInsert, so it can be
        /// selected once every node exists.
        /// </summary>
        TreeNode nodeToSelect = null;
        public Kind KindToInsert { get { return kindToInsert; } }
        /// <summary>
        /// Réponse donnée à cette boite modale.
        /// </summary>
        public UserAction Response { get { return response; } }

        public enum UserAction { Cancel, Validate }

        /// <summary>
        /// Constructeur
        /// </summary>
        public OnlyInsertorForm(Kind mainKind, List<Kind> modeKinds, IGuiVertex vertex, IGenericIconManager iconManager, IKindBaptizer kindBaptizer, BaseTransaction transaction)
        {
            InitializeComponent();
            // The tree toggle starts disabled. Because && binds tighter than ||, the loop enables
            // it as soon as one kind is neither a base kind nor has exactly one core kind that is
            // a base kind.
            checkBoxShowTreeView.Enabled = false;
            foreach(Kind k in modeKinds)
                if (!(k.IsBaseKind || k.Kind_.GetCoreKinds(transaction).Count == 1 && (k.Kind_.GetCoreKinds(transaction))[0].IsBaseKind))
                    {
                        checkBoxShowTreeView.Enabled = true;
                        break;
                    }
            this.vertex = vertex;
            allowedKinds = modeKinds;
            this.iconManager = iconManager;
            this.kindBaptizer = kindBaptizer;
            // mainKind must be set here before any tree rebuild uses it.
            init(mainKind, transaction);
            initListBox(transaction);
        }
        void init(Kind mainKind, BaseTransaction transaction)
        {
            this.mainKind = mainKind;
            labelHeader.Text = Resources.OnlyInsertorChooseAMode + kindBaptizer.GetName(mainKind, vertex, transaction);
        }

        void initListBox(BaseTransaction transaction)
        {
            listBox.Items.Clear();
            // A new ImageList on every fill keeps image indices aligned with the items. Each index
            // is read before its image is added, so the third kind gets image 2.
            listBox.ImageList = new ImageList();
            listBox.ImageList.ColorDepth = ColorDepth.Depth32Bit;
            foreach (Kind k in allowedKinds)
            {
                string name = kindBaptizer.GetName(k, vertex, transaction);
                int index = listBox.ImageList.Images.Count;
                listBox.ImageList.Images.Add(iconManager.GetPluralIcon(k, transaction));
                ImageSuppliedListBoxItem item = new ImageSuppliedListBoxItem(name, index, k);
                listBox.Items.Add(item);
                // Reselects the current choice after a rebuild. In the constructor kindToInsert is
                // still null, so nothing is selected.
                if (kindToInsert != null && kindToInsert.Equals(k))
                    listBox.SelectedItem = item;
            }
        }

        void initTreeView()
        {
            nodeToSelect = null;
            treeView.Nodes.Clear();
            treeView.ImageList = new ImageList();
            treeView.ImageList.ColorDepth = ColorDepth.Depth32Bit;
            // The read transaction covers the whole recursive build and is disposed right after
            // it.
            using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(mainKind.Kind_.NodeSet)
                )
                treeView.Nodes.AddRange(initTreeViewNode(mainKind, transaction).ToArray());
            if (nodeToSelect != null)
            {
                // If the tree is still hidden at this point, treeView_AfterSelect ignores this
                // selection and kindToInsert keeps its value.
                treeView.SelectedNode = nodeToSelect;
            }
        }

        /// <summary>
        /// Recursively builds one node per mode kind of coreKind that canInsertCoreKind accepts. A
        /// rejected mode kind is dropped together with all the mode kinds below it. Each node holds
        /// the converted kind in its Tag and uses the last image added.
        /// </summary>
        private List<TreeNode> initTreeViewNode(Kind coreKind, BaseTransaction transaction)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            foreach (DataKind modeKind in coreKind.Kind_.GetModeKinds(transaction))
                if (canInsertCoreKind(modeKind, transaction))
                {
                    Kind modeVertexKind = coreKind.WritableNodeSet.Convert(modeKind);
                    TreeNode node = new TreeNode();
                    treeView.ImageList.Images.Add(iconManager.GetPluralIcon(modeVertexKind, transaction));
                    node.ImageIndex = treeView.ImageList.Images.Count - 1;
                    node.SelectedImageIndex = node.ImageIndex;
                    node.Text = kindBaptizer.GetName(modeVertexKind, vertex, transaction);
                    node.Tag = modeVertexKind;
                    node.Nodes.AddRange(initTreeViewNode(modeVertexKind, transaction).ToArray());
                    nodes.Add(node);
                    if (kindToInsert != null && kindToInsert.Equals(modeVertexKind))
                    {
                        nodeToSelect = node;
                    }
                }
            return nodes;
        }

        /// <summary>
        /// Returns true when at least one allowed kind's Is reports true for the given kind. With
        /// an empty allowed list nothing qualifies, so the tree stays empty.
        /// </summary>
        bool canInsertCoreKind(DataKind dataCoreKind, BaseTransaction transaction)
        {
            foreach (Kind k in allowedKinds)
            {
                if (k.Kind_.Is(dataCoreKind, transaction))
                    return true;
            }
            return false;
        }

        private void buttonValidate_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Double-clicks are routed here as well, so with nothing chosen the call does
                // nothing.
                if (kindToInsert != null)
                {
                    response = UserAction.Validate;
                    Close();
                }
            }
            catch (System.Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                response = UserAction.Cancel;
                // The choice is cleared so the caller reads null along with Cancel.
                kindToInsert = null;
                Close();
            }
            catch (System.Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Selections made while the tree is hidden, such as during a rebuild, are ignored.
                if (treeView.Visible)
                {
                    kindToInsert = null;
                    TreeNode selectedNode = treeView.SelectedNode;
                    if (selectedNode != null)
                    {
                        Kind mode = (Kind)selectedNode.Tag;
                        // Abstract kinds can be shown and expanded but not chosen. Selecting one
                        // leaves kindToInsert null and disables Validate.
                        if (!mode.IsAbstract)
                        {
                            kindToInsert = mode;
                        }
                    }
                    refreshValidateButton();
                }
            }
            catch (System.Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void listBox_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // As with the tree, selections are ignored while the list is hidden, including the
                // reselection made by initListBox.
                if (listBox.Visible)
                {
                    kindToInsert = null;
                    ImageSuppliedListBoxItem item = (ImageSuppliedListBoxItem)listBox.SelectedItem;
                    if (item != null)
                    {
                        kindToInsert = (Kind)item.Tag;
                    }
                    refreshValidateButton();
                }
            }
            catch (System.Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        void refreshValidateButton()
        {
            if (kindToInsert == null)
            {
                buttonValidate.Enabled = false;
            }
            else
            {
                buttonValidate.Enabled = true;
            }
        }

        private void checkBoxShowTreeView_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The tree is rebuilt on every show, so changes to the allowed kinds appear. It is
                // filled while still hidden, which keeps its reselection from being handled.
                if (checkBoxShowTreeView.Checked)
                {
                    initTreeView();
                    listBox.Hide();
                    treeView.Show();
                }
                else
                {
                    // The list is rebuilt with a fresh read transaction on the main kind's node
                    // set, then reselects the current choice.
                    using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(mainKind.Kind_.NodeSet))
                        initListBox(transaction);
                    treeView.Hide();
                    listBox.Show();
                }
            }
            catch (System.Exception ex)
            {
                Log.CodeError(ex);
            }
        }


        #region Code généré par le Concepteur Windows Form

       protected override void Dispose(bool disposing)
       {
          if (disposing && components != null)
          {
             components.Dispose();
          }
          base.Dispose(disposing);
       }
        
       // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
       // Elle peut ętre modifiée en utilisant le Concepteur Windows Form.  
       // Ne la modifiez pas en utilisant l'éditeur de code.
       private System.ComponentModel.IContainer components = null;

       /// <summary>
       /// AcceptButton makes Enter trigger Validate, and CancelButton makes Escape trigger Cancel.
       /// </summary>
       private void InitializeComponent() {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlyInsertorForm));
          this.labelHeader = new System.Windows.Forms.Label();
          this.checkBoxShowTreeView = new System.Windows.Forms.CheckBox();
          this.buttonValidate = new System.Windows.Forms.Button();
          this.buttonCancel = new System.Windows.Forms.Button();
          this.treeView = new System.Windows.Forms.TreeView();
          this.listBox = new Norrizo.Tools.Gui.ImagesSuppliedListBox();
          this.SuspendLayout();
          // 
          // labelHeader
          // 
          resources.ApplyResources(this.labelHeader, "labelHeader");
          this.labelHeader.Name = "labelHeader";
          // 
          // checkBoxShowTreeView
          // 
          resources.ApplyResources(this.checkBoxShowTreeView, "checkBoxShowTreeView");
          this.checkBoxShowTreeView.Name = "checkBoxShowTreeView";
          this.checkBoxShowTreeView.UseVisualStyleBackColor = true;
          this.checkBoxShowTreeView.CheckedChanged += new System.EventHandler(this.checkBoxShowTreeView_CheckedChanged);
          // 
          // buttonValidate
          // 
          resources.ApplyResources(this.buttonValidate, "buttonValidate");
          this.buttonValidate.Image = Norrizo.Ralvivia.ClientControls.Properties.Resources.Apply;
          this.buttonValidate.Name = "buttonValidate";
          this.buttonValidate.UseVisualStyleBackColor = true;
          this.buttonValidate.Click += new System.EventHandler(this.buttonValidate_Click);
          // 
          // buttonCancel
          // 
          resources.ApplyResources(this.buttonCancel, "buttonCancel");
          this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.buttonCancel.Image = Norrizo.Ralvivia.ClientControls.Properties.Resources.Cancel;
          this.buttonCancel.Name = "buttonCancel";
          this.buttonCancel.UseVisualStyleBackColor = true;
          this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
          // 
          // treeView
          // 
          resources.ApplyResources(this.treeView, "treeView");
          this.treeView.Name = "treeView";
          this.treeView.DoubleClick += new System.EventHandler(this.buttonValidate_Click);
          this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
          // 
          // listBox
          // 
          resources.ApplyResources(this.listBox, "listBox");
          this.listBox.AutoEllipsis = false;
          this.listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
          this.listBox.FormattingEnabled = true;
          this.listBox.Name = "listBox";
          this.listBox.DoubleClick += new System.EventHandler(this.buttonValidate_Click);
          this.listBox.SelectedValueChanged += new System.EventHandler(this.listBox_SelectedValueChanged);
          // 
          // OnlyInsertorForm
          // 
          this.AcceptButton = this.buttonValidate;
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.CancelButton = this.buttonCancel;
          this.Controls.Add(this.listBox);
          this.Controls.Add(this.treeView);
          this.Controls.Add(this.buttonCancel);
          this.Controls.Add(this.buttonValidate);
          this.Controls.Add(this.checkBoxShowTreeView);
          this.Controls.Add(this.labelHeader);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
          this.MaximizeBox = false;
          this.Name = "OnlyInsertorForm";
          this.ShowIcon = false;
          this.ShowInTaskbar = false;
          this.ResumeLayout(false);
          this.PerformLayout();

       }
        #endregion
        Label labelHeader;
        CheckBox checkBoxShowTreeView;
        Button buttonValidate;
        Button buttonCancel;
        TreeView treeView;
        ImagesSuppliedListBox listBox;

    }
}
