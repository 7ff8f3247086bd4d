/*
 * Runs a node-set minor update on a background thread, shows its progress, and saves the result
 * when the user closes the form. The constructor wires the updater's events and starts the thread.
 * Status and message events are queued onto the UI thread with BeginInvoke, and the completion
 * event is sent there with Invoke; completion swaps the Abort button for Close. Messages build a
 * tree in which each Step node becomes the parent of later messages until an EndStep moves back up
 * one level. Close backs up the XML file under a "(before migrate)" name, writes the updated node
 * set over it and sets DialogResult; any other way of closing asks whether to abort the thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.RuleSetMigration
{
  public partial class MinorUpdaterForm : Form
  {
    #region Events
    /// <summary>
    /// Raised on the updater's thread, because the forwarding handler does not marshal it to the UI
    /// thread.
    /// </summary>
    public event DictionaryBuiltEventHandler DictionaryBuilt;
    #endregion

    #region UpdaterForm
    // Used to Close only by buttonClose
    bool buttonClosing = false;

    /// <summary>
    /// Location and source kind of each node set, kept so that the Close button can choose which
    /// file to back up and overwrite.
    /// </summary>
    private NodeSet sourceNodeSet;
    private string sourceNodeSetURI;
    private NodeSetSource sourceNodeSetSource;
    private FileLock sourceFileLock;
    /// <summary>
    /// Null when the short constructor is used; updatingDone replaces it with the updater's result.
    /// </summary>
    private NodeSet targetNodeSet;
    private string targetNodeSetURI;
    private NodeSetSource targetNodeSetSource;
    private FileLock targetFileLock;
    /// <summary>
    /// The updater runs in updatingThread via MinorUpdate; both abort paths stop it with
    /// Thread.Abort.
    /// </summary>
    private NodeSetMinorUpdater nodeSetUpdater;
    private Thread updatingThread;

    /// <summary>
    /// Source-only overload: the target node set, URI and lock are null, the target source is XML,
    /// there is no built-files folder, and intermediate node sets go to the system temp folder.
    /// With a null target URI, Close saves over the source file.
    /// </summary>
    public MinorUpdaterForm
      (NodeSet sourceNodeSet, string sourceNodeSetURI, NodeSetSource sourceNodeSetSource, FileLock sourceFileLock,
      string dictionaryFile, List<UpdatingRulesDictionary> dictionaries, bool buildDictionary,
      string neededEmptyNodeSetsFilesFolder)
      : this(sourceNodeSet, sourceNodeSetURI, sourceNodeSetSource, sourceFileLock, null, null, NodeSetSource.XML, null,
      dictionaryFile, dictionaries, buildDictionary, null, neededEmptyNodeSetsFilesFolder, true, Path.GetTempPath())
    {
    }
    /// <summary>
    /// Force dictionaries construction in model insentive case, building files time is needed: it is why each built file is saved separately.
    /// </summary>
    /// <param name="neededEmptyNodeSetsFilesFolder">Nodeset files must be declared as neededEmptyNodeSetsFiles, it provides description of inexistant nodeset types</param>
    public MinorUpdaterForm
      (NodeSet sourceNodeSet, string sourceNodeSetURI, NodeSetSource sourceNodeSetSource, FileLock sourceFileLock,
      NodeSet targetNodeSet, string targetNodeSetURI, NodeSetSource targetNodeSetSource, FileLock targetFileLock,
      string dictionaryFile, List<UpdatingRulesDictionary> dictionaries, bool buildDictionary,
      string builtFilesFolder, string neededEmptyNodeSetsFilesFolder, bool saveIntermediateNodeSets,
      string saveIntermediateNodeSetsFolder)
    {
      // Controls must exist before the thread starts, because queued updater events write to them.
      InitializeComponent();

      // Null means the next message is added at the root of the tree.
      currentParentNode = null;
      this.FormClosing += new FormClosingEventHandler(UpdaterForm_FormClosing);
      this.sourceNodeSet = sourceNodeSet;
      this.sourceNodeSetURI = sourceNodeSetURI;
      this.sourceNodeSetSource = sourceNodeSetSource;
      this.sourceFileLock = sourceFileLock;
      this.targetNodeSet = targetNodeSet;
      this.targetNodeSetURI = targetNodeSetURI;
      this.targetNodeSetSource = targetNodeSetSource;
      this.targetFileLock = targetFileLock;

      // Initialize updater
      nodeSetUpdater = new NodeSetMinorUpdater(this.sourceNodeSet, this.targetNodeSet, dictionaryFile,
        dictionaries, buildDictionary, builtFilesFolder, neededEmptyNodeSetsFilesFolder, 
        saveIntermediateNodeSets, saveIntermediateNodeSetsFolder);
      // Handlers are attached before the thread starts, so events raised at the very beginning of
      // the update are not missed.
      nodeSetUpdater.ProgressionStatusChange +=
        new ProgressionStatusHandler(nodeSetUpdater_ProgressionStatusChange);
      nodeSetUpdater.ProgressionInformationsArrived +=
        new ProgressionInformationsHandler(nodeSetUpdater_ProgressionInformationsArrived);
      nodeSetUpdater.NodeSetUpdatingDone +=
        new EventHandler(nodeSetUpdater_NodeSetUpdatingDone);
      nodeSetUpdater.DictionaryBuilt += new DictionaryBuiltEventHandler(nodeSetUpdater_DictionaryBuilt);

      // Launch NodeSetUpdater
      updatingThread = new Thread(nodeSetUpdater.MinorUpdate);
      // The caller's cultures are copied so that text formatted on the worker matches the UI
      // language.
      updatingThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
      updatingThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
      // The thread starts before the constructor returns, so updater events can arrive before the
      // form is shown. The handlers below marshal them to the UI thread.
      // The window handle is created first so that InvokeRequired reports the worker thread correctly.
      IntPtr formHandle = this.Handle;
      updatingThread.Start();

      // Abort is offered while the update runs; updatingDone later hides it and shows Close.
      buttonAbort.Visible = true;
      buttonAbort.Enabled = true;
    }

    /// <summary>
    /// Passes the updater and dictionary on unchanged; nothing happens when the form has no
    /// subscribers.
    /// </summary>
    void nodeSetUpdater_DictionaryBuilt(NodeSetMinorUpdater nodeSetMinorUpdater, UpdatingRulesDictionary dictionary)
    {
      if (DictionaryBuilt != null)
      {
        DictionaryBuilt(nodeSetMinorUpdater, dictionary);
      }
    }

    /// <summary>
    /// Invoke blocks the updater thread until the buttons are swapped and the result is copied.
    /// </summary>
    void nodeSetUpdater_NodeSetUpdatingDone(object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new MethodInvoker(updatingDone));
      }
      else
      {
        updatingDone();
      }
    }

    /// <summary>
    /// Runs on the UI thread after normal completion and after a user abort, resetting the bar to
    /// an empty block bar. Copying TargetNodeSet here is what lets Close and the TargetNodeSet
    /// property see the result.
    /// </summary>
    private void updatingDone()
    {
      progressBar.Style = ProgressBarStyle.Blocks;
      progressBar.Value = 0;
      targetNodeSet = nodeSetUpdater.TargetNodeSet;
      buttonAbort.Enabled = false;
      buttonAbort.Visible = false;
      buttonClose.Enabled = true;
      buttonClose.Visible = true;
    }

    #region Progress bar
    /// <summary>
    /// BeginInvoke returns at once, so the updater is not held up. Queued updates run later in the
    /// order they were sent.
    /// </summary>
    void nodeSetUpdater_ProgressionStatusChange(object sender, ProgressionStatusEventArgs e)
    {
      if (this.InvokeRequired)
      {
        ProgressionStatusUpdateHandler d = new ProgressionStatusUpdateHandler(updateProgressionStatus);
        this.BeginInvoke(d, new object[] { e });
      }
      else
      {
        updateProgressionStatus(e);
      }
    }
    private delegate void ProgressionStatusUpdateHandler(ProgressionStatusEventArgs e);
    /// <summary>
    /// Maximum is set before Value so that the value falls in the new range. For example, StepSize
    /// 10 and StepProgress 3 give a block bar reading "3/10". StepSize 0 gives a marquee with no
    /// text, and StepSize 1 gives blocks with no counter.
    /// </summary>
    private void updateProgressionStatus(ProgressionStatusEventArgs e)
    {
      progressBar.Maximum = e.StepSize;
      progressBar.Minimum = 0;
      progressBar.Value = e.StepProgress;
      if (progressBar.Maximum == 0)
      {
        progressBar.Style = ProgressBarStyle.Marquee;
        textBoxProgress.Text = "";
      }
      else if (progressBar.Maximum == 1)
      {
        progressBar.Style = ProgressBarStyle.Blocks;
        textBoxProgress.Text = "";
      }
      else
      {
        progressBar.Style = ProgressBarStyle.Blocks;
        textBoxProgress.Text =
          progressBar.Value.ToString() + "/" + progressBar.Maximum.ToString();
      }
    }
    #endregion

    #region Informations message
    /// <summary>
    /// Same non-blocking marshalling as the status handler, so messages are added in arrival order.
    /// </summary>
    void nodeSetUpdater_ProgressionInformationsArrived(object sender, ProgressionInformationsEventArgs e)
    {
      if (this.InvokeRequired)
      {
        ProgressionInformationsAddHandler d = new ProgressionInformationsAddHandler(addProgressionInformations);
        this.BeginInvoke(d, new object[] { e });
      }
      else
      {
        addProgressionInformations(e);
      }
    }
    private delegate void ProgressionInformationsAddHandler(ProgressionInformationsEventArgs e);
    /// <summary>
    /// Tree node that receives the next message: a Step pushes itself here, and an EndStep pops to
    /// its parent.
    /// </summary>
    TreeNode currentParentNode;
    /// <summary>
    /// Trace: Step "A" at the root is added there and becomes the parent; Info "x" goes under A;
    /// EndStep sets the parent to A.Parent, which is null, so the next message goes to the root
    /// again. An EndStep at the root leaves the parent null.
    /// </summary>
    private void addProgressionInformations(ProgressionInformationsEventArgs e)
    {
      TreeNode node = null;

      // Create Treenode except for EndStep
      if (e.MessageLevel != ProgressionInformationsEventArgs.Level.EndStep)
      {
        // EndStep only moves up the tree, so no node is built for it and node stays null.
        node = new TreeNode(e.Message);
      }

      // Change step label if necessary
      switch (e.MessageLevel)
      {
        case ProgressionInformationsEventArgs.Level.Step:
          labelStepName.Text = e.Message;
          // Image keys match the names given to the image list entries in the designer.
          node.ImageKey = "Step";
          node.SelectedImageKey = "Step";
          break;
        case ProgressionInformationsEventArgs.Level.EndStep:
          if (currentParentNode != null)
          {
            currentParentNode = currentParentNode.Parent;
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
          node.ImageKey = "DsetaError";
          node.SelectedImageKey = "DsetaError";
          break;
        case ProgressionInformationsEventArgs.Level.CodeError:
          node.ImageKey = "CodeError";
          node.SelectedImageKey = "CodeError";
          break;
      }
      if (e.MessageLevel != ProgressionInformationsEventArgs.Level.EndStep)
      {
        if (currentParentNode == null)
        {
          treeViewInformations.Nodes.Add(node);
        }
        else
        {
          currentParentNode.Nodes.Add(node);
        }
        // Update currentParentNode for Step only
        if (e.MessageLevel == ProgressionInformationsEventArgs.Level.Step)
        {
          currentParentNode = node;
        }
      }
      // Error and CodeError nodes are scrolled into view, which also expands the steps that
      // contain them.
      if (e.MessageLevel == ProgressionInformationsEventArgs.Level.Error
          || e.MessageLevel == ProgressionInformationsEventArgs.Level.CodeError)
      {
        node.EnsureVisible();
      }
    }
    #endregion

    /// <summary>
    /// buttonClosing is set only by the Close handler, so the title-bar close and similar paths ask
    /// first. This holds even after the update has finished, as long as Close was not used.
    /// </summary>
    private void UpdaterForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Process is in progress
      if (!buttonClosing)
      {
        // Ask to abort
        DialogResult answer =
          MessageBox.Show("Abort migration process ?", "Abort",
          MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        // Closing is accepted
        if (answer == DialogResult.Yes)
        {
          Log.DsetaError("Migration user abort");
          // Abort and let the close proceed; the form does not wait for the thread here.
          updatingThread.Abort();
        }
        // Closing is not accepted
        else
        {
          // Answering No keeps the form open and leaves the update running.
          e.Cancel = true;
        }
      }
    }

    #endregion

    #region Dependence properties
    /// <summary>
    /// Null until updatingDone has run, and stays null for the source-only constructor until then.
    /// </summary>
    public NodeSet TargetNodeSet
    {
      get { return targetNodeSet; }
    }
    #endregion

    #region Events handling
    /// <summary>
    /// After confirmation, Join waits until the thread has ended. updatingDone then reads the
    /// updater's state only once it has stopped, and shows the Close button.
    /// </summary>
    private void buttonAbort_Click(object sender, EventArgs e)
    {
      if (SimpleMessageForm.Show(this,
        Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationAbortTitle, Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationAbortQuestion, MessageFormLevel.Error,
        MessageFormButtons.YesNo) == MessageFormDialogResult.Yes)
      {
        updatingThread.Abort();
        updatingThread.Join();
        updatingDone();
        
      }
    }
    #endregion

    #region Buttons
    /// <summary>
    /// Example: "C:\d\rules.xml" becomes "C:\d\rules (before migrate).xml". If that exists, the
    /// code tries "rules (before migrate)1.xml", then 2, and so on until a name is free.
    /// </summary>
    private string buildBackupNodeSetFileName(string uri)
    {
      int i = 0;
      bool finish = false;
      string result = "";
      string directory = Path.Combine(Path.GetDirectoryName(uri), Path.GetFileNameWithoutExtension(uri));
      string extension = Path.GetExtension(uri);

      while (!finish)
      {
        string newFileName = directory + " (before migrate)" +
          (i == 0 ? "" : i.ToString()) + extension;
        if (!File.Exists(newFileName))
        {
          result = newFileName;
          finish = true;
        }
        else
        {
          i++;
        }
      }
      return result;
    }

    /// <summary>
    /// The node set is saved only when a result exists. The target XML file is preferred over the
    /// source XML file; for non-XML sources or null URIs nothing is written. In both branches the
    /// updater's result is saved. The form closes with OK even when saving fails.
    /// </summary>
    private void buttonClose_Click(object sender, EventArgs e)
    {
      if (targetNodeSet != null)
      {
        if (targetNodeSetURI != null && targetNodeSetSource == NodeSetSource.XML)
        {
          try
          {
            // Backup original file
            string backupFileName = buildBackupNodeSetFileName(targetNodeSetURI);
            // ShowDialog blocks until copy_DoWork has copied the file to the backup name.
            BackgroundBusyForm busyForm =
              new BackgroundBusyForm(this,
                String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CopyingNodeSetMessage, targetNodeSetURI, backupFileName),
                global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Save,
                copy_DoWork,
                new CopyDoWorkArgument(targetNodeSetURI, backupFileName), null,
                false, false, false, false, ConfirmOnExit.Never);
            busyForm.ShowDialog();
            // A copy failure is rethrown so that the file is not overwritten without a backup; the
            // catch below shows it.
            if (busyForm.RunWorkerCompletedEventArgs.Error != null)
            {
              throw busyForm.RunWorkerCompletedEventArgs.Error;
            }

            // Save
            Norrizo.Ralvivia.ClientControls.NodeSetHandler nodeSetHandler =
              new Norrizo.Ralvivia.ClientControls.NodeSetHandler(this, targetNodeSetSource, targetNodeSetURI);
            // Overwrites the target file with the migrated node set, passing the caller's lock.
            nodeSetHandler.SaveNodeSet(nodeSetUpdater.TargetNodeSet, "target", targetFileLock);
          }
          catch (Exception exception)
          {
            // Impossible to save resulting nodeSet
            Norrizo.Ralvivia.ClientControls.MessageForm.Show(this, "Error while saving migrated nodeSet", exception);
          }
        }
        else if (sourceNodeSetURI != null && sourceNodeSetSource == NodeSetSource.XML)
        {
          try
          {
            // Backup original file
            string backupFileName = buildBackupNodeSetFileName(sourceNodeSetURI);
            BackgroundBusyForm busyForm =
              new BackgroundBusyForm(this,
                String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.CopyingNodeSetMessage, sourceNodeSetURI, backupFileName),
                global::Norrizo.Ralvivia.RuleSetMigration.Properties.Resources.Save,
                copy_DoWork,
                new CopyDoWorkArgument(sourceNodeSetURI, backupFileName), null,
                false, false, false, false, ConfirmOnExit.Never);
            busyForm.ShowDialog();
            if (busyForm.RunWorkerCompletedEventArgs.Error != null)
            {
              throw busyForm.RunWorkerCompletedEventArgs.Error;
            }

            // Save
            Norrizo.Ralvivia.ClientControls.NodeSetHandler nodeSetHandler =
              new Norrizo.Ralvivia.ClientControls.NodeSetHandler(this, sourceNodeSetSource, sourceNodeSetURI);
            // In the source-only case the source file itself is replaced by the migrated node set,
            // after its backup copy.
            nodeSetHandler.SaveNodeSet(nodeSetUpdater.TargetNodeSet, "source", sourceFileLock);
          }
          catch (Exception exception)
          {
            // Impossible to save resulting nodeSet
            Norrizo.Ralvivia.ClientControls.MessageForm.Show(this, "Error while saving migrated nodeSet", exception);
          }
        }
      }
      // Set first so that closing this form does not ask about aborting.
      buttonClosing = true;
      // Ends ShowDialog with a result (the caller's window is enabled again) without disposing the
      // form, so that the caller can still read TargetNodeSet.
      this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Carries both paths as the single object argument that the busy form hands to copy_DoWork.
    /// </summary>
    private struct CopyDoWorkArgument
    {
      public string Source;
      public string Destination;

      public CopyDoWorkArgument(string source, string destination)
      {
        Source = source;
        Destination = destination;
      }
    }

    /// <summary>
    /// Runs as the busy form's work. With overwrite set to false, File.Copy throws instead of
    /// replacing an existing file at the backup path.
    /// </summary>
    private void copy_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      CopyDoWorkArgument argument = (CopyDoWorkArgument)e.Argument;
      System.IO.File.Copy(argument.Source, argument.Destination, false);
    }
    #endregion
  }
}
