using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;

using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.NodeSetChecker;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.CommunicationData;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization.Properties;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    /// <summary>
    /// minor migration of a nodeSet
    /// </summary>
    public partial class NodeSetMinorUpdater : IProgressReporter
    {

        #region members

        /// <summary>
        /// the nodeSet to update
        /// </summary>
        NodeSet sourceNodeSet;

        /// <summary>
        /// the empty nodeSet created in the target version of the dictionary
        /// </summary>
        NodeSet targetNodeSet;

        /// <summary>
        /// transaction on the nodeSet
        /// </summary>
        BaseTransaction targetTransaction;

        /// <summary>
        /// transaction on the nodeSet
        /// </summary>
        BaseTransaction sourceTransaction;

        /// <summary>
        /// parser used to execute statements in the minor update rules
        /// </summary>
        ExpressionParser targetParser;

        /// <summary>
        /// wrapper on the original nodeSet, to ease writing
        /// instead of Nodesets we manipulate WritableNodesets that contain the methods to do it easier.
        /// </summary>
        WritableNodeSet.WritableNodeSet writableTargetNodeSet;

        /// <summary>
        /// true if some updating was done
        /// </summary>
        bool updatingDone;

        /// <summary>
        /// contains the updating rules
        /// </summary>
        UpdatingRulesDictionary dictionary;

        /// <summary>
        /// the path of the file where the dictionary is
        /// </summary>
        string dictionaryFile;

        /// <summary>
        /// true if we have to build the dictionary built file
        /// </summary>
        bool buildDictionary;

        /// <summary>
        /// the path of the folder where to put built files
        /// </summary>
        string builtFilesFolder;

        /// <summary>
        /// true if we'll make a multiple dictionary update
        /// </summary>
        bool multiUpdate;

        /// <summary>
        /// info about the needed dictionaries to update
        /// </summary>
        List<UpdatingRulesDictionary> dictionaries;

        /// <summary>
        /// the path of the folder where to put needed empty nodeSets
        /// </summary>
        string neededEmptyNodeSetsFilesFolder;

        /// <summary>
        /// true if we'll save intermediate nodeSets
        /// </summary>
        bool saveIntermediateNodeSets;

        /// <summary>
        /// the path of the folder where to put intermediate files
        /// </summary>
        string saveIntermediateNodeSetsFolder;

        Dictionary<Kind, List<Kind>> addedKindsParentsToAddChild;

        #endregion

        #region progress bar

        /// <summary>
        /// size of the current subpart of progress
        /// </summary>
        int currentStepSize;

        /// <summary>
        /// do not read or set : use currentStepProgress
        /// </summary>
        int doNotUseCurrentStepProgress;

        /// <summary>
        /// progress on the current subpart of progress
        /// setting it refreshes the progress bar in adequations with the currentStepSize and currentStepProgress.
        /// </summary>
        int currentStepProgress
        {
            get
            {
                return doNotUseCurrentStepProgress;
            }
            set
            {
                // for minor migration, the total progress is supposed to be 100%.
                if (value > currentStepSize)
                {
                    // Values above currentStepSize are clamped, so a step never reports more than
                    // its own size. With a size of 10, setting 15 stores 10.
                    doNotUseCurrentStepProgress = currentStepSize;
                }
                else
                {
                    doNotUseCurrentStepProgress = value;
                }
                // send progress information messages (progressBar is one of them)
                sendProgressionStatus();
            }
        }

        /// <summary>
        /// event that sends progress bar update
        /// </summary>
        public event ProgressionStatusHandler ProgressionStatusChange;

        /// <summary>
        /// event that sends information update
        /// </summary>
        public event ProgressionInformationsHandler ProgressionInformationsArrived;

        #endregion

        #region silent and log mode informations

        /// <summary>
        /// delegate to call when dictionary is built
        /// </summary>
        public event DictionaryBuiltEventHandler DictionaryBuilt;

        /// <summary>
        /// event to call when the minor update is done
        /// </summary>
        public event EventHandler NodeSetUpdatingDone;

        /// <summary>
        /// get the node set resulting from the minor update process
        /// </summary>
        public NodeSet TargetNodeSet
        {
            get
            {
                // Returns null until MinorUpdate has finished without failure, so callers never
                // receive a half-migrated node set.
                if (!updatingDone)
                {
                    return null;
                }
                return targetNodeSet;
            }
        }

        /// <summary>
        /// give the dictionary if the NodeSet was built from scratch
        /// </summary>
        public UpdatingRulesDictionary Dictionary
        {
            get
            {
                return dictionary;
            }
        }

        #endregion

        #region IProgressReporter et al.

        public bool ShowProgressBar
        {
            get
            {
                return true;
            }
            // The setter ignores its value; ShowProgressBar is always true.
            set
            {
                // does nothing
            }
        }

        public event EventHandler ShowProgressBarChanged;

        private void onProgressBarChanged()
        {
            // The handler is raised only when it has subscribers.
            if (ShowProgressBarChanged != null)
            {
                ShowProgressBarChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        /// <summary>
        /// minor updater constructor
        /// </summary>
        /// <param name="sourceNodeSet">nodeSet to be migrated</param>
        /// <param name="targetNodeSet">can be null</param>
        /// <param name="dictionaryFile">the path of the file where the dictionary is</param>
        /// <param name="dictionaries">can be null (if so search for the adequate ones according to the target nodeset version</param>
        /// <param name="buildDictionary">true if we have to build the dictionary built file</param>
        /// <param name="builtFilesFolder">the path of the folder where to put built files</param>
        /// <param name="neededEmptyNodeSetsFilesFolder">the path of the folder where to put needed empty nodeSets</param>
        /// <param name="saveIntermediateNodeSets">true if we'll save intermediate nodeSets</param>
        /// <param name="saveIntermediateNodeSetsFolder">the path of the folder where to put intermediate files</param>
        public NodeSetMinorUpdater(NodeSet sourceNodeSet, NodeSet targetNodeSet, string dictionaryFile, List<UpdatingRulesDictionary> dictionaries, bool buildDictionary, string builtFilesFolder, string neededEmptyNodeSetsFilesFolder, bool saveIntermediateNodeSets, string saveIntermediateNodeSetsFolder)
        {
            // A null list means a single update whose dictionary is resolved later. A list of one
            // means a single update with that dictionary. Any other count, including an empty
            // list, means a multiple update; an empty list runs no step in the loop.
            if (dictionaries == null)
            {
                multiUpdate = false;
                this.dictionary = null;
            }
            else
            {
                if (dictionaries.Count == 1)
                {
                    multiUpdate = false;
                    this.dictionary = dictionaries[0];
                }
                else
                {
                    multiUpdate = true;
                    this.dictionaries = dictionaries;
                }
            }            
            this.sourceNodeSet = sourceNodeSet;
            this.targetNodeSet = targetNodeSet;
            this.dictionaryFile = dictionaryFile;
            this.buildDictionary = buildDictionary;
            updatingDone = false;
            this.neededEmptyNodeSetsFilesFolder = neededEmptyNodeSetsFilesFolder;
            this.builtFilesFolder = builtFilesFolder;
            this.saveIntermediateNodeSets = saveIntermediateNodeSets;
            this.saveIntermediateNodeSetsFolder = saveIntermediateNodeSetsFolder;
        }

        Dictionary<Data.Attribute, object> computedDefaultValues = new Dictionary<Data.Attribute, object>();
        Dictionary<LinkKind, LinkKindToTreeKindWithStateInfos> linkKindToTreeKindInfos = new Dictionary<LinkKind, LinkKindToTreeKindWithStateInfos>();

        /// <summary>
        /// applies minor updating rules of the stored dictionary
        /// </summary>
        public void MinorUpdate()
        {
            // This flag is set only in the catch blocks. It tells the finally block to remove
            // files that may have been left half-written.
            bool interuptionRequested = false;
            try
            {
                if (!multiUpdate)
                {
                    // When the caller supplies a target node set, the stored rules are applied to
                    // it. Otherwise a single update runs, flagged as the last step.
                    if (targetNodeSet != null)
                    {
                        singleMinorUpdateApplication();
                    }
                    else
                    {
                        singleMinorUpdate(true);
                    }
                }
                else
                {
                    // In a multiple update, each dictionary is one step, chained in list order.
                    // Each step's target becomes the next step's source, so the list must be
                    // ordered by version.
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, string.Format(Resources.MigrationBeginningMultiUpdating, dictionaries.Count));
                    int updatingIndex = 1;

                    foreach (UpdatingRulesDictionary currentDictionary in dictionaries)
                    {
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, "Update from " + currentDictionary.SourceVersion + " to " + currentDictionary.TargetVersion);
                        // This must be assigned before the next line, because the Dictionary
                        // property reads this field to choose the target version.
                        dictionary = currentDictionary;

                        // Each step starts from a fresh empty node set in that step's target
                        // version.
                        targetNodeSet = RuleSetTools.GetEmptyNodeSet(Dictionary.TargetVersion, neededEmptyNodeSetsFilesFolder, false, this);

                        // The flag is true only for the last dictionary in the list. The
                        // comparison is by reference, so the same instance placed twice in the
                        // list would also match on its earlier position.
                        singleMinorUpdate(currentDictionary == dictionaries[dictionaries.Count - 1]);

                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);

                        // The old source is disposed before it is replaced. The step's result then
                        // becomes the source of the next step.
                        sourceNodeSet.Dispose();
                        sourceNodeSet = targetNodeSet;
                        dictionary.Dispose();
                        // After the last step, targetNodeSet is kept, so TargetNodeSet can return
                        // the final result. After earlier steps it is cleared, because the next
                        // iteration creates a new one.
                        if (currentDictionary != dictionaries[dictionaries.Count - 1])
                        {
                            targetNodeSet = null;
                            if (saveIntermediateNodeSets)
                            {
                                // The step index and a unique file name keep intermediate files
                                // from overwriting each other.
                                string nodeSetFile = Path.Combine(saveIntermediateNodeSetsFolder, FileTools.BuildUniqueFileName("intermediate-nodeSet-" + updatingIndex.ToString(), ".xml.gz"));
                                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Information, string.Format(Resources.MigrationSavingIntermediateNodeSet, nodeSetFile));
                                ComNodeSet.Save(sourceNodeSet, nodeSetFile);
                                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Information, string.Format(Resources.MigrationSavedIntermediateNodeSet, nodeSetFile));
                            }
                        }

                        // try to get memory back from the nodeset
                        System.GC.Collect(); System.GC.Collect();

                        updatingIndex++;
                    }
                    sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);
                }

                // This is set before the done event is raised, so handlers that read TargetNodeSet
                // get the result instead of null.
                updatingDone = true;

                // The progress bar is reset to 0 of 1 before the ending messages are sent.
                currentStepSize = 1;
                currentStepProgress = 0;

                // send ending information
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Resources.MigrationUpdateDone);
                if (NodeSetUpdatingDone != null)
                {
                    NodeSetUpdatingDone(this, new EventArgs());
                }

                sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);
            }
            catch (ThreadAbortException)
            {
                // A thread abort is rethrown by the runtime when this block ends. In that case
                // NodeSetUpdatingDone is not raised, but the finally cleanup still runs.
                interuptionRequested = true;
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Resources.BackgroundOperationUserAborted, Resources.MigrationTitle));
            }
            catch (ApplicationException e)
            {
                // Application exceptions are reported as plain errors with their stack trace.
                // Other exceptions are also logged and reported as critical errors.
                interuptionRequested = true;
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, "Error");
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, "Message=" + e.Message);
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, "Stack=" + e.StackTrace);
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);

                currentStepSize=1; currentStepProgress=0;
                // send ending information
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Resources.MigrationUpdateFailed);
                if (NodeSetUpdatingDone != null)
                {
                    NodeSetUpdatingDone(this, new EventArgs());
                }

                // The finally block still runs after this return. TargetNodeSet stays null because
                // updatingDone was never set.
                return;
            }
            catch (Exception e)
            {
                // Unexpected exceptions are written to the code error log before being shown to
                // the user.
                Log.CodeError(e);

                interuptionRequested = true;
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, "Error");
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Critical, "Message=" + e.Message);
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Critical, "Stack=" + e.StackTrace);
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.EndStep);

                currentStepSize = 1;
                currentStepProgress = 0;
                // send ending information
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Step, Resources.MigrationUpdateFailed);
                if (NodeSetUpdatingDone != null)
                {
                    NodeSetUpdatingDone(this, new EventArgs());
                }

                return;
            }
            finally
            {
                // Cleanup runs only after a failure or abort, and only when a folder for built
                // files was given.
                if (interuptionRequested && builtFilesFolder != null)
                {
                    // delete empty nodeSet because it may be broken
                    try
                    {
                        // A failed delete is ignored, so cleanup never hides the original error or
                        // throws out of the finally block.
                        string emptyNodeSetFilePath = builtFilesFolder + "\\2011-02-07.0.emptyNodeSet";
                        File.Delete(emptyNodeSetFilePath);
                        sendProgressionInformations(ProgressionInformationsEventArgs.Level.Information, string.Format(Resources.MigrationDeletedEmptyNodeSet, emptyNodeSetFilePath));
                    }
                    catch (Exception)
                    {
                    }
                    // This uses the dictionary field, which in a multiple update holds the
                    // dictionary of the step that was running when the failure happened.
                    if (buildDictionary)
                    {
                        try
                        {
                            string builtDictionaryFilePath = builtFilesFolder + "\\" + dictionary.GetFilename();
                            File.Delete(builtDictionaryFilePath);
                            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Information, string.Format(Resources.MigrationDeletedBuiltDictionary, builtDictionaryFilePath));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }
    }
}
