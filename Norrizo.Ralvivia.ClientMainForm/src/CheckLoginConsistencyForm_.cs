/*
 * Lets a user pick one role, or all of them, and checks whether the nodes that role can reach at
 * login satisfy the node set constraints. Rule set roles are left out of the choice. The
 * constructor reads the roles in one read transaction, sorts them by label with
 * SmartAlphabeticalComparer, and fills both the roles list and the combo box, adding a final
 * catch-all item whose tag is null. Clicking Check builds one shared BroadcastWayExplorer on first
 * use, then runs checkRolesLoginConsistency_DoWork in the background through a BackgroundBusyForm.
 * Each role's constraint messages go to that form's progress reporter.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using System.Collections.Generic;
using Norrizo.Ralvivia.TypedRuleSet;
using HeapKind = Norrizo.Ralvivia.Data.HeapKind;
using HeapNode = Norrizo.Ralvivia.Data.HeapNode;
using Node = Norrizo.Ralvivia.Data.Node;
using OnlyKind = Norrizo.Ralvivia.Data.OnlyKind;

namespace Norrizo.Ralvivia.ClientMainForm
{
    /// <summary>
    /// Utility to test the login consistency from an architect
    /// </summary>
    public partial class CheckLoginConsistencyForm : Form
    {
      TreeViewAndGridControl treeViewAndGridControl;
      TypedRuleSet.TypedRuleSet ruleSet;
      /// <summary>
      /// Read through ruleSet on every access, so ruleSet must be assigned before the first use;
      /// the constructor sets it before opening its transaction.
      /// </summary>
      NodeSet nodeSet { get { return ruleSet.WritableNodeSet.NodeSet; } }
      /// <summary>
      /// Same order as the combo items, minus the trailing catch-all item; passed whole to the
      /// worker when that item is chosen.
      /// </summary>
      List<HeapNode> roles;
      /// <summary>
      /// Viewpoint node for every label lookup and for the sort comparer, taken from the control's
      /// WRoleNode.
      /// </summary>
      HeapNode role;
      NodeLabelBaptizer nodeLabelBaptizer;
      /// <summary>
      /// Created on the first check and reused by every later check from this form.
      /// </summary>
      BroadcastWayExplorer explorer =null;
      /// <summary>
      /// Kept as a field so the background worker can reach its ProgressReporter.
      /// </summary>
      BackgroundBusyForm busyForm;

      #region constructor

      /// <summary>
      /// Get the list of architects
      /// </summary>
      /// <param name="treeViewAndGridControl"></param>
      public CheckLoginConsistencyForm(TreeViewAndGridControl treeViewAndGridControl)
      {
        // Init
        InitializeComponent();
        this.treeViewAndGridControl = treeViewAndGridControl;
        this.ruleSet = treeViewAndGridControl.RuleSet;
        this.roles = new List<HeapNode>();
        this.role = (HeapNode)treeViewAndGridControl.WRoleNode.Node_;
        this.nodeLabelBaptizer = treeViewAndGridControl.NodeLabelBaptizer;

        using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
        {
          foreach (HeapNode n in getAllRoles(t))
          {
            this.roles.Add(n);
            this.comboBoxRoles.Items.Add(
                new ComboBoxItem(nodeLabelBaptizer.GetNodeLabel(this.role, n, t), n));
          }
        }

        // Added after the sorted roles, so it is always the last item; its null Tag is what
        // buttonCheck_Click tests to mean every role.
        this.comboBoxRoles.Items.Add(
                  new ComboBoxItem(Resources.ArchitectLoginConsistencyCheckAllItem, null));
      }


      #endregion


      #region Tools for Login Check

      /// <summary>
      /// Sorts all nodes of kind "Role" by label before dropping rule set roles, so the result
      /// keeps the sorted order; it is empty when no role qualifies.
      /// </summary>
      List<HeapNode> getAllRoles(BaseTransaction transaction)
      {
        List<HeapNode> result = new List<HeapNode>();
        List<Node> roles = nodeSet.FindKind("Role", transaction).GetAllNodes(transaction);
        // The comparer computes labels with this same transaction, so it must stay open for the
        // whole sort.
        roles.Sort(new SmartAlphabeticalComparer(this.role, nodeLabelBaptizer, transaction));

        foreach (HeapNode n in roles)
        {
          if (!RuleSetTools.IsRuleSetRole(n, transaction))
          {
            result.Add(n);
          }
        }
        return result;
      }
      #endregion

      #region GUI

      private void buttonCheck_Click(object sender, EventArgs e)
      {
        // With nothing selected the click does nothing.
        if (this.comboBoxRoles.SelectedItem == null)
        {
          return;
        }

        if (this.explorer == null)
        {
          // The explorer reads the rule set only while being built, so the transaction can close
          // right after.
          using (ReadableUsableTransaction t = new ReadableUsableTransaction(this.nodeSet))
          {
            this.explorer = new BroadcastWayExplorer
                    (this.ruleSet, t);
          }
        }

        List<HeapNode> roles;
        // A null Tag marks the catch-all item; any other Tag is the single role node to check.
        if (((ComboBoxItem)this.comboBoxRoles.SelectedItem).Tag == null)
        {
          roles = this.roles;
        }
        else
        {
          HeapNode n = (HeapNode)((ComboBoxItem)this.comboBoxRoles.SelectedItem).Tag;
          roles = new List<HeapNode>();
          roles.Add(n);
        }
        // The busy form runs the DoWork handler with the chosen role list as its argument; the
        // message shows how many roles will be checked.
        busyForm = new BackgroundBusyForm(this
              , string.Format(Resources.ArchitectLoginConsistencyCheckMessage, roles.Count)
              , Properties.Resources.LoginCheck
              , this.checkRolesLoginConsistency_DoWork
              , roles
              , null, false, true, false, true, ConfirmOnExit.onCancellationAsked);

        busyForm.ShowDialog();

        // Error is set only when the worker throws something other than ApplicationErrorException,
        // since those are caught per role.
        if (busyForm.RunWorkerCompletedEventArgs.Error != null)
        {
          MessageForm.Show(this, "Check Login Consistency Error", busyForm.RunWorkerCompletedEventArgs.Error, treeViewAndGridControl.GetConnectionDetails());
        }
      }
      #endregion

      #region business process
      private void checkRolesLoginConsistency_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
      {
        // Uses one read transaction for all roles. An ApplicationErrorException for one role is
        // reported and the loop goes on with the next role.
        List<HeapNode> ggList = (List<HeapNode>)e.Argument;
        using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
        {
          foreach (HeapNode activeNode in ggList)
          {
            try
            {
              string roleLabel = nodeLabelBaptizer.GetNodeLabel(this.role, activeNode, t);

              // Starts from the nodes the role can reach, then adds mandatory root-level sets of
              // rule set kinds.
              IndexedCollection<Node> nodesList = explorer.GetReachableNodesOfRole(ruleSet.WritableNodeSet.NodeSet, activeNode, LazyLoadingMode.On, t);

              foreach (NodeGuid ngChild in nodeSet.Root.OneToOneChildrenNodeGuids(t))
              {
                //On limite sur les kinds ensemblistes obligatoires
                if (!(ngChild.Kind is HeapKind || (ngChild.Kind is OnlyKind && ((OnlyKind)ngChild.Kind).GetIsMandatory(t))))
                {
                  continue;
                }
                //Et on n'inclut que les ekindconfs
                string childKind = ngChild.Kind.GetCode(t);
                // Kind(childKind) is checked for null before IsRuleSetKind is read, so codes
                // absent from the config are skipped.
                if (ruleSet.Root.Config.Kind(childKind) != null
                 && ruleSet.Root.Config.Kind(childKind).IsRuleSetKind)
                {
                  nodesList.Add(ngChild.GetNode(t));
                }
              }
              // Copying through ComNodeSet and back with ConstraintsMode.Full gives a separate
              // node set holding only these nodes, with constraints active.
              ComNodeSet comNodeSet = ComNodeSet.FromNodes(ruleSet.WritableNodeSet.NodeSet, nodesList, true, LazyLoadingMode.On, t);
              NodeSet nodesToTest = comNodeSet.ToNodeSet(ConstraintsMode.Full, LazyLoadingParams.Default);
              List<ApplicationErrorException> testExceptions = NodeSet.ForceCheckConstraints(nodesToTest);
              foreach (ApplicationErrorException e2 in testExceptions)
              {
                busyForm.ProgressReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Information, e2.Message));
              }
              // Sent after all listed constraint messages, whatever their number, at Warning
              // level.
              busyForm.ProgressReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Warning, string.Format(Resources.ArchitectLoginConsistencyCheckSucceededMessage, roleLabel)));
            }
            catch (ApplicationErrorException ex)
            {
              busyForm.ProgressReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Information, ex.Message));
            }
          }
        }
      }
      #endregion
        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }


    #region classes
    /// <summary>
    /// Comparer strings and take into account numerical values
    /// </summary>
    public class SmartAlphabeticalComparer : IComparer<Node>
    {
        BaseTransaction transaction;
        HeapNode architect;
        NodeLabelBaptizer nodeLabelBaptizer;

        public SmartAlphabeticalComparer(HeapNode architect, NodeLabelBaptizer nodeLabelBaptizer, BaseTransaction transaction)
        {
            this.architect = architect;
            this.nodeLabelBaptizer = nodeLabelBaptizer;
            this.transaction = transaction;
        }

        /// <summary>
        /// Compare the two nodes: return an integer that indicates
        /// whether the node1 value precedes, follows, or occurs in the same position
        /// in the sort order as the node2 values.
        /// </summary>        
        public int Compare(Node node1, Node node2)
        {

            //Test not null nodes
            if (node1 == null || node2 == null)
            {
                // Returns -1 whenever either node is null, even when both are.
                return -1;
            }
            string s1 = nodeLabelBaptizer.GetNodeLabel(this.architect, node1, this.transaction);
            string s2 = nodeLabelBaptizer.GetNodeLabel(this.architect, node2, this.transaction);
            // Ordering follows the labels as seen from the architect node, not the nodes
            // themselves.
            return Norrizo.Tools.Common.StringTools.SmartAlphabeticalCompare(s1, s2);
        }

    }
    #endregion
}
