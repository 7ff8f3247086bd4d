/*
 * Hosts a rule-set server over an in-memory node set and saves that node set to an XML file or an
 * SQL database through a NodeSetHandler. The node set's ChangesCount is copied at each completed
 * manual save and each automatic save, and later compared to tell whether unsaved changes exist.
 * Manual, backup and database saves set savingInProgress, automatic restoration-file writes set
 * automaticSavingInProgress, and preventConcurrentSaving refuses a new save while either is set. A
 * backup chains asynchronous steps: an optional copy of the current file, a background save, then,
 * when the handler raises SavingEnd, a second copy whose completion clears the flags. Closing
 * prompts the user to save when needed and then sends the system shutdown event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using System.Xml.XPath;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetConstraints;

using l10n = Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.ClientControls.FormTools;
using Norrizo.Ralvivia.ClientControls.ControlTools;

using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.Communication
{
    public class LocalServer : IDisposable, IBusinessServer
    {
        /// <summary>
        /// Connections in the order they are held; index 0 is what IsFirstConnection checks, and
        /// Dispose disposes every entry.
        /// </summary>
        List<LocalConnection> connections;
        RuleSetListeners ruleSetListeners;
        TypedRuleSet.TypedRuleSet ruleSet;
        private Form parentForm; // for showing messages
        private StatusStrip parentStatusStrip;
        private NodeSetHandler nodeSetHandler;
        /// <summary>
        /// Created once in the constructor and reused; SaveAsFile resets its FileName on each call.
        /// </summary>
        private SaveFileDialog saveFileDialog;
        /// <summary>
        /// Reused for each database save; its URI is read only after the user confirms with OK.
        /// </summary>
        private NodeSetSQLChooserForm saveDatabaseDialog;

        private bool disposed = false;

        /// <summary>
        /// Set by SaveBackup and read later by nodeSetHandler_SavingEnd, which runs after the
        /// background save, to decide whether to chain a post-save copy.
        /// </summary>
        private bool backup;
        private bool backupSaveBeforeChanges;
        /// <summary>
        /// Kept in a field because the completion handlers of the asynchronous backup steps need it
        /// after SaveBackup has returned.
        /// </summary>
        private string backupComment;


        /// <summary>
        /// Lock on the open XML file; IsReadOnly treats an XML source that has a URI but no lock as
        /// read-only.
        /// </summary>
        private Tools.Common.FileLock fileLock;

        /// <summary>
        /// Snapshot of ChangesCount at the last completed save; for example, with a snapshot of 10
        /// and a current count of 12, IsNodeSetChangedSinceLastSave is true.
        /// </summary>
        private int lastSaveChangesCount;
        private int lastAutomaticSaveChangesCount;
        private DateTime lastAutomaticSaveDate;
        private DateTime lastSaveDate;
        /// <summary>
        /// Covers manual, backup and database saves, while automaticSavingInProgress covers
        /// restoration-file writes; SavingInProgress ORs the two so that either one blocks a new
        /// save.
        /// </summary>
        private bool savingInProgress;
        private bool automaticSavingInProgress;

        public bool Disposed
        {
            get { return disposed; }
        }

        public bool IsNodeSetChangedSinceLastSave
        {
            get
            {
                // Strictly greater, so a count equal to the snapshot means no change.
                return RuleSet.WritableNodeSet.NodeSet.ChangesCount > lastSaveChangesCount;
            }
        }
        public bool IsNodeSetChangedSinceLastAutomaticSave
        {
            get
            {
                return RuleSet.WritableNodeSet.NodeSet.ChangesCount > lastAutomaticSaveChangesCount;
            }
        }
        public DateTime LastAutomaticSaveDate
        {
            get
            {
                return lastAutomaticSaveDate;
            }
        }
        public DateTime LastSaveDate
        {
            get
            {
                return lastSaveDate;
            }
        }
        public bool SavingInProgress
        {
            get
            {
                return savingInProgress || automaticSavingInProgress;
            }
        }

        public List<LocalConnection> Connections
        {
            get { return connections; }
        }
        public bool IsFirstConnection(LocalConnection connection)
        {
            // Returns false on an empty list instead of indexing it.
            return connections.Count > 0 && connections[0] == connection;
        }
        public TypedRuleSet.TypedRuleSet RuleSet
        {
            get { return ruleSet; }
        }
        public RuleSetListeners RuleSetListeners
        {
            get { return ruleSetListeners; }
        }

        public bool IsReadOnly
        {
            get
            {
                // An XML source with a URI but no lock is read-only, while a new set with an empty
                // URI is not; an SQL source is never read-only.
                if (nodeSetHandler.Source == NodeSetSource.XML)
                    return FileLock == null && !String.IsNullOrEmpty(URI);
                else
                    return false;
            }
        }

        public bool IsLastConnection(LocalConnection connection)
        {
            // True only when exactly one connection remains and it is the given one.
            if (connections.Count == 1 && connections[0] == connection)
                return true;
            else
                return false;
        }
        public Tools.Common.FileLock FileLock
        {
            get { return fileLock; }
            set
            {
                // The previous lock is disposed before it is replaced, so assigning null releases
                // the file, as SaveInDatabase does.
                if (fileLock != null)
                    fileLock.Dispose();
                fileLock = value;
            }
        }
        public NodeSetSource Source
        {
            get
            {
                return nodeSetHandler.Source;
            }
        }
        public string URI
        {
            get
            {
                return nodeSetHandler.URI;
            }
        }
        public int InitialConnections = 0;

        public event EventHandler SourceURIChanged;
        public event WarningEventDelegate OnWarningReceived;

        /// <summary>
        /// Both change counters start at the node set's current count, so a freshly loaded set
        /// counts as unchanged; lastSaveDate keeps its default value until the first save
        /// completes.
        /// </summary>
        public LocalServer(WritableNodeSet.WritableNodeSet writableNodeSet, NodeSetSource source, string uri, Norrizo.Tools.Common.FileLock fileLock, Form parentForm, StatusStrip parentStatusStrip)
        {
            nodeSetHandler = new NodeSetHandler(parentForm, source, uri);
            nodeSetHandler.SourceURIChanged += new EventHandler(nodeSetHandler_SourceURIChanged);
            nodeSetHandler.SavingEnd += new RunWorkerCompletedEventHandler(nodeSetHandler_SavingEnd);

            saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = Norrizo.Ralvivia.Internationalization.Properties.Resources.SaveNodeSetInFile;
            saveFileDialog.DefaultExt = "*.xml.gz";
            saveFileDialog.Filter = "NodeSet files (*.xml.gz)|*.xml.gz";

            saveDatabaseDialog = new NodeSetSQLChooserForm(LoadSaveMode.Save);

            backup = false;

            // Assigned to the field rather than through the property, so the setter's dispose
            // logic does not run here.
            this.fileLock = fileLock;
            this.parentForm = parentForm;
            this.parentStatusStrip = parentStatusStrip;

            connections = new List<LocalConnection>();
            ruleSet = new TypedRuleSet.TypedRuleSet(writableNodeSet, null);
            ruleSetListeners = RuleSetListeners.PlugServerModifier(ruleSet, ApplicationType.Server, ServerMode.Regular, true);

            ruleSet.WritableNodeSet.Writer.NodeChangeEvents.OnWarningReceived += new WarningEventDelegate(NodeChangeEvents_OnWarningReceived);
            // LastAutomaticSaveDate reports the construction time until the first automatic save.
            lastAutomaticSaveDate = DateTime.Now;

            lastSaveChangesCount = RuleSet.WritableNodeSet.NodeSet.ChangesCount;
            lastAutomaticSaveChangesCount = RuleSet.WritableNodeSet.NodeSet.ChangesCount;
        }

        private void NodeChangeEvents_OnWarningReceived(object sender, ServerMessageArg args)
        {
            // The warning is dropped when nothing is subscribed or when no connection's role is
            // among the addressees.
            if (OnWarningReceived != null)
            {
                foreach (LocalConnection c in connections)
                {
                    if (args.MessageAction.Adressees.Contains(c.Role))
                    {
                        OnWarningReceived.Invoke(sender, args);
                        // Returning after the first match raises the event at most once, even when
                        // several connections match.
                        return;
                    }
                }
            }
        }

        public void OnClosing(System.ComponentModel.CancelEventArgs args)
        {
            // Closing is refused outright while any save runs, because stopping now could leave a
            // partial file.
            if (this.SavingInProgress)
            {
                MessageForm.Show(parentForm, Norrizo.Ralvivia.Internationalization.Properties.Resources.ClientSavingInProgressTitle, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.ClientSavingInProgressBody, ruleSet.Root.ServiceName), MessageFormLevel.Warning);
                args.Cancel = true;
            }
            else if (IsNodeSetChangedSinceLastSave)
            {
                bool saveOk = false;

                // The prompt repeats while a Yes answer fails to save or the Save As dialog is
                // cancelled (SaveAsFile returns false); No and Cancel leave saveOk true, so the
                // loop ends.
                do
                {
                    saveOk = true;

                    MessageFormDialogResult r = MessageForm.Show(parentForm, Norrizo.Ralvivia.Internationalization.Properties.Resources.ServiceModifiedTitle, String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.ServiceModifiedMessage, ruleSet.Root.ServiceName), Norrizo.Ralvivia.Internationalization.Properties.Resources.ServiceModifiedQuestion, MessageFormLevel.Question, MessageFormButtons.YesNoCancel);
                    if (r == MessageFormDialogResult.Yes)
                    {
                        try
                        {
                            // Save As is needed for an SQL source, for an empty handler with no
                            // file yet and for a read-only file, because Save throws in read-only
                            // mode and writes nothing for SQL.
                            if (Source == NodeSetSource.SQL || nodeSetHandler.IsEmpty || this.IsReadOnly)
                                saveOk = SaveAsFile(false);
                            else
                                Save(false);
                        }
                        catch (Exception e)
                        {
                            MessageForm.Show(parentForm, Norrizo.Ralvivia.Internationalization.Properties.Resources.SavingFailedTitle, e);
                            saveOk = false;
                        }
                    }
                    else
                    {
                        if (r == MessageFormDialogResult.No)
                        {
                            // Discarding changes also removes the XML restoration file, so it is
                            // not offered again.
                            if (Source == NodeSetSource.XML)
                                FileRestoration.CleanRestoreFile(nodeSetHandler.URI);
                        }
                    }
                    if (r == MessageFormDialogResult.Cancel)
                    {
                        args.Cancel = true;
                    }
                }
                while (!saveOk);
            }

            // Shutdown is sent only when the close goes ahead.
            if (!args.Cancel)
            {
                this.Shutdown();
            }
        }
        /// <summary>
        /// Only XML sources are written: a read-only file throws, and an empty handler falls
        /// through to Save As; for an SQL source nothing is saved.
        /// </summary>
        public void Save(bool background)
        {
            if (IsReadOnly)
            {
                throw new ApplicationErrorException("FileSaveInReadOnlyModeException", URI);
            }
            if (Source == NodeSetSource.XML)
            {
                if (nodeSetHandler.IsEmpty)
                {
                    this.SaveAsFile(background);
                }
                else
                {
                    Tools.Common.FileLock newFileLock = null;

                    // Runs before savingInProgress is set, so a refused save leaves the running
                    // save's flag untouched.
                    preventConcurrentSaving();

                    try
                    {
                        newFileLock = null;
                        savingInProgress = true;

                        if (background)
                        {
                            // For a background save the flag stays set when this returns and is
                            // cleared later in nodeSetHandler_SavingEnd or in the backup
                            // completion handler.
                            newFileLock = nodeSetHandler.SaveNodeSetBackground(parentStatusStrip, RuleSet.WritableNodeSet.NodeSet, RuleSet.Root.ServiceName, FileLock);
                        }
                        else
                        {
                            newFileLock = nodeSetHandler.SaveNodeSet(RuleSet.WritableNodeSet.NodeSet, RuleSet.Root.ServiceName, FileLock);
                        }

                        // The existing lock is kept, and the returned lock is adopted only when
                        // none was held.
                        if (FileLock == null)
                            FileLock = newFileLock;
                    }
                    finally
                    {
                        // Synchronous saves clear the flag here even when the save throws.
                        if (!background)
                            savingInProgress = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true whenever the user confirms the dialog, even when the call is redirected to
        /// Save, and false when the user cancels.
        /// </summary>
        public bool SaveAsFile(bool background)
        {
            saveFileDialog.FileName = StringTools.ToFileName(ruleSet.Root.ServiceName);
            // Computed before the save, so the name reflects the handler's state before saving.
            string restoreFile = FileRestoration.GetRestorationFileName(nodeSetHandler, ruleSet.Root.ServiceName);

            if (saveFileDialog.ShowDialog(parentForm) == DialogResult.OK)
            {
                if (nodeSetHandler.Source == NodeSetSource.XML && saveFileDialog.FileName == nodeSetHandler.URI)
                {
                    //cannot "Save as" an open file: replace by "Save" instead.
                    Save(background);
                }
                else
                {
                    preventConcurrentSaving();

                    try
                    {
                        savingInProgress = true;

                        if (background)
                        {
                            // Null is passed as the existing lock; assigning the result through
                            // the property disposes any lock held on the previous file.
                            FileLock = nodeSetHandler.TrySaveNodeSetBackground(parentStatusStrip, NodeSetSource.XML, saveFileDialog.FileName, RuleSet.WritableNodeSet.NodeSet, RuleSet.Root.ServiceName, null);
                        }
                        else
                        {
                            FileLock = nodeSetHandler.TrySaveNodeSet(NodeSetSource.XML, saveFileDialog.FileName, RuleSet.WritableNodeSet.NodeSet, RuleSet.Root.ServiceName, null);
                        }
                    }
                    finally
                    {
                        try
                        {
                            // Because this runs in finally, the restoration file is moved whether
                            // or not the save succeeded, for example to "D:\data\plan.xml.gz~"
                            // when the chosen file is "D:\data\plan.xml.gz".
                            FileInfo file = new FileInfo(restoreFile);
                            if (file.Exists)
                            {
                                // Automatic saves leave the restoration file read-only and hidden,
                                // so the read-only flag is cleared before moving it.
                                if (file.IsReadOnly)
                                    file.IsReadOnly = false;
                                file.MoveTo(saveFileDialog.FileName + "~");
                            }
                        }
                        catch (Exception)
                        {
                            //the server was eventually closed-reopened: the filesystem entry has changed, and this part of code is considered as "outdated". However,
                            //an exception cannot be thrown, since the save is successful. Thus, this exception handling.
                        }

                        if (!background)
                            savingInProgress = false;
                    }
                }

                return true;
            }
            return false;
        }
        /// <summary>
        /// The save always runs in the background, and savingInProgress is cleared by the SavingEnd
        /// handler.
        /// </summary>
        public void SaveInDatabase()
        {
            if (saveDatabaseDialog.ShowDialog(parentForm) == DialogResult.OK)
            {
                preventConcurrentSaving();
                savingInProgress = true;
                nodeSetHandler.TrySaveNodeSetBackground(parentStatusStrip, NodeSetSource.SQL, saveDatabaseDialog.URI, RuleSet.WritableNodeSet.NodeSet, RuleSet.Root.ServiceName, null);
                // Any lock returned by the save is not kept, and assigning null disposes the lock
                // held on the former XML file.
                FileLock = null;
            }
        }

        /// <summary>
        /// Clears the flag, then shows the error or records the save; the class never attaches this
        /// handler.
        /// </summary>
        private void save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            savingInProgress = false;
            if (e.Error != null)
                MessageForm.Show(null, "Error saving", e.Error);
            else
                hasBeenSaved();
        }

        /// <summary>
        /// Works only for XML sources; an SQL source gets a warning message and nothing is saved.
        /// </summary>
        public void SaveBackup(bool saveBeforeChanges, string comment)
        {
            if (nodeSetHandler.Source == NodeSetSource.XML)
            {
                backup = true;
                backupSaveBeforeChanges = saveBeforeChanges;
                backupComment = comment;

                // When saveBeforeChanges is true, two copies are made: one of the file as it is
                // before saving, then a second one after the background save ends, because backup
                // is still set when SavingEnd fires.
                if (backupSaveBeforeChanges)
                {
                    // The formatted comment passed here is the value copyNodeSet_DoWork reads from
                    // e.Argument and puts into the copy's file name.
                    BackgroundBusyStatusBar copyNodeSet = new BackgroundBusyStatusBar(
                        parentStatusStrip,
                        String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.SavingBackupBeforeMessage, URI),
                        Norrizo.Ralvivia.Communication.Properties.Resources.Floppy,
                        new DoWorkEventHandler(copyNodeSet_DoWork),
                        String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.BackupBeforeComment, backupComment),
                        new RunWorkerCompletedEventHandler(copyNodeSetBeforeSave_RunWorkerCompleted));
                    copyNodeSet.RunAsync();
                }
                else
                {
                    Save(true);
                }
            }
            else
            {
                MessageForm.Show(parentForm, Norrizo.Ralvivia.Internationalization.Properties.Resources.ErrorNoBackupInDBMode, Norrizo.Ralvivia.Internationalization.Properties.Resources.SaveFileOnceBefore, MessageFormLevel.Warning);
            }
        }
        /// <summary>
        /// If the pre-save copy fails, backup is reset and no save follows; otherwise the
        /// background save starts.
        /// </summary>
        private void copyNodeSetBeforeSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                backup = false;
                MessageForm.Show(null, "Error saving", e.Error);
                return;
            }
            Save(true);
        }

        /// <summary>
        /// Completion point of background saves through the handler: on success it either chains
        /// the post-save copy, keeping savingInProgress set until that finishes, or records the
        /// save and clears the flag.
        /// </summary>
        private void nodeSetHandler_SavingEnd(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                if (backup)
                {
                    BackgroundBusyStatusBar copyNodeSet = new BackgroundBusyStatusBar(
                        parentStatusStrip,
                        String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.SavingBackupMessage, URI),
                        Norrizo.Ralvivia.Communication.Properties.Resources.Floppy,
                        new DoWorkEventHandler(copyNodeSet_DoWork),
                        String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.BackupComment, backupComment),
                        new RunWorkerCompletedEventHandler(copyNodeSetAfterSave_RunWorkerCompleted));
                    copyNodeSet.RunAsync();
                }
                else
                {
                    hasBeenSaved();
                    savingInProgress = false;
                }
            }
            else
            {
                savingInProgress = false;
                // The flag is cleared before the worker's exception is rethrown to the code that
                // raised SavingEnd.
                throw e.Error;
            }
        }

        private void copyNodeSet_DoWork(object sender, DoWorkEventArgs e)
        {
            string comment = (string)e.Argument;
            // Strips the seven-character ".xml.gz" suffix whole; for any other name only the last
            // extension is dropped, so both "D:\s\plan.xml.gz" and "D:\s\plan.xml" give
            // "D:\s\plan".
            string copyName = nodeSetHandler.URI.EndsWith(".xml.gz") ? nodeSetHandler.URI.Substring(0, nodeSetHandler.URI.Length - 7) : Path.GetFullPath(Path.Combine(Path.GetDirectoryName(nodeSetHandler.URI), Path.GetFileNameWithoutExtension(nodeSetHandler.URI)));
            string exten = nodeSetHandler.URI.EndsWith(".xml.gz") ? ".xml.gz" : Path.GetExtension(nodeSetHandler.URI);
            // The base name gets a space and the file-name-safe comment, and the extension is
            // passed separately to the unique-name builder.
            copyName = FileTools.BuildUniqueFileName(copyName + " " + StringTools.ToFileName(comment), exten);
            // A .gz source is copied as it is on disk, without overwriting; any other source is
            // written from the in-memory node set to the unique name plus ".gz".
            if (URI.EndsWith(".gz")) //don't save again: it's the same result.
                System.IO.File.Copy(URI, copyName, false);
            else
            {
                copyName = copyName + ".gz";
                ComNodeSet.Save(RuleSet.WritableNodeSet.NodeSet, copyName);
            }
            Log.AdminInfo(String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.NodeSetBackupSaved, copyName));
        }
        /// <summary>
        /// Ends the backup chain: both flags are cleared whatever the outcome, but the save is
        /// recorded only when the copy succeeded.
        /// </summary>
        private void copyNodeSetAfterSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            backup = false;
            savingInProgress = false;
            if (e.Error != null)
                MessageForm.Show(null, "Error saving", e.Error);
            else
                hasBeenSaved();
        }

        /// <summary>
        /// With no change since the last automatic save, only the date is refreshed; database
        /// sources are logged and skipped, and preventConcurrentSaving throws if any save is
        /// running.
        /// </summary>
        public void AutomaticSave()
        {
            if (IsNodeSetChangedSinceLastAutomaticSave)
            {
                if (nodeSetHandler.Source == NodeSetSource.XML)
                {
                    preventConcurrentSaving();
                    BackgroundBusyStatusBar saveNodeSet = new BackgroundBusyStatusBar(
                        parentStatusStrip,
                        String.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.AutomaticSavingFileMessage, FileRestoration.GetRestorationFileName(nodeSetHandler, ruleSet.Root.ServiceName)),
                        Norrizo.Ralvivia.Communication.Properties.Resources.Floppy,
                        new DoWorkEventHandler(automaticSave_DoWork),
                        null,
                        new RunWorkerCompletedEventHandler(automaticSave_RunWorkerCompleted));
                    saveNodeSet.RunAsync();

                    // Cleared in automaticSave_RunWorkerCompleted, whatever the worker's outcome.
                    automaticSavingInProgress = true;
                }
                else
                    Log.Warning("Automatic save not done in Database");
            }
            else
                lastAutomaticSaveDate = DateTime.Now;
        }
        /// <summary>
        /// Writes the whole node set to the restoration file, not to the document's own file.
        /// </summary>
        private void automaticSave_DoWork(object sender, DoWorkEventArgs e)
        {
            string file = FileRestoration.GetRestorationFileName(nodeSetHandler, ruleSet.Root.ServiceName);

            //clear read-only attribute if set
            FileInfo restoreFileInfo = new FileInfo(file);
            // The previous automatic save left the file read-only, so that flag is cleared before
            // the file is overwritten.
            if (restoreFileInfo.Exists && restoreFileInfo.IsReadOnly)
            {
                restoreFileInfo.IsReadOnly = false;
            }

            // Afterwards the file is marked read-only and hidden, which SaveAsFile and the next
            // automatic save undo before touching it.
            ComNodeSet.Save(RuleSet.WritableNodeSet.NodeSet, file, true);

            //set read-only and hidden attributes
            System.IO.File.SetAttributes(file, FileAttributes.ReadOnly | FileAttributes.Hidden);


        }
        /// <summary>
        /// Only a successful write updates the automatic-save date and counter.
        /// </summary>
        private void automaticSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            automaticSavingInProgress = false;
            if (e.Error != null)
                MessageForm.Show(null, "Error saving", e.Error);
            else
                hasBeenAutomaticallySaved();
        }

        /// <summary>
        /// Sends the SystemStart event to the business logic processor with the server add-ons;
        /// Shutdown sends the matching SystemShutdown event.
        /// </summary>
        public void Start()
        {
            RuleSetListeners.RootInitializer.BusinessLogicProcessor.SendSystemIncomingEvent(ruleSet.Global.SystemIncomingEvent.SystemStart, this.RuleSetListeners.ServerAddons, null);
        }

        public void Shutdown()
        {
            RuleSetListeners.RootInitializer.BusinessLogicProcessor.SendSystemIncomingEvent(ruleSet.Global.SystemIncomingEvent.SystemShutdown, RuleSetListeners.ServerAddons, null);
        }

        /// <summary>
        /// Re-raises the handler's event with this server as the sender.
        /// </summary>
        void nodeSetHandler_SourceURIChanged(object sender, EventArgs e)
        {
            if (SourceURIChanged != null)
            {
                SourceURIChanged(this, e);
            }
        }
        /// <summary>
        /// After a save, possibly to a new location, each connection's description is updated to
        /// the current source and URI.
        /// </summary>
        private void hasBeenSaved()
        {
            lastSaveDate = DateTime.Now;
            lastSaveChangesCount = RuleSet.WritableNodeSet.NodeSet.ChangesCount;
            updateServerDescriptions();
        }

        private void hasBeenAutomaticallySaved()
        {
            lastAutomaticSaveDate = DateTime.Now;
            lastAutomaticSaveChangesCount = RuleSet.WritableNodeSet.NodeSet.ChangesCount;
        }


        private void updateServerDescriptions()
        {
            // Each connection is reached as an ActiveConnection; Protocole is Database for SQL
            // sources and File otherwise.
            foreach (ActiveConnection c in Connections)
            {
                c.ServerDescription.Protocole = nodeSetHandler.Source == NodeSetSource.SQL ? ProxyType.Database : ProxyType.File;
                c.ServerDescription.URI = nodeSetHandler.URI;
            }
        }

        /// <summary>
        /// Every save entry point calls this before setting its own flag, so a second save is
        /// refused with the service name in the error.
        /// </summary>
        private void preventConcurrentSaving()
        {
            if (this.SavingInProgress)
                throw new ApplicationErrorException("ClientSavingInProgressException", RuleSet.Root.ServiceName);
        }

        public void Dispose()
        {
            // Dispose of the managed and unmanaged resources
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Listeners are disposed first, and the warning handler is detached before the node set,
        /// writable node set and rule set are disposed in that order; the handler is only detached,
        /// not disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (ruleSetListeners != null)
                {
                    ruleSetListeners.Dispose();
                    ruleSetListeners = null;
                }
                if (ruleSet != null)
                {
                    // Removing a new delegate works because delegates compare equal by target and
                    // method.
                    ruleSet.WritableNodeSet.Writer.NodeChangeEvents.OnWarningReceived -= new WarningEventDelegate(NodeChangeEvents_OnWarningReceived);

                    ruleSet.WritableNodeSet.NodeSet.Dispose();
                    ruleSet.WritableNodeSet.Dispose();
                    ruleSet.Dispose();
                    ruleSet = null;
                }

                if (fileLock != null)
                {
                    fileLock.Dispose();
                    fileLock = null;
                }

                if (nodeSetHandler != null)
                {
                    nodeSetHandler.SourceURIChanged -= new EventHandler(nodeSetHandler_SourceURIChanged);
                    nodeSetHandler.SavingEnd -= new RunWorkerCompletedEventHandler(nodeSetHandler_SavingEnd);
                    nodeSetHandler = null;
                }

                if (saveFileDialog != null)
                {
                    saveFileDialog.Dispose();
                    saveFileDialog = null;
                }

                if (saveDatabaseDialog != null)
                {
                    saveDatabaseDialog.Dispose();
                    saveDatabaseDialog = null;
                }

                if (connections != null)
                {
                    // The loop runs over a copy, so it keeps working if disposing a connection
                    // removes it from connections.
                    foreach (LocalConnection c in new List<LocalConnection>(connections))
                    {
                        c.Dispose();
                    }
                    connections.Clear();
                }

                disposed = true;
            }
        }
    }

    /// <summary>
    /// Holds an error string for the result of a command.
    /// </summary>
    public class CommandDoneArg
    {
        public string Error;

        public CommandDoneArg()
        {

        }
    }
}
