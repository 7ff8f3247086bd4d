/*
 * Manages the per-service folder of .docx printing templates and builds schema documents for the
 * kinds the user checks. The constructor fills the checked list with the collection kind and its
 * member kinds, taken from a PrintingManager that exists only when a node and a vertex are given.
 * Downloading, opening, saving and schema creation each first pass the folder text through
 * checkFolderExists. Downloading and copying run on a BackgroundBusyForm, and any worker error is
 * rethrown on the UI thread. Schema creation reads the checked items on the UI thread, and
 * createSchemas_DoWork turns them into data kinds and calls CreateSchemas. Each FileGenerated
 * event then reports progress through the busyForm field and the two counters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Icon = System.Drawing.Icon;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using OnlyKind = Norrizo.Ralvivia.TypedRuleSet.OnlyKind;

namespace Norrizo.Ralvivia.ClientMainForm
{
    public partial class PrintingOptionsForm : Form
    {
        #region constructeurs, méthodes Init
        /// <summary>
        /// Its ServiceIdentity titles the window, keys the saved folder setting and names the
        /// backup zip, and its runtime type decides whether templates can be downloaded.
        /// </summary>
        private ActiveConnection activeConnection;
        /// <summary>
        /// Set only by the constructor when both node and vertex are non-null; with the
        /// one-argument constructor it stays null and the kinds list stays empty.
        /// </summary>
        private PrintingManager printingManager;
        /// <summary>
        /// Busy form of the schema run in progress, kept in a field so
        /// printingManager_FileGenerated can report progress through it.
        /// </summary>
        private BackgroundBusyForm busyForm;
        
        /// <summary>
        /// Set by createSchemas_DoWork to the number of selected kinds before CreateSchemas runs;
        /// it is the divisor for the progress percentage.
        /// </summary>
        private int numberOfDocumentsToGenerate;
        /// <summary>
        /// One-based number of the next generated file, reset to 1 for each run and advanced by
        /// each FileGenerated event.
        /// </summary>
        private int currentDocumentNumber;

        /// <summary>
        /// True for a LocalConnection; downloadTemplates_DoWork casts the connection to
        /// NetworkConnection, so downloading is disabled in this case.
        /// </summary>
        private bool isLocalService
        {
            get { return activeConnection is LocalConnection; }
        }

        /// <summary>
        /// Builds the dialog for one connection; node and vertex, when both are given, define the
        /// kinds offered for schema creation.
        /// </summary>
        public PrintingOptionsForm(ActiveConnection activeConnection, Node node, SubVertex vertex)
        {
            InitializeComponent();
            
            this.activeConnection = activeConnection;
            this.Text = string.Format(Internationalization.Properties.Resources.PrintingOptionsFormTitle, this.activeConnection.ServiceIdentity);
            
            imagesSuppliedCheckedListBoxKinds.ItemCheck += imagesSuppliedCheckedListBoxKinds_ItemCheck;            
            // Set before any icon is added below, so every image goes into a 32-bit list.
            imagesSuppliedCheckedListBoxKinds.ImageList.ColorDepth = ColorDepth.Depth32Bit;

            // The text box, not the saved setting, is what every handler reads as the templates
            // folder, so a typed path is used even before OK saves it.
            textBoxTemplatesFolder.Text = PrintingManager.GetPrintingTemplatesFolder(this.activeConnection.ServiceIdentity);

            // Created in code rather than by the designer.
            toolTip = new ExtendedToolTip(0, 5000);
            // since downloadTemplatesButton is in another panel, it needs special treatement
            downloadTemplatesButton.Enabled = !isLocalService;
            // Both branches set the tooltip on the panel, and only the text depends on whether the
            // service is local.
            if (!downloadTemplatesButton.Enabled)
            {
                toolTip.SetToolTip(panelDownloadTemplateButton, Internationalization.Properties.Resources.PrintingNoDownloadBecauseLocal);
            }
            else
            {
                toolTip.SetToolTip(panelDownloadTemplateButton, Internationalization.Properties.Resources.PrintingDownloadTemplatesTooltip);
            }
            
            toolTip.SetToolTip(openTemplatesFolderButton, Internationalization.Properties.Resources.PrintingOpenTemplatesFolderTooltip);

            
            // Without both values there is nothing to list, and printingManager stays null.
            if (node != null && vertex != null)
            {
                // One read transaction covers building the PrintingManager and every icon lookup,
                // and it is disposed once the list is filled.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.activeConnection.RuleSet.WritableNodeSet.NodeSet))
                {
                    printingManager = new PrintingManager(node, vertex, textBoxTemplatesFolder.Text, this.activeConnection, transaction);
                    // Subscribed once here, so each file generated by any later schema run
                    // advances the progress bar.
                    printingManager.FileGenerated += printingManager_FileGenerated;

                    // list icon and item : collection
                    Icon icon = this.activeConnection.GenericIconManager.GetIcon(printingManager.RsKind.Node, transaction);
                    // The image key and the item key are both the kind Code, which ties each list
                    // item to its icon; the collection kind comes first, followed by each member
                    // kind.
                    imagesSuppliedCheckedListBoxKinds.ImageList.Images.Add(printingManager.RsKind.Code, icon);
                    // The Tag holds the rule-set kind, which createSchemas_DoWork casts back to
                    // TypedRuleSet.Kind to read its Code.
                    imagesSuppliedCheckedListBoxKinds.Items.Add(new ImageSuppliedListBoxItem(printingManager.RsKind.Code, printingManager.RsKind.Code, printingManager.RsKind));

                    // list icon and item : member
                    foreach (OnlyKind rsOnlyKind in printingManager.RsOnlyKinds)
                    {
                        Icon localIcon = this.activeConnection.GenericIconManager.GetIcon(rsOnlyKind.Node, transaction);
                        imagesSuppliedCheckedListBoxKinds.ImageList.Images.Add(rsOnlyKind.Code, localIcon);
                        imagesSuppliedCheckedListBoxKinds.Items.Add(new ImageSuppliedListBoxItem(rsOnlyKind.Code, rsOnlyKind.Code, rsOnlyKind));
                    }
                }
            }
        }
        /// <summary>
        /// Used when no tree node is selected; the form then only manages the templates folder.
        /// </summary>
        public PrintingOptionsForm(ActiveConnection activeConnection)
            : this(activeConnection, null, null)
        {
        }
        /// <summary>
        /// selectedNode must be non-null, because its Node and Vertex.SubVertex are read before the
        /// main constructor runs.
        /// </summary>
        public PrintingOptionsForm(ActiveConnection activeConnection, VertexTreeViewNode selectedNode)
            : this(activeConnection, selectedNode.Node, selectedNode.Vertex.SubVertex)
        {
        }
        #endregion

        #region privates

        #region templates folder management
        /// <summary>
        /// Returns true if the folder exists, or if it is missing and the user agrees to create it.
        /// A null or empty path shows a warning and returns false, and a refusal also returns
        /// false. An exception from CreateDirectory reaches the caller's catch.
        /// </summary>
        private bool checkFolderExists(string folderPath)
        {
            if (string.IsNullOrEmpty(folderPath))
            {
                SimpleMessageForm.Show(this, Internationalization.Properties.Resources.PrintingTemplatesFolderPathNotSetTitle, Internationalization.Properties.Resources.PrintingTemplatesFolderPathNotSetMessage, MessageFormLevel.Warning);
                return false;
            }
            else if (Directory.Exists(folderPath))
            {
                return true;
            }
            else
            {
                MessageFormDialogResult result = SimpleMessageForm.Show(this, Internationalization.Properties.Resources.PrintingTemplatesFolderDoesntExistTitle, Internationalization.Properties.Resources.PrintingTemplatesFolderDoesntExistQuestion, MessageFormLevel.Question, MessageFormButtons.YesNo);
                
                if (result == MessageFormDialogResult.Yes)
                {
                    Directory.CreateDirectory(folderPath);
                    return true;
                }
                
                return false;
            }
        }

        /// <summary>
        /// Does nothing when the folder holds no .docx file. Otherwise it zips them into the same
        /// folder; the zip is not matched by the *.docx scan, so it is never itself backed up.
        /// </summary>
        private void createBackupPrintingTemplates(string folderPath)
        {
            // create backup of current printing templates
            // only if template files exists
            List<string> templatesFilesNames = getTemplateFilesNames(folderPath);
            if (templatesFilesNames.Count == 0)
            {
                return;
            }

            // The date uses the yyyy-MM-dd format, so several backups on one day share this base
            // name and differ only by the index added below.
            string backupFolderName = activeConnection.ServiceIdentity + " (printing templates backup on " + DateTime.Now.ToString("yyyy-MM-dd") + ")";
            string backupFolderPath = Path.Combine(folderPath, backupFolderName);

            // Tries "(0).zip", then "(1).zip" and so on, and stops at the first name with no
            // existing file; for example, if (0) and (1) exist, the backup is "(2).zip".
            int index = 0;
            string backupFullPath;
            while (true)
            {
                backupFullPath = backupFolderPath + "(" + index + ").zip";
                if (!File.Exists(backupFullPath)) break;
                index++;
            }

            // The file names are bare names, so they are resolved against the folder's full path
            // given as the first argument.
            ZipTools.ZipFiles(new DirectoryInfo(folderPath).FullName, templatesFilesNames.ToArray(), backupFullPath);
            Log.AdminInfo("A printing template backup was created", backupFullPath);
        }
        /// <summary>
        /// Returns full paths of the .docx files directly in the folder, without subfolders;
        /// okButton_Click uses them as copy sources.
        /// </summary>
        private List<string> getTemplateFilesFullPaths(string folderPath)
        {
            List<string> templatesFilesFullPaths = new List<string>();
            foreach (string filePath in Directory.GetFiles(folderPath, "*.docx"))
            {
                templatesFilesFullPaths.Add(filePath);
            }
            return templatesFilesFullPaths;
        }
        /// <summary>
        /// Same scan as getTemplateFilesFullPaths but keeps only file names, which is the form
        /// ZipFiles takes.
        /// </summary>
        private List<string> getTemplateFilesNames(string folderPath)
        {
            List<string> templatesFilesNames = new List<string>();
            foreach (string filePath in Directory.GetFiles(folderPath, "*.docx"))
            {
                string fileName = new FileInfo(filePath).Name;
                templatesFilesNames.Add(fileName);
            }
            return templatesFilesNames;
        }
        /// <summary>
        /// Copies one file into destinationFolder under the same name on a background busy form. It
        /// throws ArgumentException if the source file or the folder is missing. When
        /// askOverwritten is set and the target exists, answering No returns without copying;
        /// otherwise File.Copy overwrites.
        /// </summary>
        private void copyFile(string sourceFile, string destinationFolder, bool askOverwritten)
        {
            FileInfo fileInfo = new FileInfo(sourceFile);
            DirectoryInfo destinationDirectoryInfo = new DirectoryInfo(destinationFolder);

            string fileName = fileInfo.Name;
            
            if (!fileInfo.Exists || !Directory.Exists(destinationFolder))
            {
                throw new ArgumentException("File or destination folder does not exist");
            }

            string destinationFullPath = Path.Combine(destinationFolder, fileName);
            if (File.Exists(destinationFullPath) && askOverwritten)
            {
                MessageFormDialogResult result = MessageForm.Show(this, Internationalization.Properties.Resources.PrintingCopyFileOverwriteTitle, string.Format(Internationalization.Properties.Resources.PrintingCopyFileOverwriteMessage, fileName, destinationDirectoryInfo.FullName), Internationalization.Properties.Resources.PrintingCopyFileOverwriteQuestion, MessageFormLevel.Question, MessageFormButtons.YesNo);
                if (result == MessageFormDialogResult.No)
                {
                    return;
                }
            }

            BackgroundBusyForm form = new BackgroundBusyForm(this, string.Format(Internationalization.Properties.Resources.PrintingCopyingTitle, fileName), Properties.Resources.Floppy, copyFile_DoWork);
            // The worker reads this array by position: index 0 is the source and index 1 is the
            // full destination path.
            string[] argument = new string[] { sourceFile, destinationFullPath };
            form.BackgroundWorkArgument = argument;
            form.ShowDialog(this);

            // Rethrowing on the UI thread lets the caller's catch show the error; in
            // okButton_Click it ends the copy loop at the first failing file.
            if (form.RunWorkerCompletedEventArgs != null && form.RunWorkerCompletedEventArgs.Error != null)
            {
                throw form.RunWorkerCompletedEventArgs.Error;
            }
        }
        private void copyFile_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] arguments = (string[])e.Argument;
            File.Copy(arguments[0], arguments[1], true);
        }

        #endregion
        
        #region elementary conditions
        /// <summary>
        /// ItemCheck fires before the check state changes, so CheckedIndices still holds the old
        /// state. Unchecking an item keeps the button enabled only if another stays checked: with 2
        /// checked, 2 - 1 = 1 &gt; 0 enables it, and with 1 checked, 0 disables it. Checking an
        /// item always enables it.
        /// </summary>
        private void imagesSuppliedCheckedListBoxKinds_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            bool valid = false;
            if (imagesSuppliedCheckedListBoxKinds.CheckedIndices.Contains(e.Index))
                valid = (imagesSuppliedCheckedListBoxKinds.CheckedIndices.Count - 1) > 0;
            else
                valid = true;
            
            createSchemaButton.Enabled = valid;
        }
        
        #endregion
        #endregion

        #region event handlers

        /// <summary>
        /// Validates or creates the folder, then backs up and retrieves the templates on a busy
        /// form; any failure, including one from the worker, ends in the message box below.
        /// </summary>
        private void downloadTemplatesButton_Click(object sender, EventArgs e)
        {
            try
            {
                string folderPath = textBoxTemplatesFolder.Text;
                if (!checkFolderExists(folderPath))
                {
                    return;
                }

                // folderPath travels as the worker argument, so the worker never reads controls
                // from its own thread.
                BackgroundBusyForm form = new BackgroundBusyForm(this, string.Format(Internationalization.Properties.Resources.PrintingDownloadingTemplatesTitle, activeConnection.ServiceIdentity), Properties.Resources.internet_16, downloadTemplates_DoWork, folderPath, null, true, false, true, true, ConfirmOnExit.Never);
                form.ShowDialog(this);
                if (form.RunWorkerCompletedEventArgs != null && form.RunWorkerCompletedEventArgs.Error != null)
                    throw form.RunWorkerCompletedEventArgs.Error;
            }
            catch (Exception ex)
            {
                SimpleMessageForm.Show(this, ex);
            }
        }
        private void downloadTemplates_DoWork(object sender, DoWorkEventArgs e)
        {
            ExtendedBackgroundWorker backgroundWorker = (ExtendedBackgroundWorker)sender;
            // The cast holds only for network connections, which is why the button is disabled for
            // local services.
            AccessProxy accessProxy = ((NetworkConnection)activeConnection).AccessProxy;
            string folderPath = e.Argument.ToString();

            backgroundWorker.ReportInfo(Internationalization.Properties.Resources.PrintingCreatingBackupMessage);
            // The backup runs before RetrievePrintingTemplates, so the .docx files present at that
            // point are zipped first.
            createBackupPrintingTemplates(folderPath);

            accessProxy.RetrievePrintingTemplates(folderPath, backgroundWorker);
        }

        private void chooseTemplatesFolderButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The browser opens at the current folder text, and the text changes only when the
                // user confirms with OK.
                folderBrowserDialog.SelectedPath = textBoxTemplatesFolder.Text;
                if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBoxTemplatesFolder.Text = folderBrowserDialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                SimpleMessageForm.Show(this, ex);
            }
        }
        /// <summary>
        /// Validates the folder, then loads the service-to-folder dictionary from its serialized
        /// setting, starting empty if the setting is empty. It stores the new path under this
        /// service identity and saves. If a different path was saved before and that folder holds
        /// .docx files, it offers to copy them; the originals are left in place.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                string newFolderPath = textBoxTemplatesFolder.Text;
                if (!checkFolderExists(newFolderPath))
                {
                    return;
                }

                // read setting
                SerializableDictionary<string, string> serviceIdentityTemplatesFolders = new SerializableDictionary<string, string>();
                string textTemplatesFolders = Properties.Settings.Default.PrintingTemplatesFolders;
                if (!string.IsNullOrEmpty(textTemplatesFolders))
                {
                    serviceIdentityTemplatesFolders.Deserialize(textTemplatesFolders);
                }

                // update setting
                if (serviceIdentityTemplatesFolders.ContainsKey(activeConnection.ServiceIdentity))
                {
                    string oldFolderPath = serviceIdentityTemplatesFolders[activeConnection.ServiceIdentity];

                    // update setting
                    serviceIdentityTemplatesFolders[activeConnection.ServiceIdentity] = newFolderPath;
                    // The setting is saved before any copying, so a refused or failed copy still
                    // leaves the new path saved.
                    Properties.Settings.Default.PrintingTemplatesFolders = serviceIdentityTemplatesFolders.Serialize();
                    Properties.Settings.Default.Save();

                    // if folders have changed, then move every templates to the new location
                    // only if there s at least one file to copy
                    List<string> templateFilesFullPaths = getTemplateFilesFullPaths(oldFolderPath);

                    // The paths are compared as plain strings, so two spellings of the same folder
                    // count as a change.
                    if (oldFolderPath != newFolderPath && templateFilesFullPaths.Count > 0)
                    {
                        if (SimpleMessageForm.Show(this, Internationalization.Properties.Resources.PrintingSettingsSavedTitle, Internationalization.Properties.Resources.PrintingSettingsSavedQuestion, MessageFormLevel.Question, MessageFormButtons.YesNo) == MessageFormDialogResult.Yes)
                        {
                            foreach (string templateFilePath in templateFilesFullPaths)
                            {
                                // With askOverwritten set, the user is asked about each file that
                                // already exists in the new folder.
                                copyFile(templateFilePath, newFolderPath, true);
                            }
                        }
                    }
                }
                else
                {
                    // no filename was known for this module
                    // add setting
                    serviceIdentityTemplatesFolders.Add(activeConnection.ServiceIdentity, newFolderPath);
                    Properties.Settings.Default.PrintingTemplatesFolders = serviceIdentityTemplatesFolders.Serialize();
                    Properties.Settings.Default.Save();
                }
                
                // The form is closed and disposed here, so on a failure above it stays open with
                // the error shown.
                Close();
                Dispose();
            }
            catch (Exception ex)
            {
                SimpleMessageForm.Show(this, ex);
            }
        }
        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
                Dispose();
            }
            catch (Exception ex)
            {
                SimpleMessageForm.Show(this, ex);
            }
        }
        private void openTemplatesFolderButton_Click(object sender, EventArgs e)
        {
            try
            {
                string folderPath = textBoxTemplatesFolder.Text;
                if (!checkFolderExists(folderPath))
                {
                    return;
                }

                // Process.Start with a folder path opens it in the shell's file browser.
                System.Diagnostics.Process.Start(folderPath);
            }
            catch (Exception ex)
            {
                SimpleMessageForm.Show(this, ex);
            }
        }
        /// <summary>
        /// Validates the folder, runs schema creation for the checked kinds on a busy form, then
        /// shows either the error or a list of links to the created files.
        /// </summary>
        private void createSchemaButton_Click(object sender, EventArgs e)
        {
            try
            {
                string folderPath = textBoxTemplatesFolder.Text;
                if (!checkFolderExists(folderPath))
                {
                    return;
                }

                // The worker gets the folder and the checked kinds read here, on the UI thread.
                object[] argument = { folderPath, new System.Collections.ArrayList(imagesSuppliedCheckedListBoxKinds.CheckedItems) };
                // Stored in the field before ShowDialog, so FileGenerated events raised during the
                // run can reach its ProgressReporter.
                busyForm = new BackgroundBusyForm(this, Internationalization.Properties.Resources.PrintingCreatingSchemasTitle, Properties.Resources.Print, createSchemas_DoWork, argument, null, false, false, true, true, ConfirmOnExit.Never);
                busyForm.ShowDialog(this);

                if (busyForm.RunWorkerCompletedEventArgs.Error != null)
                {
                    Exception ex = busyForm.RunWorkerCompletedEventArgs.Error;
                    // COM exceptions are wrapped in an ApplicationErrorException with a
                    // user-facing message, and the original is logged in both branches.
                    if (ex is System.Runtime.InteropServices.COMException)
                    {
                        ApplicationErrorException appEx = new ApplicationErrorException("Error while running the Word 2007 Process. Click on 'Suport Info for more details' ", ex);                        
                        SimpleMessageForm.Show(this, appEx);
                        Log.CodeError(ex.ToString());
                    }
                    else
                    {
                        SimpleMessageForm.Show(this, ex);
                        Log.CodeError(ex.ToString());
                    }
                }
                else
                {
                    // Result is whatever CreateSchemas returned; a null or empty list shows no
                    // message.
                    List<string> filesFullPath = (List<string>)busyForm.RunWorkerCompletedEventArgs.Result;
                    if (filesFullPath != null && filesFullPath.Count > 0)
                    {
                        string filesList = "";

                        foreach (string fileFullPath in filesFullPath)
                        {
                            string file = Path.GetFileName(fileFullPath);
                            // Each file becomes a link built by Log.MakeLink from its name and
                            // full path, one per line.
                            filesList += Log.MakeLink(file, fileFullPath) + Environment.NewLine;
                        }
                        
                        MessageForm.Show(this, Internationalization.Properties.Resources.PrintingCreatingSchemasSuccessfulTitle, Internationalization.Properties.Resources.PrintingCreatingSchemasSuccessfulMessage + Environment.NewLine + Environment.NewLine + filesList, MessageFormLevel.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(this, "Error", ex);
            }
        }
        /// <summary>
        /// Runs on the background worker with its own read transaction and stores the created file
        /// paths in e.Result for the click handler.
        /// </summary>
        private void createSchemas_DoWork(object sender, DoWorkEventArgs e)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(activeConnection.RuleSet.WritableNodeSet.NodeSet))
            {
                object[] argument = (object[])e.Argument;
                List<Data.Kind> selectedKinds = new List<Data.Kind>();
                // The checked items were read from the list box by the click handler. Tag is the
                // rule-set kind put there by the constructor, and its Code is resolved again to a
                // data kind inside this worker's own transaction.
                foreach (ImageSuppliedListBoxItem item in (System.Collections.ArrayList)argument[1])
                {
                    TypedRuleSet.Kind rsKind = (TypedRuleSet.Kind)item.Tag;
                    // The kind is looked up again by Code inside this transaction, because
                    // CreateSchemas takes data kinds rather than the rule-set kinds stored in the
                    // list.
                    selectedKinds.Add(activeConnection.RuleSet.WritableNodeSet.NodeSet.FindKind(rsKind.Code, transaction));
                }

                // Reset on every run so progress starts from the first document; with 3 kinds, the
                // percentages become 33, 66 and 100.
                numberOfDocumentsToGenerate = selectedKinds.Count;
                currentDocumentNumber = 1;

                e.Result = printingManager.CreateSchemas((string)argument[0], selectedKinds, transaction);
            }
        }

        #endregion

        /// <summary>
        /// Integer math gives the percentage: with 3 documents, files 1, 2 and 3 report 1*100/3 =
        /// 33, 66 and 100. The counter advances after reporting, so each call reports the file just
        /// generated.
        /// </summary>
        private void printingManager_FileGenerated(string fileName)
        {
            busyForm.ProgressReporter.ReportProgress((currentDocumentNumber * 100 / numberOfDocumentsToGenerate), new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Information, string.Format(Internationalization.Properties.Resources.TypedClassesGenerationFileAdded, fileName)));
            currentDocumentNumber++;
        }
    }
}
