/*
 * Runs a check or a fix of a node set on a background thread and shows the progress messages it
 * reports as a tree. Clicking Check or Fix clears the tree, disables all three buttons and starts
 * a thread that builds a NodeSetChecker or NodeSetFixer inside a new transaction. The thread
 * subscribes to its progress and done events, runs it, then checks constraints and commits, or
 * rolls back on any exception. Progress events are marshalled to the UI thread, where Step
 * messages open a nested level and EndStep closes it, with currentParentNode as the shared state.
 * The buttons come back on when the done event is raised or when the worker fails.
 */
#region using

using System;
using System.Windows.Forms;
using System.Threading;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.NodeSetChecker.Properties;
using Norrizo.Tools.Common;
using TreeNode = System.Windows.Forms.TreeNode;

#endregion

namespace Norrizo.Ralvivia.NodeSetChecker
{
    //***********************************************************************
    /// <summary>
    /// Class defining a checkerfixer form, where one can check and fix the nodeset
    /// </summary>
    public class CheckerFixerForm : Form
    {
        #region properties

        /// <summary>
        /// The node set given at construction; each run opens its own transaction on it.
        /// </summary>
        private NodeSet nodeSet;
        /// <summary>
        /// Tree node that new messages are added under, or null for the top level; reset by the
        /// click handlers and moved by addProgressionInformations on the UI thread.
        /// </summary>
        private TreeNode currentParentNode;
        /// <summary>
        /// When true, the Shown handler starts a check as soon as the form first appears.
        /// </summary>
        private bool checkNow;
        /// <summary>
        /// Replaced by a new checker on every check run.
        /// </summary>
        private NodeSetChecker checker;
        /// <summary>
        /// Replaced by a new fixer on every fix run.
        /// </summary>
        private NodeSetFixer fixer;
        /// <summary>
        /// Holds the most recently started worker thread; a new one is assigned on each run.
        /// </summary>
        private Thread checkFixThread;

        #endregion

        #region controls

        public Button buttonCheck;
        public Button buttonClose;
        private TreeView treeViewInformations;
        public Button buttonFix;
        /// <summary>
        /// Its key names must match the image keys set in addProgressionInformations, or nodes show
        /// no icon.
        /// </summary>
        private ImageList imageList;

        #endregion

        #region constructions

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="nodeSet">the node set on which we should check and fix</param>
        // .........................................................................
        public CheckerFixerForm(NodeSet nodeSet)
            : this(nodeSet, false)
        {
        } // ctr

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="nodeSet">the node set on which we should check and fix</param>
        /// <param name="checkNow">boolean indicating if the checker fixer must check the package right 
        /// after being shown</param>
        // .........................................................................
        public CheckerFixerForm(NodeSet nodeSet, bool checkNow)
        {
            InitializeComponent();

            this.nodeSet = nodeSet;
            this.currentParentNode = null;
            this.checkNow = checkNow;

            // The form raises Shown only on its first display, so with checkNow set the automatic
            // check runs once.
            this.Shown += new EventHandler(CheckerFixerForm_Shown);

        } // ctr

        #endregion

        #region behaviors

        // .........................................................................
        private void buttonCheck_Click(object sender, EventArgs e)
        {
            // Clearing the tree and resetting the parent makes the new run's messages start at the
            // top level.
            this.treeViewInformations.Nodes.Clear();
            this.currentParentNode = null;

            // All buttons stay off while the worker runs, so a second run cannot start and Close
            // cannot be clicked; CheckFixDone or the failure path turns them back on.
            this.buttonCheck.Enabled = false;
            this.buttonFix.Enabled = false;
            this.buttonClose.Enabled = false;

            // The work runs off the UI thread so the form stays responsive and can show progress
            // as it arrives.
            this.checkFixThread = new Thread(new ThreadStart(check));
            this.checkFixThread.Start();
        } // buttonCheck_Click

        // .........................................................................
        private void check()
        {
            // Each run gets its own transaction, which the using block disposes after the commit
            // or the rollback.
            using (BaseTransaction transaction = this.nodeSet.CreateTransaction(null))
            {
                try
                {
                    // The handlers are attached before Check is called, so every message the
                    // checker raises reaches the tree.
                    this.checker = new NodeSetChecker(this.nodeSet, transaction);

                    this.checker.ProgressionInformationsArrived += new ProgressionInformationsHandler(
                        nodeSetCheckerAndFixer_ProgressionInformationsArrived);
                    this.checker.CheckDone += new EventHandler(nodeSetCheckerAndFixer_CheckFixDone);

                    this.checker.Check();

                    // Constraints are checked before the commit; an exception from either call
                    // goes to the catch and rolls back.
                    transaction.CheckConstraints();
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // After a failure the done event may not have been raised, so the buttons are
                    // turned back on here.
                    transaction.Rollback();

                    // Invoke throws if the form has no handle yet or is already disposed, so it is
                    // skipped in those cases.
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.Invoke((MethodInvoker)delegate()
                        {
                            this.buttonCheck.Enabled = true;
                            this.buttonFix.Enabled = true;
                            this.buttonClose.Enabled = true;
                        });
                    }

                    Log.RalviviaError("Check error", ex);
                }
            }
        } // check

        // .........................................................................
        private void buttonFix_Click(object sender, EventArgs e)
        {
            this.treeViewInformations.Nodes.Clear();
            this.currentParentNode = null;

            this.buttonCheck.Enabled = false;
            this.buttonFix.Enabled = false;
            this.buttonClose.Enabled = false;

            this.checkFixThread = new Thread(new ThreadStart(fix));
            this.checkFixThread.Start();
        } // buttonFix_Click

        // .........................................................................
        private void fix()
        {
            // Same pattern as check, with a fixer and its FixDone event; its changes are kept only
            // if the transaction commits.
            using (BaseTransaction transaction = this.nodeSet.CreateTransaction(null))
            {
                try
                {
                    this.fixer = new NodeSetFixer(this.nodeSet, transaction);

                    this.fixer.ProgressionInformationsArrived += new ProgressionInformationsHandler(
                        nodeSetCheckerAndFixer_ProgressionInformationsArrived);
                    this.fixer.FixDone += new EventHandler(nodeSetCheckerAndFixer_CheckFixDone);

                    this.fixer.Fix();

                    transaction.CheckConstraints();
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();

                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.Invoke((MethodInvoker)delegate()
                        {
                            this.buttonCheck.Enabled = true;
                            this.buttonFix.Enabled = true;
                            this.buttonClose.Enabled = true;
                        });
                    }

                    Log.RalviviaError("Fix error", ex);
                }
            }
        } // fix

        // .........................................................................
        private void CheckerFixerForm_Shown(object sender, EventArgs e)
        {
            if (this.checkNow)
            {
                // Reuses the click handler so an automatic check does the same reset and button
                // handling as a manual one.
                this.buttonCheck_Click(sender, e);
            }
        } // CheckerFixerForm_Shown

        // .........................................................................
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // buttonClose also has DialogResult Cancel and is the form's CancelButton, so Escape
            // leads here too.
            this.Close();
        } // buttonClose_Click

        #endregion

        #region events management

        // .........................................................................
        private void nodeSetCheckerAndFixer_ProgressionInformationsArrived(
            object sender, ProgressionInformationsEventArgs e)
        {
            // Raised on the worker thread; a disposed form is skipped so no call is marshalled to
            // it.
            if (!this.IsDisposed)
            {
                this.addProgressionInformations(e);
            }
        } // nodeSetCheckerAndFixer_ProgressionInformationsArrived

        // .........................................................................
        private void nodeSetCheckerAndFixer_CheckFixDone(object sender, EventArgs e)
        {
            // The done event can arrive on the worker thread, so the method calls itself again on
            // the UI thread through Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.nodeSetCheckerAndFixer_CheckFixDone), new object[] { sender, e });
            }
            else
            {
                this.buttonCheck.Enabled = true;
                this.buttonFix.Enabled = true;
                this.buttonClose.Enabled = true;
            }
        } // nodeSetCheckerAndFixer_CheckFixDone

        #endregion

        #region informations display

        // .........................................................................
        private void addProgressionInformations(ProgressionInformationsEventArgs e)
        {
            // Invoke is synchronous, so the worker waits until each message is placed and the tree
            // keeps the order in which messages were raised.
            if (this.InvokeRequired)
            {
                this.Invoke(new AddProgressionsInformationsDelegate(this.addProgressionInformations), new object[] { e });
            }
            else
            {
                // Only EndStep creates no node, so node stays null for that level alone.
                TreeNode node = null;
                if (e.MessageLevel != ProgressionInformationsEventArgs.Level.EndStep)
                {
                    node = new TreeNode(e.Message);
                }

                // Chooses the icon key for each level; any level not listed still gets a node,
                // added without an image key.
                switch (e.MessageLevel)
                {
                    case ProgressionInformationsEventArgs.Level.Step:
                        node.ImageKey = "Step";
                        node.SelectedImageKey = "Step";
                        break;
                    case ProgressionInformationsEventArgs.Level.EndStep:
                        // EndStep moves one level up; at the top level the parent stays null.
                        // Example: Step A, Info x, Step B, Info y, EndStep, Info z puts x under A,
                        // y under B and z back under A.
                        if (this.currentParentNode != null)
                        {
                            this.currentParentNode = this.currentParentNode.Parent;
                        }

                        break;
                    case ProgressionInformationsEventArgs.Level.Information:
                        node.ImageKey = "Info";
                        node.SelectedImageKey = "Info";
                        break;
                    case ProgressionInformationsEventArgs.Level.Warning:
                        node.ImageKey = "Warning";
                        node.SelectedImageKey = "Warning";
                        break;
                    case ProgressionInformationsEventArgs.Level.Error:
                        node.ImageKey = "RalviviaError";
                        node.SelectedImageKey = "RalviviaError";
                        break;
                    case ProgressionInformationsEventArgs.Level.CodeError:
                        node.ImageKey = "CodeError";
                        node.SelectedImageKey = "CodeError";
                        break;
                    default:
                        break;
                }

                if (e.MessageLevel != ProgressionInformationsEventArgs.Level.EndStep)
                {
                    // New nodes go at the root when no step is open, otherwise under the open
                    // step.
                    if (this.currentParentNode == null)
                    {
                        this.treeViewInformations.Nodes.Add(node);
                    }
                    else
                    {
                        this.currentParentNode.Nodes.Add(node);
                    }

                    // A Step becomes the parent of the messages that follow it until its matching
                    // EndStep.
                    if (e.MessageLevel == ProgressionInformationsEventArgs.Level.Step)
                    {
                        this.currentParentNode = node;
                    }
                }

                // Errors are scrolled into view, with their parent steps expanded, so they are not
                // hidden in collapsed levels.
                if (e.MessageLevel == ProgressionInformationsEventArgs.Level.CodeError ||
                    e.MessageLevel == ProgressionInformationsEventArgs.Level.Error)
                {
                    node.EnsureVisible();
                }
            }
        } // addProgressionInformations

        #endregion

        #region private delegates

        /// <summary>
        /// Used by addProgressionInformations to call itself on the UI thread.
        /// </summary>
        private delegate void AddProgressionsInformationsDelegate(ProgressionInformationsEventArgs e);
        private delegate void ProgressionInformationsAddHandler(ProgressionInformationsEventArgs e);

        #endregion

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container holds the image list, so disposing it frees the icons along with the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckerFixerForm));
            this.treeViewInformations = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonFix = new System.Windows.Forms.Button();
            this.buttonCheck = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeViewInformations
            // 
            resources.ApplyResources(this.treeViewInformations, "treeViewInformations");
            this.treeViewInformations.ImageList = this.imageList;
            this.treeViewInformations.Name = "treeViewInformations";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Info");
            this.imageList.Images.SetKeyName(1, "Warning");
            this.imageList.Images.SetKeyName(2, "CodeError");
            this.imageList.Images.SetKeyName(3, "RalviviaError");
            this.imageList.Images.SetKeyName(4, "Step");
            // 
            // buttonFix
            // 
            resources.ApplyResources(this.buttonFix, "buttonFix");
            this.buttonFix.Image = global::Norrizo.Ralvivia.NodeSetChecker.Properties.Resources.Fix;
            this.buttonFix.Name = "buttonFix";
            this.buttonFix.UseVisualStyleBackColor = true;
            this.buttonFix.Click += new System.EventHandler(this.buttonFix_Click);
            // 
            // buttonCheck
            // 
            resources.ApplyResources(this.buttonCheck, "buttonCheck");
            this.buttonCheck.Image = global::Norrizo.Ralvivia.NodeSetChecker.Properties.Resources.Check;
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.UseVisualStyleBackColor = true;
            this.buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Image = global::Norrizo.Ralvivia.NodeSetChecker.Properties.Resources.ok_16;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // CheckerFixerForm
            // 
            this.AcceptButton = this.buttonCheck;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.buttonFix);
            this.Controls.Add(this.buttonCheck);
            this.Controls.Add(this.treeViewInformations);
            this.Controls.Add(this.buttonClose);
            this.Name = "CheckerFixerForm";
            this.ResumeLayout(false);

        }

        #endregion
    } // CheckerFixerForm

} // Norrizo.Ralvivia.NodeSetChecker
