/*
 * Builds the migration window's behaviour on top of the designer layout, around three chooser
 * forms for the source, target-structure and target node sets that are shared by the advanced and
 * application tabs. The constructor restores the choosers' saved descriptions and then copies
 * their URIs into the read-only text boxes, so loadSettings has to run first. Each update button
 * checks its inputs, loads node sets and opens a modal MinorUpdaterForm.
 * minorUpdaterForm_DictionaryBuilt is attached to every updater so that each built dictionary can
 * be reviewed. The exit button writes the chooser descriptions back to the application settings.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientControls.ControlTools;
using Norrizo.Ralvivia.ClientControls.FormTools;
using Norrizo.Ralvivia.Data;
using Resources = Norrizo.Ralvivia.Internationalization.Properties.Resources;
using Norrizo.Ralvivia.RuleSetMigration.Properties;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using System.Reflection;
using Settings = Norrizo.Ralvivia.RuleSetMigration.Properties.Settings;

#endregion

namespace Norrizo.Ralvivia.RuleSetMigration
{
    public partial class MainForm : Form
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of the form.
        /// </summary>
        public MainForm(StartType startType)
            : this()
        {
            // This runs after the chained constructor has built every control and loaded the
            // settings, so the tab page exists and can be taken out of the tab control. Its
            // controls remain fields of the form but are no longer shown.
            tabControlMain.TabPages.Remove(tabPageRuleSetMigration);
        }

        #endregion

        #region Main

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // The finally block ends the log and unplugs the loggers even when Application.Run
            // throws. There is no catch, so the exception still propagates after logging is
            // closed.
            try
            {
                // Both calls must come before the first window is created, and
                // SetCompatibleTextRenderingDefault throws if called later.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // The logger is plugged in before Begin, which mirrors End followed by
                // UnplugLoggers in the finally block.
                Log.PlugFileLogger();
                Log.Begin("RuleSetMigration");

                // This blocks until the form closes. It uses the parameterless constructor, so
                // every tab stays in place.
                Application.Run(new MainForm());
            }
            finally
            {
                Log.End("RuleSetMigration");
                Log.UnplugLoggers();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Field initializers run before any constructor body, so loadSettings can set descriptions
        /// on these choosers. The source chooser is opened in load-only mode, while structure and
        /// target use both modes because the application update saves into the target. Both tabs
        /// use the same instances, but choosing on one tab refreshes only that tab's text box.
        /// </summary>
        NodeSetChooserForm sourceNodeSetChooserForm = new NodeSetChooserForm(LoadSaveMode.Load);
        NodeSetChooserForm structureNodeSetChooserForm = new NodeSetChooserForm(LoadSaveMode.Both);
        NodeSetChooserForm targetNodeSetChooserForm = new NodeSetChooserForm(LoadSaveMode.Both);        

        #endregion
        
        #region EventHandlers

        /// <summary>
        /// Looks for the newest empty node set in the dictionaries folder next to the executable
        /// and runs a dictionary-building update on it. The outer finally re-enables both buttons
        /// on every exit path, including the early returns.
        /// </summary>
        private void buttonGenerateDictionaryAndEmptyNodeSet_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    buttonAdvancedUpdate.Enabled = false;
                    buttonGenerateDictionaryAndEmptyNodeSet.Enabled = false;
                    // For example, a location of "C:\App\Tool.exe" becomes "C:\App\", and the
                    // UpdatingDictionariesFolder setting is appended to it. With no backslash,
                    // LastIndexOf gives -1 and the prefix is empty, which leaves only the setting,
                    // resolved against the current directory.
                    string dictionaryAndEmptyNodeSetFolder = System.Reflection.Assembly.GetExecutingAssembly().Location;
                    dictionaryAndEmptyNodeSetFolder = dictionaryAndEmptyNodeSetFolder.Substring(0, dictionaryAndEmptyNodeSetFolder.LastIndexOf('\\') + 1);
                    dictionaryAndEmptyNodeSetFolder += Settings.Default.UpdatingDictionariesFolder;
                    if (!Directory.Exists(dictionaryAndEmptyNodeSetFolder))
                    {
                        MessageForm.Show(this, Resources.ErrorOpeningFolderTitle,
                            string.Format(Resources.ErrorOpeningFolderMessage, dictionaryAndEmptyNodeSetFolder),
                            MessageFormLevel.Error);
                        return;
                    }

                    string uri = null;
                    // Any path that contains the marker is a candidate, and the greatest by
                    // culture-sensitive string.Compare wins. For example, "…\a.emptyNodeSet" and
                    // "…\b.emptyNodeSet.gz" give "…\b.emptyNodeSet.gz".
                    foreach (string file in Directory.GetFiles(dictionaryAndEmptyNodeSetFolder))
                    {
                        if (file.LastIndexOf(".emptyNodeSet") != -1 || file.LastIndexOf(".emptyNodeSet.gz") != -1)
                            if (uri == null || string.Compare(uri, file) < 0)
                                uri = file;
                    }

                    // No file in the folder contained the marker.
                    if (uri == null)
                    {
                        MessageForm.Show(this, Resources.ErrorEmptyNodeSetNotFoundTitle,
                            string.Format(Resources.ErrorEmptyNodeSetNotFoundMessage, dictionaryAndEmptyNodeSetFolder),
                            MessageFormLevel.Error);
                        return;
                    }

                    // The text between the last separator and the extension is read as the
                    // rule-set version of the empty node set. For example,
                    // "C:\d\X.emptyNodeSet.gz" yields "X". If it equals the version this build
                    // migrates to, the run would map a version onto itself, so it stops.
                    if ((uri.EndsWith(".emptyNodeSet") && uri.Substring(uri.LastIndexOf(Path.DirectorySeparatorChar) + 1, uri.IndexOf(".emptyNodeSet") - uri.LastIndexOf(Path.DirectorySeparatorChar) - 1) == "2011-02-07.0") || 
                         (uri.EndsWith(".emptyNodeSet.gz") && uri.Substring(uri.LastIndexOf(Path.DirectorySeparatorChar) + 1, uri.IndexOf(".emptyNodeSet.gz") - uri.LastIndexOf(Path.DirectorySeparatorChar) - 1) == "2011-02-07.0"))
                    {
                        // The same literal is used as the format argument, so the message names
                        // the version that matched. Files that contain the marker but end
                        // otherwise skip this check.
                        MessageForm.Show(this, Resources.ErrorSameRuleSetVersionConflictTitle,
                            string.Format(Resources.ErrorSameRuleSetVersionConflictMessage, "2011-02-07.0"),
                            MessageFormLevel.Error);
                        return;
                    }

                    // The chosen file is always read as XML, whatever the compressed suffix.
                    NodeSetHandler sourceNodeSetHandler = new NodeSetHandler(this, NodeSetSource.XML, uri);
                    NodeSet sourceNodeSet = sourceNodeSetHandler.LoadNodeSet("empty");

                    // Only the source node set is given, and the flag that the other update
                    // buttons fill with the negated use-existing-dictionary checkbox is fixed to
                    // true here. The position that the advanced update fills with its save folder
                    // receives the setting value as stored.
                    MinorUpdaterForm minorUpdaterForm = new MinorUpdaterForm(sourceNodeSet, null, NodeSetSource.XML, null, null, null, NodeSetSource.XML, null, null, null, true, Settings.Default.UpdatingDictionariesFolder, null, false, null);
                    // The handler must be attached before ShowDialog, because the modal dialog
                    // runs the whole update.
                    minorUpdaterForm.DictionaryBuilt += minorUpdaterForm_DictionaryBuilt;
                    minorUpdaterForm.ShowDialog();

                }
                catch (Exception ex)
                {
                    // The error is shown and also written to the console. The outer finally still
                    // re-enables the buttons.
                    MessageForm.Show(this, Resources.MigrationUpdateFailed, ex);
                    Console.WriteLine(ex.ToString());
                }
            }
            finally
            {
                buttonAdvancedUpdate.Enabled = true;
                buttonGenerateDictionaryAndEmptyNodeSet.Enabled = true;   
            }
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Storing the chooser descriptions before closing lets loadSettings restore them at
            // the next start.
            saveSettings();
            Close();
        }

        private void buttonChooseAppliSourceNodeSet_Click(object sender, EventArgs e)
        {
            try
            {

                // The URI is read back even if the dialog was cancelled, so the box shows whatever
                // the chooser currently holds.
                this.sourceNodeSetChooserForm.ShowDialog(this);
                textBoxAppliSourceNodeSet.Text = this.sourceNodeSetChooserForm.URI;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void buttonChooseAppliStructure_Click(object sender, EventArgs e)
        {
            try
            {
                this.structureNodeSetChooserForm.ShowDialog(this);
                textBoxAppliStructureNodeSet.Text = this.structureNodeSetChooserForm.URI;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void buttonChooseAppliTargetNodeSet_Click(object sender, EventArgs e)
        {
            try
            {
                this.targetNodeSetChooserForm.ShowDialog(this);
                textBoxAppliTargetNodeSet.Text = this.targetNodeSetChooserForm.URI;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }

        }

        private void checkBoxAppliDictionary_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // When checked, the dictionary file from textBoxAppliDictionary is meant to be
                // used; the update passes the negation of this box as its build flag.
                if (checkBoxAppliDictionary.Checked)
                {
                    groupBoxAppliDictionary.Enabled = true;
                }
                else
                {
                    groupBoxAppliDictionary.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void buttonChooseAppliDictionary_Click(object sender, EventArgs e)
        {
            try
            {
                // chooseFileToOpen returns null on cancel, which leaves the current path
                // untouched.
                string uri = chooseFileToOpen();
                if (uri != null)
                {
                    textBoxAppliDictionary.Text = uri;
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void buttonApplicationUpdate_Click(object sender, EventArgs e)
        {
            // Declared outside the try so that the finally block can release the lock the target
            // save returns.
            FileLock saveTargetFileLock = null;
            try
            {
                buttonApplicationUpdate.Enabled = false;
                // Disabling the whole tab control blocks every other action while the update runs.
                tabControlMain.Enabled = false;
                
                // The three choosers are checked in order, and only the first empty one is
                // reported. Returning here still runs the finally block.
                if (sourceNodeSetChooserForm.IsEmpty)
                {
                    MessageForm.Show(this, "Empty Nodeset", "No source nodeSet provided", MessageFormLevel.Error);
                    return;
                }
                if (structureNodeSetChooserForm.IsEmpty)
                {
                    MessageForm.Show(this, "Empty Nodeset", "No target structure nodeSet provided", MessageFormLevel.Error);
                    return;
                }
                if (targetNodeSetChooserForm.IsEmpty)
                {
                    MessageForm.Show(this, "Empty Nodeset", "No target nodeSet provided", MessageFormLevel.Error);
                    return;
                }

                // The order matters: the target file is overwritten with the structure node set
                // and only then loaded as the target. The update therefore starts from the
                // structure's contents, and the lock from the save is held until the finally
                // block.
                NodeSet sourceNodeSet = sourceNodeSetChooserForm.LoadNodeSet("source");
                NodeSet targetStructureNodeSet = structureNodeSetChooserForm.LoadNodeSet("target structure");
                saveTargetFileLock = targetNodeSetChooserForm.SaveNodeSet(targetStructureNodeSet, "target structure", null);
                NodeSet targetNodeSet = targetNodeSetChooserForm.LoadNodeSet("target");

          
                // No source URI or source lock is passed. The dictionary path is passed even when
                // the checkbox is cleared; in that case the negated flag asks for a new dictionary
                // to be built.
                MinorUpdaterForm minorUpdaterForm = new MinorUpdaterForm(sourceNodeSet, null, NodeSetSource.XML, null,
                targetNodeSet, targetNodeSetChooserForm.URI, targetNodeSetChooserForm.Source, saveTargetFileLock,
                textBoxAppliDictionary.Text, null, !checkBoxAppliDictionary.Checked, null, null, false, null);
                minorUpdaterForm.DictionaryBuilt += minorUpdaterForm_DictionaryBuilt;
                minorUpdaterForm.ShowDialog();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
                MessageForm.Show(this, Resources.MigrationUpdateFailed, ex);
            }
            finally
            {
                buttonApplicationUpdate.Enabled = true;
                tabControlMain.Enabled = true;
                // The lock is null when a check or load failed before the save, so it is disposed
                // only when it was obtained.
                if (saveTargetFileLock != null)
                {
                    saveTargetFileLock.Dispose();
                }
            }
            
        }

        #region RuleSetMigration Tab Events

        private void buttonChooseSourceNodeSetFileName_Click(object sender, EventArgs e)
        {
            try
            {

                // Unlike the application tab, the dialog opens without an owner window. Only this
                // tab's text box is refreshed, although the chooser is shared.
                this.sourceNodeSetChooserForm.ShowDialog();
                textBoxSourceNodeSet.Text = this.sourceNodeSetChooserForm.URI;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void buttonChooseTargetNodeSetFileName_Click(object sender, EventArgs e)
        {
            try
            {
                this.targetNodeSetChooserForm.ShowDialog();
                textBoxTargetNodeSet.Text = this.targetNodeSetChooserForm.URI;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void buttonChooseDictionnary_Click(object sender, EventArgs e)
        {
            try
            {
                string uri = chooseFileToOpen();
                if (uri != null)
                {
                    textBoxDictionnary.Text = uri;
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void checkBoxBuildDictionary_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The dictionary path group is enabled only while an existing dictionary is to be
                // used.
                if (!checkBoxUseExistingDictionary.Checked)
                {
                    groupBoxDictionary.Enabled = false;
                }
                else
                {
                    groupBoxDictionary.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }

        }

        private void checkBoxSaveBuiltItems_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The folder group only matters when built items are saved; otherwise the update
                // receives null instead of the folder.
                if (checkBoxSaveBuiltItems.Checked)
                {
                    groupBoxSaveTargetAndDictionary.Enabled = true;
                }
                else
                {
                    groupBoxSaveTargetAndDictionary.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void checkBoxUseTargetNodeSet_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                groupBoxTargetNodeSet.Enabled = checkBoxUseTargetNodeSet.Checked;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void buttonChooseBuiltItemsFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // chooseFolderToOpen returns null on cancel, which keeps the previous folder.
                string folderName = chooseFolderToOpen();
                if (folderName != null)
                {
                    textBoxBuiltItemsFolder.Text = folderName;
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        /// <summary>
        /// Runs the update from the advanced tab's options. Unlike the application update, the
        /// source URI and the file locks are handed to the updater.
        /// </summary>
        private void buttonUpdateAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                buttonAdvancedUpdate.Enabled = false;
                buttonGenerateDictionaryAndEmptyNodeSet.Enabled = false;
                tabControlMain.Enabled = false;
                // A source must always be chosen, and a target only when the use-target box is
                // checked. With the box cleared and a source chosen, the update runs with a null
                // target. If a check fails, nothing happens and no message is shown.
                if (!sourceNodeSetChooserForm.IsEmpty && (!checkBoxUseTargetNodeSet.Checked || !targetNodeSetChooserForm.IsEmpty))
                {
                    FileLock sourceNodeSetAsFileLock = null;
                    // A lock is taken only for an XML source, and it is taken before loading. The
                    // target lock below is taken after the target is loaded.
                    if (sourceNodeSetChooserForm.Source == NodeSetSource.XML)
                    {
                        sourceNodeSetAsFileLock = new FileLock(sourceNodeSetChooserForm.URI);
                    }
                    NodeSet sourceNodeSet = sourceNodeSetChooserForm.LoadNodeSet(Resources.SourceNodeSetName);

                    NodeSet targetNodeSet = null;
                    FileLock targetNodeSetAsFileLock = null;
                    if (checkBoxUseTargetNodeSet.Checked)
                    {
                        targetNodeSet = targetNodeSetChooserForm.LoadNodeSet(Resources.TargetNodeSetName);
                        if (targetNodeSetChooserForm.Source == NodeSetSource.XML)
                        {
                            targetNodeSetAsFileLock = new FileLock(targetNodeSetChooserForm.URI);
                        }
                    }
                    // The target URI and source kind are passed even when no target node set was
                    // loaded. The save folder is null unless the save checkbox is checked.
                    MinorUpdaterForm minorUpdaterForm = new MinorUpdaterForm(sourceNodeSet, sourceNodeSetChooserForm.URI, sourceNodeSetChooserForm.Source, sourceNodeSetAsFileLock,
                        targetNodeSet, targetNodeSetChooserForm.URI, targetNodeSetChooserForm.Source, targetNodeSetAsFileLock,
                        textBoxDictionnary.Text, null, !checkBoxUseExistingDictionary.Checked, checkBoxSaveBuiltItems.Checked?textBoxBuiltItemsFolder.Text:null, null, false, null);
                    minorUpdaterForm.DictionaryBuilt += minorUpdaterForm_DictionaryBuilt;
                    minorUpdaterForm.ShowDialog();
                    // Both locks are released once the updater dialog closes.
                    if (sourceNodeSetAsFileLock != null)
                    {
                        sourceNodeSetAsFileLock.Dispose();
                    }
                    if (targetNodeSetAsFileLock != null)
                    {
                        targetNodeSetAsFileLock.Dispose();
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // The finally block below still restores the buttons and the tab control.
                MessageForm.Show(this, Resources.MigrationUpdateFailed, ex);
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                buttonAdvancedUpdate.Enabled = true;
                buttonGenerateDictionaryAndEmptyNodeSet.Enabled = true;
                tabControlMain.Enabled = true;
            }
        }
        #endregion

        #region UpdatingDictionaryEdition Tab Events

        private void buttonChooseDictionaryToEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string fileToOpen = chooseFileToOpen();
                if (fileToOpen != null)
                    textBoxDictionaryToEdit.Text = fileToOpen;
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }

        }

        private void buttonEditDictionary_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is taken as typed, so an empty or wrong path makes Load throw. That
                // error is only logged.
                UpdatingRulesDictionary dictionary = UpdatingRulesDictionary.Load(textBoxDictionaryToEdit.Text);
                UpdatingRulesDictionaryForm updatingRulesDictionaryForm = new UpdatingRulesDictionaryForm(dictionary, true);
                // The dictionary is written back to the same path only when the editor returns OK.
                // Here the form is opened with true, whereas the built-dictionary review uses
                // false.
                if (updatingRulesDictionaryForm.ShowDialog() == DialogResult.OK)
                {
                    updatingRulesDictionaryForm.Dictionary.Save(textBoxDictionaryToEdit.Text);
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);           
            }
        }
        #endregion
        #endregion

        #region Implementation

        /// <summary>
        /// Prefixes the file name and keeps the folder. For example, "C:\d\a.xml" becomes
        /// "C:\d\converteda.xml". With no backslash, "a.xml" becomes "Converteda.xml", with a
        /// capital C.
        /// </summary>
        private string generateUpdatedFile(string fileToUpdate)
        {
            int lastBackSlashPosition = fileToUpdate.LastIndexOf("\\");
            if (lastBackSlashPosition == -1)
            {
                return "Converted" + fileToUpdate;
            }
            else
            {
                string folder = fileToUpdate.Substring(0, lastBackSlashPosition + 1);
                string fileName = "converted" + fileToUpdate.Substring(lastBackSlashPosition + 1);
                return folder + fileName;
            }
        }

        /// <summary>
        /// Returns the chosen path, or null when the dialog is not confirmed. Every caller checks
        /// for null.
        /// </summary>
        private string chooseFileToOpen()
        {
            FileDialog fileDialog = new OpenFileDialog();
            DialogResult result = fileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                return fileDialog.FileName;
            }

            return null;
        }

        private string chooseFileToSave(string defaultName)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            // The suggested name is put in the dialog before it opens.
            fileDialog.FileName = defaultName;
            DialogResult result = fileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                return fileDialog.FileName;
            }

            return null;
        }
        
        private string chooseFolderToOpen()
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            DialogResult result = folderBrowserDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // SelectedPath is read only after OK; any other result gives null.
                return folderBrowserDialog.SelectedPath;
            }
            return null;
        }
        
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        private void minorUpdaterForm_DictionaryBuilt(NodeSetMinorUpdater nodeSetMinorUpdater, UpdatingRulesDictionary dictionary)
        {
            // Called when an updater reports a built dictionary, and shows it for review. On OK,
            // Reset is called and then the edited rules are appended. The object passed by the
            // event is updated in place rather than replaced.
            UpdatingRulesDictionaryForm updatingRulesDictionaryForm = new UpdatingRulesDictionaryForm(dictionary, false);
            if (updatingRulesDictionaryForm.ShowDialog() == DialogResult.OK)
            {
                dictionary.Reset();
                dictionary.Rules.AddRange(updatingRulesDictionaryForm.Dictionary.Rules);
            }
        }

        private void loadSettings()
        {
            // A null setting leaves the chooser's own default description in place. This runs in
            // the constructor before the URI text boxes are filled.
            if (Settings.Default.SourceNodeSetDescription != null)
            {
                sourceNodeSetChooserForm.NodeSetDescription = Settings.Default.SourceNodeSetDescription;
            }
            if (Settings.Default.TargetNodeSetDescription != null)
            {
                targetNodeSetChooserForm.NodeSetDescription = Settings.Default.TargetNodeSetDescription;
            }
            if (Settings.Default.StructureNodeSetDescription != null)
            {
                structureNodeSetChooserForm.NodeSetDescription = Settings.Default.StructureNodeSetDescription;
            }
        }

        private void saveSettings()
        {
            Settings.Default.SourceNodeSetDescription = this.sourceNodeSetChooserForm.NodeSetDescription;
            Settings.Default.TargetNodeSetDescription = this.targetNodeSetChooserForm.NodeSetDescription;
            Settings.Default.StructureNodeSetDescription = this.structureNodeSetChooserForm.NodeSetDescription;
            // Settings.Default.Save persists the user-scoped values that loadSettings reads at the
            // next start.
            Settings.Default.Save();
        }

        #endregion
    }
}
