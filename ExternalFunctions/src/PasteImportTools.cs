/*
 * Reads clipboard or CSV text made of marked blocks, parses each block into a storage table, and
 * groups the table lines into storage trees. It then inserts or updates nodes in the writable node
 * set, one tree at a time, each tree through its own input buffer. Paste, Import and
 * ImportFromDaemon each set the mode and then call paste or import. Tree and link lines are
 * handled directly; only and heap nodes are handled through one-to-one children. State values that
 * point at other nodes are deferred and resolved after each tree's lines. The per-tree state is
 * referenceNodeDico and stateNodeReferences, while insertUpdateMode and cancelContinueMode keep
 * the user's sticky answers for the whole call.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Data = Norrizo.Ralvivia.Data;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using WritableUsableTransaction = Norrizo.Ralvivia.Data.WritableUsableTransaction;
using Attribute = Norrizo.Ralvivia.WritableNodeSet.Attribute;
using Column = Norrizo.Ralvivia.ClientControls.Column;

namespace ExternalFunctions
{
	/// <summary>
	/// Used to import and paste from a string stored in the clipboard
	/// </summary>
	public partial class PasteImportTools : ExternalFunctionTools, System.IDisposable
	{
		#region members

		private const string defaultValueString = "<DefaultValue>";

		/// <summary>
		/// The prefix for logging messages emitted from this assembly when Import from DsetaDaemon.
		/// </summary>
		internal const string ImportFromDaemonLogPrefix = "[DsetaDaemon Inter-services]";
		/// <summary>
		/// Limit on consecutive failed elements. Once consecutiveErrorNumber reaches 5 and
		/// shouldAskIfConsecutiveError is still set, insertUpdateNodeInTable raises the
		/// multiple-errors event before handling the next element. The counter goes back to 0 after
		/// any element that succeeds.
		/// </summary>
		private const int consecutiveErrorAllowedBeforeBreak = 5;
		/// <summary>
		/// Set by each public entry point before any work starts. It chooses the resource key
		/// prefix for wrapped errors, whether the consecutive-error question is asked (never in
		/// ImportFromDaemon), and whether a node that cannot be inserted in InsertAll mode is
		/// skipped with a warning instead of prompting the user.
		/// </summary>
		private enum Mode {Import,Paste,ImportFromDaemon}

		/// <summary>
		/// Supplied by the caller of every paste or import. initAndCreateGraphicColumns primes it
		/// with a vertex's sub-vertex and asks it for columns, so it must be set before the first
		/// insert or update.
		/// </summary>
		private Norrizo.Ralvivia.RuleSetProcessor.IPropertyGridColumnGenerator propertyGridColumnGenerator;
		/// <summary>
		/// Rebuilt by initAndCreateGraphicColumns for every node inserted or updated, so it always
		/// holds the columns of the last vertex processed. computeFormulas walks its keys to decide
		/// which formulas to evaluate, and sortProperties orders properties by it.
		/// </summary>
		private Dictionary<IColumn, ISubVertex> graphicColumns;

		/// <summary>
		/// Maps a reference row string (reference number plus node kind, plus the contributor kind
		/// for heap nodes) to the node inserted or updated for that line. It is cleared per tree,
		/// so a Ref cell resolves only to lines of the same tree, and a second registration of the
		/// same row throws.
		/// </summary>
		private Dictionary<string, WritableNodeSet.Node> referenceNodeDico = new Dictionary<string, WritableNodeSet.Node>();
		/// <summary>
		/// Deferred state assignments collected while lines are inserted or updated. Each entry
		/// gets its Node once the owning node exists, and all entries are applied after every
		/// element of the tree, so a state can point at a node that a later line of the same tree
		/// inserts.
		/// </summary>
		private List<StateNodeReference> stateNodeReferences = new List<StateNodeReference>();
		/// <summary>
		/// Paste only, and null for import. Entry i is deleted inside tree i's input buffer just
		/// before tree i is inserted, so the list is indexed in step with the storage trees.
		/// </summary>
		private List<List<Data.Node>> nodesToDelete;
		private Mode mode;
		/// <summary>
		/// Set by chooseValidParent to the edge whose node was picked as parent.
		/// askIfConvertUpdateToInsert reads its AllowInsert, together with canDuplicate, to decide
		/// whether an insert of a copy is possible.
		/// </summary>
		private Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiEdge guiEdgeForInsert = null;
		/// <summary>
		/// Null during import. During paste, findParticularParentNode only looks for a given parent
		/// when the first element's base kind Is this kind.
		/// </summary>
		Kind kindOfNodeToPaste;
		/// <summary>
		/// Becomes true when a line's own parent differs from the parent given by the caller. After
		/// that, askIfConvertUpdateToInsert answers Update without asking for any element that no
		/// longer has to land under the given parent. It is reset to false at the start of every
		/// paste or import.
		/// </summary>
		bool pasteSomewhereElse = false;
		/// <summary>
		/// Holds the user's last answer to the insert-or-update question. Only InsertAll, UpdateAll
		/// and SkipAll short-circuit later questions. A single Insert, Update or Skip is stored
		/// too, but the next conflict asks again.
		/// </summary>
		private InsertUpdateMode insertUpdateMode = InsertUpdateMode.None;
		/// <summary>
		/// Sticky answer to the cancel-or-continue question. CancelAlways makes later failures
		/// throw without asking, and ContinueAlways makes them log without asking. CancelAll also
		/// stops paste's loop over trees.
		/// </summary>
		private CancelContinueMode cancelContinueMode = CancelContinueMode.None;
		/// <summary>
		/// The already found vertices, in order to avoid searching the DB many times for the same vertex
		/// </summary>
		private Dictionary<string, Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiVertex> alreadyFoundVertices;

		#endregion //members

		/// <summary>
		/// The constructor
		/// </summary>
		public PasteImportTools(IActiveConnection connection)
			: base(connection)
		{
			insertUpdateMode = InsertUpdateMode.None;
			// Created once and kept for the life of the instance. Paste and Import clear it at
			// each call, while ImportFromDaemon reuses whatever it already holds.
			this.alreadyFoundVertices = new Dictionary<string, GuiVertex>();
		}

		/// <summary>
		/// Called by external function worksheet to paste a text
		/// </summary>
		public bool Paste(string clipboardText, Dictionary<GuiEdge,WritableNodeSet.Node> potentialParents, IPropertyGridColumnGenerator propertyGridColumnGenerator, Kind kindOfNodeToPaste, List<List<Data.Node>> nodesToDelete)
		{
			mode = Mode.Paste;
			// Dropping cached vertices makes this paste resolve vertex keys again, including keys
			// whose lookup returned null in an earlier call.
			this.alreadyFoundVertices.Clear();
			paste(potentialParents,clipboardText, propertyGridColumnGenerator,kindOfNodeToPaste, nodesToDelete);
			// Errors for each tree are caught inside paste and passed to sendProgressReportError,
			// so no exception reaches the caller for them. The boolean rests only on whether
			// errorMessages is empty afterwards. The subtree check before the loop can still throw
			// out of Paste.
			if (errorMessages.Count == 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Called by external functionworksheet to import a text
		/// </summary>
		public void Import(string clipboardText, IPropertyGridColumnGenerator propertyGridColumnGenerator)
		{
			mode = Mode.Import;
			// An outer buffer wraps the whole import and is sent once at the end. Each tree also
			// opens its own inner buffer and sends it when that tree succeeds.
			using (InputBuffer inputBuffer = new InputBuffer(this.writableNodeSet))
			{
				this.alreadyFoundVertices.Clear();
				// None means the first existing node met will raise the insert-or-update question,
				// and the answer is stored in insertUpdateMode.
				this.import(clipboardText, propertyGridColumnGenerator, PasteImportTools.InsertUpdateMode.None);
				inputBuffer.Send(this.wRole);
			}
		}

		public void ImportFromDaemon(string clipboardText, IPropertyGridColumnGenerator propertyGridColumnGenerator, System.Windows.Forms.Form ownerForm, InsertUpdateAllMode insertUpdateMode)
		{
			this.mode = Mode.ImportFromDaemon;
			// Translates the daemon option into a sticky mode. InsertAll becomes InsertAll,
			// UpdateAll becomes UpdateAll, and ExceptArchives falls through to None, so conflicts
			// ask the user unless the caller chose one of the first two.
			InsertUpdateMode insertUpdatemode = InsertUpdateMode.None;
			if (insertUpdateMode == InsertUpdateAllMode.InsertAll)
				insertUpdatemode = InsertUpdateMode.InsertAll;
			else
			{
				if (insertUpdateMode == InsertUpdateAllMode.UpdateAll)
					insertUpdatemode = InsertUpdateMode.UpdateAll;
			}
			// The DoWork handler runs import on the busy form's background worker. The completion
			// handler receives the worker's result; the error itself is read back below from the
			// form.
			var importFromCSVFromDaemonDoWorkDelegate = new System.ComponentModel.DoWorkEventHandler(this.importFromCSVFromDaemon_DoWork);
			var importFromCSVFromDaemonRunWorkerCompletedDelegate = new System.ComponentModel.RunWorkerCompletedEventHandler(this.importFromCSVFromDaemon_WorkCompleted);
			var doWorkArg = new importFromCSVDoWorkArgument(clipboardText, propertyGridColumnGenerator, insertUpdatemode);
			// autostart and automatic close are both false. The dialog owns the worker's lifetime,
			// offers a cancel button and a progress bar, and stays open until the user closes it.
			BackgroundBusyForm busyForm = new BackgroundBusyForm(ownerForm, Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsImportingFromDaemon, ExternalFunctions.Properties.Resources.Network, importFromCSVFromDaemonDoWorkDelegate, doWorkArg, importFromCSVFromDaemonRunWorkerCompletedDelegate, /*autostart*/ false, /*automaticclose*/ false, /*has cancel button*/ true, /*has progress bar*/true);

			// Assigned before ShowDialog so that progress, info and error reports sent by import
			// during the work reach this form's bar and log.
			this.ProgressReporter = busyForm.ProgressReporter;
			busyForm.ShowDialog(ownerForm);
			// ShowDialog blocks until the form closes. Any exception raised on the worker,
			// including the DaemonSummaryException built from collected messages, is then thrown
			// again on the calling thread.
			if (busyForm.RunWorkerCompletedEventArgs.Error != null)
				throw busyForm.RunWorkerCompletedEventArgs.Error;
		}

		#region private classes

		/// <summary>
		/// Packs the three inputs of one daemon import into the single object that
		/// DoWorkEventArgs.Argument carries. importFromCSVFromDaemon_DoWork unboxes it.
		/// </summary>
		private struct importFromCSVDoWorkArgument
		{
			public string ClipboardText;
			public IPropertyGridColumnGenerator PropertyGridColumnGenerator;
			public InsertUpdateMode InsertOrUpdateMode;

			public importFromCSVDoWorkArgument(string clipboardText, IPropertyGridColumnGenerator propertyGridColumnGenerator, InsertUpdateMode insertOrUpdateMode)
			{
				this.ClipboardText = clipboardText;
				this.PropertyGridColumnGenerator = propertyGridColumnGenerator;
				this.InsertOrUpdateMode = insertOrUpdateMode;
			}
		}

		/// <summary>
		/// A deferred state assignment. StateNodeAsString names the target node as a primary key
		/// string or a Ref row; when it is empty, ParsedFormula is evaluated on Node instead. Node
		/// starts null and the insert and update methods fill it once the owning node exists.
		/// </summary>
		private class StateNodeReference
		{
			public WritableNodeSet.Node Node;
			public State State;
			public string StateNodeAsString;
			public object ParsedFormula;

			public StateNodeReference(State state, string stateNodeAsString, object parsedFormula)
			{
				this.Node = null;
				this.State = state;
				this.StateNodeAsString = stateNodeAsString;
				this.ParsedFormula = parsedFormula;
			}

			public override string ToString()
			{
				// Needs Node to be set, since the transaction is opened on Node's node set. It
				// yields "<node;state;target>", with "Formula" as the target when no string was
				// given.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.Node.WritableNodeSet.NodeSet))
				{
					return "<" + this.Node.ToString(transaction) + ";" + this.State.ToString(transaction) + ";" + (!string.IsNullOrEmpty(this.StateNodeAsString) ? this.StateNodeAsString : "Formula") + ">";
				}
			}
		}

		#endregion //private classes

		#region public enums

		/// <summary>
		/// Update, Insert and Skip are one-off answers, the All variants stick for the rest of the
		/// call, Cancel stops the task, and None means no decision has been made so the user is
		/// asked.
		/// </summary>
		public enum InsertUpdateMode { Update, UpdateAll, Insert, InsertAll, Skip, SkipAll, Cancel, None }
		/// <summary>
		/// The per-line decision that askIfConvertUpdateToInsert returns for an existing node; the
		/// tree and link handlers branch on it.
		/// </summary>
		public enum InsertUpdateChoice { Insert, Update, Skip, Cancel }
		/// <summary>
		/// Cancel and Continue apply to one failure. CancelAlways and ContinueAlways stick, and
		/// CancelAll also ends paste's loop over trees. None means the user is asked.
		/// </summary>
		public enum CancelContinueMode { Cancel, CancelAlways, Continue, ContinueAlways, CancelAll, None }
		/// <summary>
		/// Only read by ImportFromDaemon. ExceptArchives maps to no preset mode there.
		/// </summary>
		public enum InsertUpdateAllMode { UpdateAll, InsertAll, ExceptArchives }

		#endregion //public enums

		#region private methods

		/// <summary>
		/// Pastes every storage tree in order, each inside its own input buffer. For each tree it
		/// first deletes the matching nodesToDelete entry, then inserts or updates the tree's
		/// elements with the caller's nodes as parent hints, then applies the deferred state
		/// assignments, and finally sends the buffer.
		/// </summary>
		private void paste(Dictionary<GuiEdge,WritableNodeSet.Node> potentialParents, string clipboardText, IPropertyGridColumnGenerator propertyGridColumnGenerator, Kind kindOfNodeToPaste, List<List<Data.Node>> nodesToDelete)
		{
			// initAttributes runs first so the shared per-call state is reset before the fields
			// below are set for this paste.
			this.initAttributes();
			this.kindOfNodeToPaste = kindOfNodeToPaste;
			this.insertUpdateMode = InsertUpdateMode.None;
			this.cancelContinueMode = CancelContinueMode.None;
			this.propertyGridColumnGenerator = propertyGridColumnGenerator;
			pasteSomewhereElse = false;
			this.nodesToDelete = nodesToDelete;
			// Paste always starts out asking after too many consecutive failures; answering
			// Continue turns that off for the rest of the call.
			this.shouldAskIfConsecutiveError = true; // for errors thrown while inserting/updating
			// Also stores the parsed tables in storageTables, which the subtree check reads next.
			List<StorageTree> storageTrees = this.buildStorageTablesAndTrees(clipboardText);

			// Every table of a paste must carry the same TableHeader. If not, this throws before
			// any tree is touched, and the exception suggests using import instead.
			checkExcelTablesSubTreeUnicity(storageTables.Values);

			// Only a task cancel or a CancelAll answer ends the loop. Cancel and CancelAlways
			// abort only the current tree, through the exception caught below.
			for(int i=0;i<storageTrees.Count && !this.TaskCanceled && this.cancelContinueMode != CancelContinueMode.CancelAll; i++)
			{
				// References and deferred states are local to one tree, so a Ref cell cannot point
				// to a node from an earlier tree.
				this.referenceNodeDico.Clear();
				this.stateNodeReferences.Clear();
				using (InputBuffer inputBuffer = new InputBuffer(this.writableNodeSet))
				{
					try
					{
						// The deletes go into the same buffer as the new nodes, so both are sent
						// together. An index past the end of nodesToDelete throws inside the try
						// and is reported as that tree's error.
						if (this.nodesToDelete != null)
						{
							foreach (Data.Node node in this.nodesToDelete[i])
								this.writableNodeSet.Convert(node).GetBufferedNode(inputBuffer).Delete();
						}
						// Only the tree's first element is bound to the given parents;
						// insertUpdateNodeInTable drops the hints after it.
						insertUpdateNodeInTable(storageTrees[i], potentialParents, /*mustFindSpecificParent*/true, inputBuffer);
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.writableNodeSet.NodeSet))
						{
							// Runs after all elements, so getNodeFromString can resolve Ref rows
							// registered by any line of this tree. A target that cannot be found
							// is written as null.
							foreach(var pair in stateNodeReferences)
							{
								WritableNodeSet.Node node;
								if (!string.IsNullOrEmpty(pair.StateNodeAsString))
								{
									node = this.getNodeFromString(pair.StateNodeAsString, inputBuffer);
									pair.Node[pair.State] = node;
								}
								else
								{
									node = (Norrizo.Ralvivia.WritableNodeSet.Node)PasteImportTools.EvaluateParsedFormula(pair.Node, pair.ParsedFormula, this.wRole, transaction);
									pair.Node[pair.State] = node;
								}
							}
						}

						// Reached only when every step above succeeded. On an exception Send is
						// skipped, so this code sends nothing for that tree, its deletions
						// included.
						inputBuffer.Send(this.wRole);
					}
					catch (Data.ApplicationErrorException applicationEx)
					{
						// Application errors and other exceptions are handled the same way: the
						// message is reported and the loop moves on to the next tree without
						// rethrowing.
						this.sendProgressReportError(applicationEx.Message);
					}
					catch (Exception ex)
					{
						this.sendProgressReportError(ex.Message);
					}
				}
			}
			// Cancellation is logged once after the loop, whether it came from the task or from a
			// CancelAll answer.
			if (this.TaskCanceled || this.cancelContinueMode == CancelContinueMode.CancelAll)
				Norrizo.Tools.Common.Log.AdminInfo(Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsPasteUserCancelled);
		}

		/// <summary>
		/// Works like paste, but without given parents or deletions. The starting insert-or-update
		/// mode comes from the caller, and the progress bar advances once per tree whatever its
		/// outcome.
		/// </summary>
		private void import(string clipboardText, IPropertyGridColumnGenerator propertyGridColumnGenerator, InsertUpdateMode insertUpdateMode)
		{
			this.initAttributes();
			this.kindOfNodeToPaste = null;
			this.insertUpdateMode = insertUpdateMode;
			this.cancelContinueMode = CancelContinueMode.None;
			this.propertyGridColumnGenerator = propertyGridColumnGenerator;
			this.nodesToDelete = null;
			// The daemon runs with no one to answer, so the consecutive-error question is turned
			// off there; interactive imports keep it.
			this.shouldAskIfConsecutiveError = (this.mode != Mode.ImportFromDaemon); // for errors thrown while inserting/updating
			pasteSomewhereElse = false;
			List<StorageTree> storageTrees = this.buildStorageTablesAndTrees(clipboardText);

			// Unlike paste, import ignores CancelAll and catches every exception for a tree.
			// Errors get through only as progress-report messages.
			for (int i = 0; i < storageTrees.Count && !this.TaskCanceled; ++i)
			{
				this.referenceNodeDico.Clear();
				this.stateNodeReferences.Clear();
				using (InputBuffer inputBuffer = new InputBuffer(this.writableNodeSet))
				{
					try
					{
						// Import passes no parent hints, so findParticularParentNode returns null,
						// and every line is placed under the parent named in its own row.
						insertUpdateNodeInTable(storageTrees[i], false, inputBuffer);
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.writableNodeSet.NodeSet))
						{
							foreach (var pair in this.stateNodeReferences)
							{
								WritableNodeSet.Node node;
								if (!string.IsNullOrEmpty(pair.StateNodeAsString))
								{
									// Same deferred resolution as in paste: a Ref row string
									// resolves only through nodes registered by this tree, and any
									// other string is looked up by primary key.
									node = this.getNodeFromString(pair.StateNodeAsString, inputBuffer);
									pair.Node[pair.State] = node;
								}
								else
								{
									node = (Norrizo.Ralvivia.WritableNodeSet.Node)PasteImportTools.EvaluateParsedFormula(pair.Node, pair.ParsedFormula, this.wRole, transaction);
									pair.Node[pair.State] = node;
								}
							}
						}
						// Sent only when the whole tree succeeded; on failure this code sends none
						// of that tree's buffered changes.
						inputBuffer.Send(this.wRole);
					}
					catch (Exception ex)
					{
						this.sendProgressReportError(ex.Message);
					}
					finally
					{
						// Runs for success and failure alike, so the bar moves forward by one for
						// every tree handled.
						this.updateProgressBar();
					}
				}
			}
			if (this.TaskCanceled)
				Norrizo.Tools.Common.Log.AdminInfo(Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsImportUserCancelled);
		}

		/// <summary>
		/// Used by import, which has no caller-given nodes to offer.
		/// </summary>
		private void insertUpdateNodeInTable(StorageTree tree, bool mustFindSpecificParent, InputBuffer inputBuffer)
		{
			insertUpdateNodeInTable(tree, null, mustFindSpecificParent, inputBuffer);
		}

		/// <summary>
		/// Processes the elements of one tree in order. Before each element it may ask about
		/// repeated failures and stops when the task is canceled. It then dispatches on the line's
		/// kind and applies the stored or asked cancel-or-continue policy to failures. Rethrown
		/// exceptions leave the whole tree, and the caller catches them there.
		/// </summary>
		private void insertUpdateNodeInTable(StorageTree tree, Dictionary<GuiEdge, WritableNodeSet.Node> potentialUpdatedNodeOrParents, bool mustFindSpecificParent, InputBuffer inputBuffer)
		{
			// Computed from the first element's table kind, because only the first element may be
			// placed under a caller-given node.
			WritableNodeSet.Node specificParentGiven = findParticularParentNode(potentialUpdatedNodeOrParents, tree.Elements[0].Table.GetKind(this.writableNodeSet), mustFindSpecificParent);

			// The caller-given nodes are also the update candidates for the first element when no
			// parent can be found; they are cleared after that element.
			List<WritableNodeSet.Node> potentialUpdatedNodes = new List<WritableNodeSet.Node>();
			if (potentialUpdatedNodeOrParents != null)
				potentialUpdatedNodes.AddRange(potentialUpdatedNodeOrParents.Values);

			// True only while the first element is handled. Later elements get
			// mustFindSpecificParent false, so child lines attach to the parents named in their
			// own rows.
			bool onPasteOnly = true;
			foreach(StorageTreeElement element in tree.Elements)
			{
				// Break sets taskCanceledForced and the TaskCanceled check just below then ends
				// the loop. Continue stops this question for the rest of the call. Any other
				// answer leaves the counter high, so the question comes back before the next
				// element while failures go on.
				if (this.shouldAskIfConsecutiveError && this.consecutiveErrorNumber >= consecutiveErrorAllowedBeforeBreak)
				{
					MultipleErrorsBehavior multipleErrorsBehavior = this.throwEventAskIfCancelProcessWithErrors();
					if (multipleErrorsBehavior == MultipleErrorsBehavior.Break)
						this.taskCanceledForced = true;
					else if (multipleErrorsBehavior == MultipleErrorsBehavior.Continue)
						this.shouldAskIfConsecutiveError = false;
				}
				if (this.TaskCanceled)
					break;

				// The kind is read per line because one table can hold lines of several kinds.
				Kind kind = element.Table.GetKind(writableNodeSet, element.LineNumber);
				try
				{
					this.sendProgressReportInfo(string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsProcessingKind, element.Table.ToString(this.writableNodeSet, element.LineNumber)));
					// Only tree and link kinds can start a line; only and heap nodes are created
					// or updated through one-to-one children of these.
					if (kind is TreeKind)
					{
						this.insertUpdateTreeNodeInTable((TreeKind)kind, element.Table, element.LineNumber, potentialUpdatedNodes, specificParentGiven, onPasteOnly ? mustFindSpecificParent : false, inputBuffer);
					}
					else if (kind is LinkKind)
					{
						this.insertUpdateLinkNodeInTable((LinkKind)kind, element.Table, element.LineNumber, potentialUpdatedNodes, specificParentGiven, onPasteOnly ? mustFindSpecificParent : false, inputBuffer);
					}
					else
					{
						throw new NotImplementedException("kind type '" + kind.GetType() + "' not handled by Import/paste.");
					}
					this.consecutiveErrorNumber = 0;
				}
				catch (InsertUpdateFailedException ex)
                {
					this.consecutiveErrorNumber++;
					switch (this.cancelContinueMode)
					{
						case CancelContinueMode.CancelAlways: throw;
						case CancelContinueMode.ContinueAlways:
							Log.DsetaError(ex);
						break;
						// A stored Continue is treated like None, so the user is asked again for
						// this failure.
						case CancelContinueMode.Continue: // no break because default : is the askrequest
						default:
						{
							CancelContinueMode cancelContinue = this.throwEventAskUserForCancelOrContinue(tree, ex);
							switch (cancelContinue)
							{
								case CancelContinueMode.Cancel: throw;
								case CancelContinueMode.CancelAlways: this.cancelContinueMode = CancelContinueMode.CancelAlways; throw;
								case CancelContinueMode.CancelAll: this.cancelContinueMode = CancelContinueMode.CancelAll; throw;
								case CancelContinueMode.Continue: Norrizo.Tools.Common.Log.DsetaError(ex); break;
								case CancelContinueMode.ContinueAlways:
									this.cancelContinueMode = CancelContinueMode.ContinueAlways;
									Norrizo.Tools.Common.Log.DsetaError(ex);
									break;
							}
							break;
						}
					}
				}
				catch (Exception ex)
				{
					this.consecutiveErrorNumber++;
					InsertUpdateFailedException resEx = null;
					if (this.mode == Mode.Import)
						resEx = new InsertUpdateFailedException("ExternalFunctionsImportFailedPrefix", ex, element.Table.ToString(this.writableNodeSet, element.LineNumber));
					else if (this.mode == Mode.ImportFromDaemon)
						resEx = new InsertUpdateFailedException("ExternalFunctionsImportFromDaemonFailedPrefix", ex, element.Table.ToString(this.writableNodeSet, element.LineNumber));
					else if (this.mode == Mode.Paste)
						resEx = new InsertUpdateFailedException("ExternalFunctionsPasteFailedPrefix", ex, element.Table.ToString(this.writableNodeSet, element.LineNumber));

					switch (this.cancelContinueMode)
					{
						case CancelContinueMode.CancelAlways: throw resEx;
						case CancelContinueMode.ContinueAlways:
							Norrizo.Tools.Common.Log.DsetaError(resEx);
							break;
						case CancelContinueMode.Continue: // no break because default : is the askrequest
						default: // ask request
						{
							CancelContinueMode cancelContinue = this.throwEventAskUserForCancelOrContinue(tree, resEx);
							switch (cancelContinue)
							{
								case CancelContinueMode.Cancel: throw resEx;
								case CancelContinueMode.CancelAlways: this.cancelContinueMode = CancelContinueMode.CancelAlways; throw resEx;
								case CancelContinueMode.CancelAll: this.cancelContinueMode = CancelContinueMode.CancelAll; throw resEx;
								case CancelContinueMode.Continue: Norrizo.Tools.Common.Log.DsetaError(resEx); break;
								case CancelContinueMode.ContinueAlways:
									this.cancelContinueMode = CancelContinueMode.ContinueAlways;
									Norrizo.Tools.Common.Log.DsetaError(resEx);
									break;
							}
							break;
						}
					}
				}
				finally
				{
					// After every element, success or not, the parent hints are dropped and the
					// bar advances. From the second element on, no caller-given node is used.
					potentialUpdatedNodes.Clear();
					specificParentGiven = null;
					onPasteOnly = false;
					this.updateProgressBar();
				}
			}
		}

		/// <summary>
		/// Inserts or updates the tree node described by a line of the table.
		/// </summary>
		private void insertUpdateTreeNodeInTable(TreeKind kind, StorageTable storageTable, int lineNumber, IEnumerable<WritableNodeSet.Node> potentialUpdatedNodeOrParents, Node specificParentGiven, bool mustFindSpecificParent, InputBuffer inputBuffer)
		{
			// first see if the new node has to be inserted under an already existing parent
			// else it has to be created.
			Node parentNode = this.getParentNode(kind, storageTable, lineNumber, inputBuffer);

			// if no constraint specified, we can paste the specified parents under a completely different place
			if (specificParentGiven != null && specificParentGiven != parentNode)
				pasteSomewhereElse = true;

			// The key is read from the row. An Insert answer below can replace it with a free key
			// under the existing node's parent.
			object treeKey = storageTable.GetTreeKey(kind, lineNumber);
			// During paste's first element, key uniqueness is checked under the caller-given
			// parent; otherwise it is checked under the parent the row names.
			Node parentForKeyUnicityContraint = mustFindSpecificParent ? specificParentGiven : parentNode;
			Node foundNode;
			// A root kind always maps to the set's root, so a root line always takes the
			// existing-node branch, and askIfConvertUpdateToInsert answers Update for it.
			if (!((Kind)kind).Kind_.IsRoot)
			{
				if (parentForKeyUnicityContraint == null)
					foundNode = null;
				else
					foundNode = parentForKeyUnicityContraint.Child(kind, treeKey);
			}
			else
			{
				foundNode = this.writableNodeSet.Root;
			}

			// The branch runs when a child with the same key already exists, or when paste found
			// no fitting given parent. In the second case the node to update is taken from the
			// caller's nodes by kind, and it throws if none matches.
			if (foundNode != null || (parentForKeyUnicityContraint == null && mustFindSpecificParent))
			{// node already exists !? ASK USER
			 // if only one node given, then choose this one
				if (foundNode == null)
				{
					foundNode = this.chooseValidNodeToUpdate(potentialUpdatedNodeOrParents, (Kind)kind, mustFindSpecificParent);
				}
				InsertUpdateChoice choice = this.askIfConvertUpdateToInsert(foundNode, mustFindSpecificParent, storageTable, lineNumber);
				if (choice == InsertUpdateChoice.Cancel)
				{
					// CancelTask marks the task canceled; insertUpdateNodeInTable sees
					// TaskCanceled before the next element and stops.
					this.CancelTask();
					return;
				}
				else if (choice == InsertUpdateChoice.Insert)
				{
					// The copy gets a fresh key under the existing node's parent, for example
					// integer key 10 with 11 taken gives 12. foundNode is then cleared so the
					// insert branch below runs.
					treeKey = findNewValidDataKey((TreeNode)foundNode, storageTable, lineNumber);
					parentForKeyUnicityContraint = ((TreeNode)foundNode).Parent;
					foundNode = null;
				}
				else if (choice == InsertUpdateChoice.Update)
				{
					this.tryToUpdateNode(foundNode.GetBufferedNode(inputBuffer), storageTable, lineNumber, inputBuffer);
					return;
				}
				else if (choice == InsertUpdateChoice.Skip)
				{
					return;
				}
				else
					throw new NotImplementedException();
			}
			// Plain insert: no node with this key exists under the chosen parent.
			if (foundNode == null && parentForKeyUnicityContraint != null)
			{
				// then insert
				this.tryToInsertNode(kind, parentForKeyUnicityContraint.GetBufferedNode(inputBuffer), storageTable, lineNumber, treeKey, null, null, inputBuffer);
			}
			else if(foundNode != null || parentForKeyUnicityContraint == null)
			{
				// In import, or for lines after paste's first element, a missing parent is
				// reported as ParentNodeNotFound with the line text. Any other combination is
				// raised as an internal error.
				if (foundNode == null && parentForKeyUnicityContraint == null && !mustFindSpecificParent)
					throw new InsertUpdateFailedException("ExternalFunctionsParentNodeNotFound", storageTable.ToString(this.writableNodeSet, lineNumber));
				else
				{
					throw new Data.ApplicationErrorException("InternalErrorTitle", new Exception("Unexpected action during Paste/Import"));
				}
			}
		}

		/// <summary>
		/// Resolves every key node of a link line and looks for an existing link between them. It
		/// then updates, skips, cancels or inserts. The first key node found becomes the node under
		/// which the link is inserted, and the other key nodes are passed along as its other ends.
		/// </summary>
		private void insertUpdateLinkNodeInTable(LinkKind kind, StorageTable storageTable, int lineNumber, IEnumerable<WritableNodeSet.Node> potentialUpdatedNodeOrParents, Node specificParentGiven, bool mustFindSpecificParent, InputBuffer inputBuffer)
		{
			KeyKind firstFoundKeyKind = null;
			Node firstFoundKeyNode = null;
			string firstFoundKeyNodeString = null;
			List<WritableNodeSet.Node> otherKeyNodes = new List<WritableNodeSet.Node>();

			// first see if the two new node found in the table already exists
			// we need at least 1 node except if we must find a specific parent, which we test before calling the current function
			// we prefer insert the link node from the first found parent
			if (specificParentGiven == null)
			{
				// Without a given parent, the first key kind in KeyKinds order provides the
				// insertion node, even when its row value resolves to null.
				foreach (KeyKind keyKind in kind.KeyKinds)
				{
					string keyNodeString = storageTable.GetParentString(keyKind, lineNumber);
					Node node = this.getNodeFromString(keyNodeString, inputBuffer);
					if (firstFoundKeyKind == null)
					{
						firstFoundKeyKind = keyKind;
						firstFoundKeyNode = node;
					}
					else
					{
						otherKeyNodes.Add(node);
					}
					// Keeps the string of an unresolved key; when several are unresolved, the last
					// one is kept. A non-null value means at least one key is missing and so rules
					// out an insert.
					if (node == null)
						firstFoundKeyNodeString = keyNodeString;
				}
			}
			else//an insert node is given, we use it as the parent node to insert the node
			{
				// With a given parent, the first key kind whose parenthood kind the given node's
				// kind Is takes that node. A row naming another node for that key marks
				// pasteSomewhereElse, and the remaining keys are resolved from the row.
				bool firstParentFound = false;
				foreach (KeyKind keyKind in kind.KeyKinds)
				{
					string keyNodeString = storageTable.GetParentString(keyKind, lineNumber);

					Node node = this.getNodeFromString(keyNodeString, inputBuffer);
					if (specificParentGiven.Kind.Is(keyKind.ParenthoodKind) && firstFoundKeyKind == null)
					{
						if (node == null || node != specificParentGiven)
							pasteSomewhereElse = true;
						firstFoundKeyNode = specificParentGiven;
						firstFoundKeyKind = keyKind;
						firstParentFound = true;
					}
					else
					{
						otherKeyNodes.Add(node);
					}
				}
				// No key kind accepts the given node's kind, so the line cannot be pasted there;
				// the exception names the link kind and the given node's kind.
				if (!firstParentFound)
					throw new InsertUpdateFailedException("ExternalFunctionsNoValidKeyKind", storageTable.ToString(this.writableNodeSet, lineNumber), kind.Code, specificParentGiven.Kind.Code, specificParentGiven);
			}

			Node childFound = null;
			// An existing link is looked up only when the insertion node and every other key node
			// were resolved.
			if (firstFoundKeyNode != null && !(firstFoundKeyNode == null || otherKeyNodes.Contains(null)))
				childFound = firstFoundKeyNode.Child(firstFoundKeyKind, otherKeyNodes.ToArray());

			// The branch runs when the link already exists, or when paste required a given parent
			// but the first key could not be resolved; in that case the update target comes from
			// the caller's nodes by kind.
			if (childFound != null || (firstFoundKeyNode == null && mustFindSpecificParent))
			{
				// node already exists !? ASK USER
				// if only one node given, then choose this one
				if (childFound == null)
				{
					childFound = this.chooseValidNodeToUpdate(potentialUpdatedNodeOrParents, kind, mustFindSpecificParent);
				}

				// le node inséré peut être un nouveau fils sur le même parent, mais pas requis.
				InsertUpdateChoice choice = this.askIfConvertUpdateToInsert(childFound, mustFindSpecificParent, storageTable, lineNumber);
				// The Insert answer is not acted on for links: the method returns without creating
				// a second link between the same key nodes.
				if (choice == InsertUpdateChoice.Update)
				{
					this.tryToUpdateNode(childFound.GetBufferedNode(inputBuffer), storageTable, lineNumber, inputBuffer);
				}
				else if (choice == InsertUpdateChoice.Skip)
				{
					return; // continue the current for loop with the next kind
				}
				else if (choice == InsertUpdateChoice.Cancel)
				{
					// The task is only marked canceled here; the element loop stops before the
					// next element.
					this.CancelTask();
				}
				else
				{
					// no insert on one to many directly.. we have to create another node anyway, they'll be in the same node table...
					return;// Cannot insert directly under an n-1 relation?? Not valid..
				}
			}
			else if (childFound == null && firstFoundKeyNodeString == null)
			{
				// then insert
				this.tryToInsertNode(kind, firstFoundKeyNode.GetBufferedNode(inputBuffer), storageTable, lineNumber, null, firstFoundKeyKind, otherKeyNodes, inputBuffer);
			}
            else if (childFound == null && firstFoundKeyNodeString != null && !mustFindSpecificParent)
            {
                // A key named by the row does not exist; the message carries that key string so
                // the user can see which end is missing.
                throw new InsertUpdateFailedException("ExternalFunctionsParentLinkNodeNotFound", storageTable.ToString(this.writableNodeSet, lineNumber), firstFoundKeyNodeString);
            }
			else
			{
				throw new Data.ApplicationErrorException("InternalErrorTitle", new Exception("Unexpected action during Paste/Import"));
			}
		}

		/// <summary>
		/// Inserts one tree or link line with its one-to-one children. The vertex given in the row
		/// must exist and allow inserts. After the insert it evaluates formulas, marks features
		/// that received only defaults through MarkFeatureAsVirtual, and registers the line's
		/// reference. A failure at any step leaves the reference unregistered.
		/// </summary>
		private void tryToInsertNode(Kind kind, Node parentNode, StorageTable storageTable, int lineNumber, object key, KeyKind parent1KeyKind, List<Node> otherKeyNodes, InputBuffer inputBuffer)
		{
			GuiVertex guiVertex = this.getGuiVertex(kind, storageTable, lineNumber);

			if (guiVertex == null)
				throwVertexNotFoundError(kind, storageTable, lineNumber);
			if (!this.guiRightsManager.AllowInsert(guiVertex))
				throw new InsertUpdateFailedException("ExternalFunctionsAccessRightsException", storageTable.ToString(writableNodeSet, lineNumber));
			// Rebuilds graphicColumns for this vertex; computeFormulas depends on them.
			initAndCreateGraphicColumns(kind, guiVertex);

			Node firstInsertedNode = null;
			OrderedDictionary<Property, object> parsedFormulas = new OrderedDictionary<Property, object>();
			List<Property> propertiesWithDefaultValues = new List<Property>();

			if (kind is TreeKind)
				firstInsertedNode = insertTreeNode((TreeKind)kind, key, parentNode, storageTable, lineNumber, guiVertex, ref propertiesWithDefaultValues, ref parsedFormulas, inputBuffer);
			else if (kind is LinkKind)
				firstInsertedNode = insertLinkNode((LinkKind)kind, parent1KeyKind, parentNode, otherKeyNodes, storageTable, lineNumber, guiVertex, ref propertiesWithDefaultValues, ref parsedFormulas, inputBuffer);
			// no direct insert of OnlyNode and HeapNode. Only via oneToOne call.

			computeFormulas (firstInsertedNode, parsedFormulas);
			// Properties set by a formula are passed as the ignore list, so a computed value is
			// not treated like a default one.
			removeDefaultValues(firstInsertedNode, propertiesWithDefaultValues, parsedFormulas.Keys);
			registerReferenceNode(storageTable, lineNumber, firstInsertedNode);
		}

		/// <summary>
		/// Updates an existing node from a line with the row's vertex. Unlike inserts, nothing is
		/// marked as a default value here. getGuiVertex can cancel the task when the user refuses a
		/// compatible vertex; in that case the node is left untouched.
		/// </summary>
		private void tryToUpdateNode(Node existingNode, StorageTable storageTable, int lineNumber, InputBuffer inputBuffer)
		{
			OrderedDictionary<Property, object> parsedFormulas = new OrderedDictionary<Property, object>();
			List<Property> propertiesWithDefaultValues = new List<Property>();

			GuiVertex guiVertex = this.getGuiVertex(existingNode.Kind, storageTable, lineNumber);
			if (this.TaskCanceled)
			{
			}
			else
			{ 
				if (guiVertex == null)
					throwVertexNotFoundError(existingNode.Kind, storageTable, lineNumber);
				initAndCreateGraphicColumns(existingNode.Kind, guiVertex);
				updateNode(existingNode, storageTable, lineNumber, guiVertex, ref propertiesWithDefaultValues, ref parsedFormulas, inputBuffer);
				computeFormulas (existingNode, parsedFormulas);
				// Registered after the update, so Ref cells of later lines in the tree resolve to
				// this existing node.
				registerReferenceNode(storageTable, lineNumber, existingNode);
			}
		}

		#region insert

		/// <summary>
		/// All four insert methods follow the same pattern. They collect the row's property values
		/// and deferred states (passing true where updateNode passes false), create the node, point
		/// the deferred states at it, queue those states, and then fill the one-to-one children.
		/// The tree variant also passes the key.
		/// </summary>
		private TreeNode insertTreeNode(TreeKind treeKind, object key, Node parentNode, StorageTable storageTable, int lineNumber, GuiVertex guiVertex, ref List<Property> propertiesWithDefaultValues, ref OrderedDictionary<Property, object> parsedFormulas, InputBuffer inputBuffer)
		{
			List<PropertyObject> properties;
			List<StateNodeReference> propertyValuesToComebackAfterInsert;
			this.getPropertyValues ((Kind)treeKind, null, storageTable, lineNumber, parentNode, guiVertex, true, ref propertiesWithDefaultValues, ref parsedFormulas, out properties, out propertyValuesToComebackAfterInsert, inputBuffer);
			TreeNode newNode = parentNode.InsertChild(treeKind, key, properties.ToArray());
			foreach(StateNodeReference pair in propertyValuesToComebackAfterInsert)
			{
				// The new node did not exist when the states were collected, so it is assigned
				// here before they are queued.
				pair.Node = newNode;
			}
			stateNodeReferences.AddRange(propertyValuesToComebackAfterInsert);
			this.insertOrUpdateOneToOneChildren(newNode, storageTable, lineNumber, ref propertiesWithDefaultValues, ref parsedFormulas, inputBuffer);
			return newNode;
		}

		/// <summary>
		/// Only reached from updateOneToOneChildren, when an existing parent lacks this only child.
		/// </summary>
		private OnlyNode insertOnlyNode(OnlyKind onlyKind, Node parentNode, StorageTable storageTable, int lineNumber, GuiVertex guiVertex, ref List<Property> propertiesWithDefaultValues, ref OrderedDictionary<Property, object> parsedFormulas, InputBuffer inputBuffer)
		{
			List<PropertyObject> properties;
			List<StateNodeReference> propertyValuesToComebackAfterInsert;
			this.getPropertyValues ((Kind)onlyKind, null, storageTable, lineNumber, parentNode, guiVertex, true, ref propertiesWithDefaultValues, ref parsedFormulas, out properties, out propertyValuesToComebackAfterInsert, inputBuffer);
			OnlyNode newNode = parentNode.InsertChild(onlyKind, properties.ToArray());
			foreach (StateNodeReference pair in propertyValuesToComebackAfterInsert)
			{
				pair.Node = newNode;
			}
			stateNodeReferences.AddRange(propertyValuesToComebackAfterInsert);
			this.insertOrUpdateOneToOneChildren(newNode, storageTable, lineNumber, ref propertiesWithDefaultValues, ref parsedFormulas, inputBuffer);
			return newNode;
		}

		private LinkNode insertLinkNode(LinkKind linkKind, KeyKind firstKeyKind, Node parent1Node, List<Node> otherKeyNodes, StorageTable storageTable, int lineNumber, GuiVertex guiVertex, ref List<Property> propertiesWithDefaultValues, ref OrderedDictionary<Property, object> parsedFormulas, InputBuffer inputBuffer)
		{
			List<PropertyObject> properties;
			List<StateNodeReference> propertyValuesToComebackAfterInsert;
			this.getPropertyValues ((Kind)linkKind, null, storageTable, lineNumber, parent1Node, guiVertex, true, ref propertiesWithDefaultValues, ref parsedFormulas, out properties, out propertyValuesToComebackAfterInsert, inputBuffer);
			// parent1Node is the first key node; the other key nodes become the link's other ends
			// in the order collected.
			LinkNode newNode = parent1Node.InsertChild(linkKind, firstKeyKind, otherKeyNodes.ToArray(), properties.ToArray());
			foreach (StateNodeReference pair in propertyValuesToComebackAfterInsert)
			{
				pair.Node = newNode;
			}
			stateNodeReferences.AddRange(propertyValuesToComebackAfterInsert);
			this.insertOrUpdateOneToOneChildren(newNode, storageTable, lineNumber, ref propertiesWithDefaultValues, ref parsedFormulas, inputBuffer);
			return newNode;
		}

		private HeapNode insertHeapNode(HeapKind heapKind, Node contributorNode, StorageTable storageTable, int lineNumber, GuiVertex guiVertex, ref List<Property> propertiesWithDefaultValues, ref OrderedDictionary<Property, object> parsedFormulas, InputBuffer inputBuffer)
		{
			List<PropertyObject> properties;
			List<StateNodeReference> propertyValuesToComebackAfterInsert;
			// The contributor's kind is passed in so the heap's columns are matched for this
			// contributor.
			this.getPropertyValues ((Kind)heapKind, contributorNode.Kind, storageTable, lineNumber, contributorNode, guiVertex, true, ref propertiesWithDefaultValues, ref parsedFormulas, out properties, out propertyValuesToComebackAfterInsert, inputBuffer);
			HeapNode newNode = contributorNode.InsertChild(heapKind, properties.ToArray());
			foreach (StateNodeReference pair in propertyValuesToComebackAfterInsert)
			{
				pair.Node = newNode;
			}
			stateNodeReferences.AddRange(propertyValuesToComebackAfterInsert);
			this.insertOrUpdateOneToOneChildren(newNode, storageTable, lineNumber, ref propertiesWithDefaultValues, ref parsedFormulas, inputBuffer);
			return newNode;
		}

		#endregion //insert

		#region insert/update

		/// <summary>
		/// Fills the only children and then the heap children of a newly inserted or found node.
		/// The recursion goes through insertOrUpdateOnlyNode and updateHeapNode, so nested
		/// one-to-one children are handled to any depth. The child kinds are read under a short
		/// read transaction before any node is touched.
		/// </summary>
		private void insertOrUpdateOneToOneChildren(Node parentNode, StorageTable storageTable, int lineNumber, ref List<Property> propertiesWithDefaultValue, ref OrderedDictionary<Property, object> parsedFormulas, InputBuffer inputBuffer)
		{
			IEnumerable<OnlyKind> onlyKinds = null;
			IEnumerable<HeapKind> heapKinds = null;
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.writableNodeSet.NodeSet))
			{
				onlyKinds = parentNode.Kind.ChildOnlyKinds(transaction);
				heapKinds = parentNode.Kind.ChildHeapKinds(transaction);
			}

			foreach (OnlyKind onlyKind in onlyKinds)
				this.insertOrUpdateOnlyNode(parentNode, onlyKind, storageTable, lineNumber, ref propertiesWithDefaultValue, ref parsedFormulas, inputBuffer);
			foreach (HeapKind heapKind in heapKinds)
				this.updateHeapNode(parentNode, heapKind, storageTable, lineNumber, ref propertiesWithDefaultValue, ref parsedFormulas, inputBuffer);
		}

		/// <summary>
		/// The boxed only-kind column holds the code of the concrete only kind for this row. A null
		/// cell leaves the child alone. A missing column is an error only for a mandatory kind, and
		/// a code whose base kind differs from the expected one throws.
		/// </summary>
		private void insertOrUpdateOnlyNode(Node parentNode, OnlyKind baseOnlyKind, StorageTable storageTable, int lineNumber, ref List<Property> propertiesWithDefaultValues, ref OrderedDictionary<Property, object> parsedFormulas, InputBuffer inputBuffer)
		{
			string header = ExternalFunctionTools.GetBoxedOnlyHeader(baseOnlyKind);
			if (storageTable.ContainsColumn(header))// fo oneToOne given in colum at first place for this type
			{
				string content = storageTable.GetValue(lineNumber, header);
				if (content != null)//trick for the linkKind adding on linked tree node..
				{
					OnlyKind onlyKind = (OnlyKind)this.writableNodeSet.FindKind(content);
					if (onlyKind.BaseKind.Equals(baseOnlyKind))
					{
						GuiVertex guiVertex = this.getGuiVertex(onlyKind, storageTable, lineNumber);
						if (guiVertex == null)
							throwVertexNotFoundError(onlyKind, storageTable, lineNumber);
						List<PropertyObject> properties;
						List<StateNodeReference> propertyValuesToComebackAfterInsert;
						this.getPropertyValues((Kind)onlyKind, null, storageTable, lineNumber, parentNode, guiVertex, true, ref propertiesWithDefaultValues, ref parsedFormulas,out properties, out propertyValuesToComebackAfterInsert, inputBuffer);

						// The child is written when rights allow inserts or when the row gives at
						// least one property value. An existing child is updated in place;
						// otherwise it is inserted with strict set to true.
						if (this.guiRightsManager.AllowInsert(guiVertex) || properties.Count != 0)
						{
							OnlyNode onlyNode;
							if (parentNode.Child(onlyKind) == null)
							{
								onlyNode = parentNode.InsertChild(onlyKind, /*strict*/true, properties.ToArray());
							}
							else
							{
								onlyNode = parentNode.Child(onlyKind);
								this.updateOneNodeProperties(onlyNode, properties);
							}
							foreach (StateNodeReference pair in propertyValuesToComebackAfterInsert)
							{
								pair.Node = onlyNode;
							}
							stateNodeReferences.AddRange(propertyValuesToComebackAfterInsert);
							this.insertOrUpdateOneToOneChildren(onlyNode, storageTable, lineNumber, ref propertiesWithDefaultValues, ref parsedFormulas, inputBuffer);
						}
					}
					else
						throw new InsertUpdateFailedException("ExternalFunctionsNotValidContentKind", storageTable.ToString(writableNodeSet, lineNumber), onlyKind.Code, baseOnlyKind.Code);
				}
			}
			else if (baseOnlyKind.IsMandatory)
			{
				throw new InsertUpdateFailedException("ExternalFunctionsMissingMandatoryOnlyInfos", storageTable.ToString(writableNodeSet, lineNumber), baseOnlyKind.Code);
			}
		}

		/// <summary>
		/// Works like the only-kind case, but the column header also depends on the contributor
		/// kind. This path only ever updates the existing heap child and never inserts one, and it
		/// skips the child when no vertex is found.
		/// </summary>
		private void updateHeapNode(Node parentNode, HeapKind baseHeapKind, StorageTable storageTable, int lineNumber, ref List<Property> propertiesWithDefaultValues, ref OrderedDictionary<Property, object> parsedFormulas, InputBuffer inputBuffer)
		{
			string header = ExternalFunctionTools.GetBoxedHeapHeader(baseHeapKind, getContributorKind (baseHeapKind, parentNode));
			if (storageTable.ContainsColumn(header))
			{
				string content = storageTable.GetValue(lineNumber, header);
				if (content != null)
				{
					HeapKind heapKind = (HeapKind)this.writableNodeSet.FindKind(content);
					if (heapKind.BaseKind.Equals(baseHeapKind))
					{
						GuiVertex guiVertex = this.getGuiVertex(heapKind, storageTable, lineNumber);
						if (guiVertex != null)
						{
							List<PropertyObject> properties;
							List<StateNodeReference> propertyValuesToComebackAfterInsert;
							this.getPropertyValues((Kind)heapKind, parentNode.Kind, storageTable, lineNumber, parentNode, guiVertex, true, ref propertiesWithDefaultValues, ref parsedFormulas, out properties,out propertyValuesToComebackAfterInsert, inputBuffer);
							HeapNode heapNode = parentNode.Child(heapKind);
							this.updateOneNodeProperties(heapNode, properties);
							foreach (StateNodeReference pair in propertyValuesToComebackAfterInsert)
							{
								pair.Node = heapNode;
							}
							stateNodeReferences.AddRange(propertyValuesToComebackAfterInsert);
							this.insertOrUpdateOneToOneChildren(heapNode, storageTable, lineNumber, ref propertiesWithDefaultValues, ref parsedFormulas, inputBuffer);
						}
					}
				}
			}
		}

		/// <summary>
		/// Updates one node and then its one-to-one children. Property values are collected with no
		/// parent and with false where inserts pass true, and a heap node passes its contributor's
		/// kind. Deferred states are pointed at the node before its changed values are written.
		/// </summary>
		private void updateNode(Node node, StorageTable excelTable, int lineNumber, GuiVertex guiVertex, ref List<Property> propertiesWithDefaultValues, ref OrderedDictionary<Property, object> parsedFormulas, InputBuffer inputBuffer)
		{
			List<PropertyObject> propertiesToUpdate;
			List<StateNodeReference> propertyValuesToComebackAfterInsert;
			this.getPropertyValues(node.Kind, node is HeapNode ? getContributorKind((HeapNode)node) : (Kind)null, excelTable, lineNumber, null, guiVertex, false, ref propertiesWithDefaultValues, ref parsedFormulas, out propertiesToUpdate,out propertyValuesToComebackAfterInsert, inputBuffer);
			foreach (StateNodeReference pair in propertyValuesToComebackAfterInsert)
			{
				pair.Node = node;
			}
			stateNodeReferences.AddRange(propertyValuesToComebackAfterInsert);
			this.updateOneNodeProperties(node, propertiesToUpdate);
			this.updateOneToOneChildren(node, excelTable, lineNumber, ref propertiesWithDefaultValues, ref parsedFormulas, inputBuffer);
		}

		/// <summary>
		/// Walks the only and heap children of a node being updated. Existing children are updated
		/// recursively. A missing only child is inserted when the row's boxed column names a kind
		/// whose core kinds include it, and a missing heap child is inserted with this node as
		/// contributor. A kind whose vertex cannot be resolved is skipped.
		/// </summary>
		private void updateOneToOneChildren(Node parentNode, StorageTable excelTable, int lineNumber, ref List<Property> propertiesWithDefaultValues, ref OrderedDictionary<Property, object> parsedFormulas, InputBuffer inputBuffer)
		{
			IEnumerable<OnlyKind> onlyKinds = null;
			IEnumerable<HeapKind> heapKinds = null;
			using (WritableUsableTransaction transaction = new WritableUsableTransaction(this.writableNodeSet.NodeSet))
			{
				onlyKinds = parentNode.Kind.ChildOnlyKinds(transaction);
				heapKinds = parentNode.Kind.ChildHeapKinds(transaction);
				transaction.CheckConstraints();
				transaction.Commit();
			}

			foreach (OnlyKind onlyKind in onlyKinds)
			{
				GuiVertex guiVertex = this.getGuiVertex(onlyKind, excelTable, lineNumber);
				if (guiVertex == null)
					continue;
				// Only kinds whose parent kind this node is are considered; the others are left
				// alone.
				if (parentNode.Is(onlyKind.ParentKind))
				{
					Node node = parentNode.Child(onlyKind);

					if (node != null)
					{
						this.updateNode(node, excelTable, lineNumber, guiVertex, ref propertiesWithDefaultValues, ref parsedFormulas, inputBuffer);
						continue;
					}

					string header = ExternalFunctionTools.GetBoxedOnlyHeader(onlyKind);
					if (excelTable.ContainsColumn(header))
					{
						string content = excelTable.GetValue(lineNumber, header);
						if (content != null)
						{
							OnlyKind oneToOneOnlyKind = (OnlyKind)this.writableNodeSet.FindKind(content);
							if (oneToOneOnlyKind.GetAllCoreKinds().Contains(onlyKind))
							{
								this.insertOnlyNode(oneToOneOnlyKind, parentNode, excelTable, lineNumber, guiVertex, ref propertiesWithDefaultValues, ref parsedFormulas, inputBuffer);
							}
						}
					}
				}
			}

			foreach (HeapKind heapKind in heapKinds)
			{
				GuiVertex guiVertex = this.getGuiVertex(heapKind, excelTable, lineNumber);
				if (guiVertex == null)
					continue;
				Node node = parentNode.Child(heapKind);
				if (node != null)
				{
					this.updateNode(node, excelTable, lineNumber, guiVertex, ref propertiesWithDefaultValues, ref parsedFormulas, inputBuffer);
					continue;
				}
				this.insertHeapNode(heapKind, parentNode, excelTable, lineNumber, guiVertex, ref propertiesWithDefaultValues, ref parsedFormulas, inputBuffer);
			}
		}

		/// <summary>
		/// Writes only values that differ by object.Equals from what the node holds, so an
		/// unchanged cell causes no write. Rank fields are never changed on update, and property
		/// objects of other types are ignored.
		/// </summary>
		private void updateOneNodeProperties(Node node, List<PropertyObject> newPropertyValues)
		{
			foreach (PropertyObject propertyToUpdate in newPropertyValues)
			{
				if (propertyToUpdate is FieldValue)
				{
					FieldValue pair = (FieldValue)propertyToUpdate;
					if (!object.Equals(node[pair.Field], pair.Value))
					{
						// cannot change the default rank order by policy
						if (pair.Field is RankField)
							continue;
						node[pair.Field] = pair.Value;
					}
				}
				else if (propertyToUpdate is StateNode)
				{
					StateNode pair = (StateNode)propertyToUpdate;
					if (!object.Equals(node[pair.State], pair.Node))
					{
						node[pair.State] = pair.Node;
					}
				}
			}
		}

		#endregion

		#region IO utils

		/// <summary>
		/// Splits the text on the format marker and drops empty pieces. The marker is put back at
		/// the front of each piece because Split removes it, so any text before the first marker
		/// also becomes a block. Each block is keyed by its table key, and two blocks with the same
		/// key throw.
		/// </summary>
		private Dictionary<string, StorageTable> createStorageTables(string clipboardText)
		{
			Dictionary<string, StorageTable> storageTables = new Dictionary<string, StorageTable>();
			string[] storageTablesAsString = clipboardText.Split(new string[] { ExternalFunctionTools.DsetaFormatId }, System.StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < storageTablesAsString.Length; i++)
			{
				storageTablesAsString[i] = ExternalFunctionTools.DsetaFormatId + storageTablesAsString[i];
				StorageTable st = this.createStorageTable(storageTablesAsString[i]);
				string parentKey = st.GetTableKey();
				if (!storageTables.ContainsKey(parentKey))
				{
					storageTables.Add(parentKey, st);
				}
				else
				{
					throw new Data.ApplicationErrorException("ExternalFunctionsClipboardData2Blocks", parentKey);
				}
			}
			return storageTables;
		}

		private StorageTable createStorageTable(string storageTableAsString)
		{
			// A block must hold at least one line and two columns. For example, three lines in a
			// single column throw NoDataInClipboard.
			StorageTable table = StorageTable.ConvertToCustomTable(storageTableAsString);
			if (!(table.NumberOfLines == 0? false :  table.NumberOfColumns >= 2))
			{
				throw new InsertUpdateFailedException("ExternalFunctionsNoDataInClipboard");
			}
			return table;
		}

		#endregion

		#region Nodes

		/// <summary>
		/// Returns the default value only for fields and states whose default parses to something.
		/// A field gets its expanded value and a state gets its default node converted into this
		/// set. Every other case returns null.
		/// </summary>
		private PropertyObject getDefaultPropertyValue(Property property, BaseTransaction transaction)
		{
			if (property is Field)
			{
				Field field = (Field)property;
				if (field.Field_.GetParsedDefaultValue(transaction) != null)
				{
					object defaultValue = Expander.FieldDefaultValue(field.Field_, transaction);
					return new FieldValue(field, defaultValue);
				}
			}
			else if (property is State)
			{
				State state = (State)property;
				if (state.State_.GetParsedDefaultValue(transaction) != null)
				{
					WritableNodeSet.Node stateNode = this.writableNodeSet.Convert(Expander.StateDefaultValue(state.State_, transaction));
					return new StateNode(state, stateNode);
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the parent node of the node that is going to be inserted.
		/// It should be at this time once the parent node is created during the load of storage table.
		/// </summary>
		private Node getParentNode(Kind kind, StorageTable storageTable, int lineNumber, InputBuffer inputBuffer)
		{
			string parentNodeKey = storageTable.GetParentString(kind, lineNumber);
			return this.getNodeFromString(parentNodeKey, inputBuffer);
		}

		/// <summary>
		/// Returns null for a null string. A Ref row string resolves only through
		/// referenceNodeDico, so a row not yet registered in this tree gives null. Any other string
		/// is looked up by primary key, and the three listed exceptions count as not found; other
		/// exceptions propagate.
		/// </summary>
		private Node getNodeFromString(string nodeAsString, InputBuffer inputBuffer)
		{
			if (nodeAsString == null)
				return null;

			// if Ref,2 => reference to a node previously inserted during the paste/import process
			if (nodeAsString.StartsWith(ExternalFunctionTools.GetReferenceColumnHeader()))
			{
				if (this.referenceNodeDico.ContainsKey(nodeAsString))
				{
					return this.referenceNodeDico[nodeAsString].GetBufferedNode(inputBuffer);
				}
				else
				{
					// keep null checking later (on oneToOne and if failed there is error log..)
					return null;
				}
			}
			else
			{
				Node node;
				try
				{
					node = this.writableNodeSet.FindNodeByPKString(nodeAsString, inputBuffer);
					return node;
				}
				catch (Data.ApplicationErrorException)
				{
					return null;
				}
				catch (System.Collections.Generic.KeyNotFoundException)
				{
					return null;
				}
				catch (System.ArgumentException)
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Returns true only when the row has a vertex column and its key resolves to a vertex.
		/// Resolving can prompt the user or cancel the task, as in getVertexFromString.
		/// throwVertexNotFoundError uses the result to pick its message.
		/// </summary>
		private bool tryGetVertexPath(Kind kind, StorageTable storageTable, int lineNumber, out string path, out string kindCode)
		{
			path = null;
			kindCode = null;

			string columnHeader = ExternalFunctionTools.GetBoxedVertexHeader(kind);
			if (!storageTable.ContainsColumn(columnHeader))
				return false;
			
			string vertexKey = storageTable.GetValue(lineNumber, columnHeader);
			GuiVertex guivertex = this.getVertexFromString(kind, vertexKey);
			if (guivertex == null)
				return false;
			return true;
		}

		/// <summary>
		/// Returns null when the row has no vertex column or an empty cell. The cache is keyed by
		/// the vertex key string alone, not by kind, and null results are cached too, so a refused
		/// or unknown key is not looked up or asked about again until the cache is cleared.
		/// </summary>
		private GuiVertex getGuiVertex(Kind kind, StorageTable storageTable, int lineNumber)
		{
			string columnHeader = ExternalFunctionTools.GetBoxedVertexHeader(kind);
			if (!storageTable.ContainsColumn(columnHeader))
				return null;
			
			string vertexKey = storageTable.GetValue(lineNumber, columnHeader);
			if (vertexKey == null)
				return null;

			if (this.alreadyFoundVertices.ContainsKey(vertexKey))
				return this.alreadyFoundVertices[vertexKey];
			else
			{
				GuiVertex guivertex = this.getVertexFromString(kind, vertexKey);
				this.alreadyFoundVertices[vertexKey] = guivertex;
				return guivertex;
			}
		}

		/// <summary>
		/// An exact key wins. Otherwise the first compatible vertex is used: taken directly when
		/// the role has a data supervisor contributor, and after the user agrees otherwise. A
		/// refusal cancels the task and gives null, as does the absence of compatible vertices.
		/// </summary>
		private GuiVertex getVertexFromString(Kind kind, string vertexKey)
		{
			if (this.guiWayExplorer.ContainsVertex(vertexKey))
			{
				return this.guiWayExplorer.GetVertex(vertexKey);
			}
			else
			{
				List<GuiVertex> compatibleVertices = null;
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.writableNodeSet.NodeSet))
				{
					compatibleVertices = this.guiWayExplorer.GetCompatibleVertices(vertexKey, transaction);
				}
				if (compatibleVertices.Count != 0)
				{
					if (this.connection.RsRole.DataSupervisorContributor != null)
					{
						return compatibleVertices[0];
					}
					else
					{
						// Ask user simulate if not
						if (this.throwEventAskUserForUseCompatibleVertex(kind, compatibleVertices[0].Key))
						{
							return compatibleVertices[0];
						}
						else
						{
							this.CancelTask();
							return null;
						}
					}
				}
				else
					return null;
			}
		}

		#endregion

		#region building storage tables and trees

		/// <summary>
		/// Raised by StorageTrees for each table element placed while trees are built, so the bar
		/// moves during that phase.
		/// </summary>
		private void storageTrees_StorageTableElementDone(object sender, System.EventArgs e)
		{
			updateProgressBar();
		}

		private List<StorageTree> buildStorageTablesAndTrees(string clipboardText)
		{
			this.storageTables = this.createStorageTables(clipboardText);
			// For example, two tables of 3 and 4 lines give 7 steps for the bar.
			int totalNbLines = 0;
			foreach (StorageTable table in this.storageTables.Values)
			{
				totalNbLines += table.NumberOfLines;
			}
			StorageTrees storageTrees = new StorageTrees();
			storageTrees.StorageTableElementDone += this.storageTrees_StorageTableElementDone;
			this.sendProgressReportInfo(Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsBuildingTrees);
			// The bar is set up before tree building, which advances it per element, and set up
			// again afterwards so the insert phase starts over with the same total.
			this.initProgressBar(totalNbLines);
			List<StorageTree> result = storageTrees.BuildStorageTrees(this.storageTables.Values, this.writableNodeSet);
			this.initProgressBar(totalNbLines);
			return result;
		}

		#endregion

		#region importFromCSV From Daemon

		/// <summary>
		/// Runs import on the worker thread. Collected error messages are joined, each followed by
		/// CRLF ("a" and "b" become "a\r\nb\r\n"), and thrown as DaemonSummaryException, which
		/// passes through untouched. Other exceptions are logged with the daemon prefix and
		/// rethrown, and the busy form's completion args carry them back to ImportFromDaemon.
		/// </summary>
		private void importFromCSVFromDaemon_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			var arg = (importFromCSVDoWorkArgument)e.Argument;
			try
			{
				this.import(arg.ClipboardText, arg.PropertyGridColumnGenerator, arg.InsertOrUpdateMode);
				if (this.errorMessages.Count > 0)
				{
					string sumColumn = "";
					foreach (string summarizedMsg in this.errorMessages)
					{
						sumColumn += summarizedMsg + "\r\n";
					}
					throw new DaemonSummaryException(sumColumn);
				}
			}
			catch (DaemonSummaryException) { throw; }
			catch (Data.ApplicationErrorException appEx)
			{
				Log.DsetaError(PasteImportTools.ImportFromDaemonLogPrefix + " " + appEx.Message, appEx);
				throw;
			}
			catch (Exception ex)
			{
				Norrizo.Tools.Common.Log.CodeError(PasteImportTools.ImportFromDaemonLogPrefix + " " + ex.Message, ex);
				throw;
			}
		}

		/// <summary>
		/// ImportFromDaemon reads the error from the busy form after ShowDialog returns, so nothing
		/// is done with it here.
		/// </summary>
		private void importFromCSVFromDaemon_WorkCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
			}
		}

		#endregion //importFromCSV From Daemon


		#endregion

		#region column update

		/// <summary>
		/// The first table's header is the reference, and any table with a different header throws
		/// with a suggestion to use import. An empty sequence passes.
		/// </summary>
		private static void checkExcelTablesSubTreeUnicity(IEnumerable<StorageTable> storageTables)
		{
			string subtreeName = null;
			foreach (StorageTable table in storageTables)
			{
				if (subtreeName == null)
					subtreeName = table.TableHeader;
				else
				{
					if (subtreeName != table.TableHeader)
					{
						InsertUpdateFailedException exception = new InsertUpdateFailedException("ExternalFunctionsPaste2SubTreesForbidden");
						exception.AddSuggestion("SuggestionUseImport");
						throw exception;
					}
				}
			}
		}

		/// <summary>
		/// Every inserted or updated line must have an integer reference cell, or it throws. The
		/// node and each of its one-to-one related nodes are registered under a row string built
		/// from that reference and the node's kind, plus the contributor kind for heap nodes, so a
		/// Ref cell naming any of these kinds finds its node.
		/// </summary>
		private void registerReferenceNode(StorageTable storageTable, int lineNumber, Node node)
		{
			int reference;
			// the graphic node and all the other 1-to-1 breed
			UniqueList<Node> breeds = ExternalFunctionTools.getAllOneToOneNodes(ExternalFunctionTools.OneToOneType.Both, node);
			List<Node> allSimilarNodes = new List<Node>();
			allSimilarNodes.Add(node);
			allSimilarNodes.AddRange(breeds);
			if (storageTable.TryGetElementAsInt(lineNumber, ExternalFunctionTools.GetReferenceColumnHeader(), out reference))
			{
				foreach (Node currentNode in allSimilarNodes)
				{
					string referenceRow = ExternalFunctionTools.GetReferencedNodeRowContent(reference, currentNode.Kind, currentNode.Kind is HeapKind ? ((HeapNode)currentNode).Contributor.Kind : null);
					if (!this.referenceNodeDico.ContainsKey(referenceRow))
					{
						this.referenceNodeDico.Add(referenceRow, currentNode);
					}
					else
					{
						throw new InsertUpdateFailedException("ExternalFunctionsTwoSameReferences", storageTable.ToString(this.writableNodeSet, lineNumber));
					}
				}
			}
			else
			{
				throw new InsertUpdateFailedException("ExternalFunctionsCannotParseReferenceInt", storageTable.ToString(this.writableNodeSet, lineNumber), storageTable.GetValue(lineNumber, ExternalFunctionTools.GetReferenceColumnHeader()));
			}
		}

		/// <summary>
		/// Maps each property to the node that owns it among a node and its one-to-one related
		/// nodes. The related nodes are searched first and the top node last, and a property no
		/// node carries throws.
		/// </summary>
		private Dictionary<Property, Node> getNodeOfProperty(IEnumerable<Property> properties, Node potatoeTopNode)
		{
			Dictionary<Property, Node> result = new Dictionary<Property, Node>();
			UniqueList<Node> allPotatoeNodes = ExternalFunctionTools.getAllOneToOneNodes(ExternalFunctionTools.OneToOneType.Both, potatoeTopNode);
			allPotatoeNodes.Add(potatoeTopNode);

			foreach (Property property in properties)
			{
				result.Add(property, this.getNodeOfProperty(property, allPotatoeNodes));
			}
			return result;
		}

		private Node getNodeOfProperty(Property property, UniqueList<Node> potatoeNodes)
		{
			foreach (Node currentNode in potatoeNodes)
			{
				if (currentNode.Kind.Is(property.Kind))
					return currentNode;
			}
			throw new Data.ApplicationErrorException("PropertyNotFoundInSubGraph", property.Property_.GetCommittedCode());
		}

		private void initAndCreateGraphicColumns(WritableNodeSet.Kind kind, GuiVertex guiVertex)
		{
			ISubVertex publicationSubVertex = guiVertex.SubVertex;
			// The generator is primed with the vertex's sub-vertex before the columns are created
			// for the kind, so the columns reflect that vertex.
			this.propertyGridColumnGenerator.InitCandidateWayVertex(publicationSubVertex);
			graphicColumns = this.propertyGridColumnGenerator.CreateColumns(kind);
		}

		private void sortProperties(List<Property> propertiesToSort)
		{
			GraphicPropertyComparer propertyComparer = new GraphicPropertyComparer(this.writableNodeSet, graphicColumns);
			// Sorts the list in place in the order the comparer derives from the current
			// graphicColumns.
			propertiesToSort.Sort(propertyComparer);
		}

		/// <summary>
		/// Looks for a parent only in paste's first element, only when parents were given, and only
		/// when no paste kind is set or the base kind Is that kind. Otherwise it returns null, and
		/// the line's own parent is used.
		/// </summary>
		private Node findParticularParentNode(Dictionary<GuiEdge, Node> potentialParents, Kind baseKindToInsert, bool mustFindSpecificParent)
		{
			if (mustFindSpecificParent)//so when paste or when the baseKind of the GraphicColumns is inserted, it fills in the kind of the potatoChart
			{
				if (potentialParents == null)
					return null;
				if (this.kindOfNodeToPaste == null || baseKindToInsert.Is(this.kindOfNodeToPaste))
				{
					return chooseValidParent(potentialParents, baseKindToInsert);
				}
			}
			return null;
		}

		/// <summary>
		/// Takes the first pair, in dictionary order, whose edge leads to a vertex whose base kind
		/// fits the kind to insert. The node must then match the parent kind for tree kinds and
		/// non-root only kinds, any key kind for link kinds, or any contributor kind for heap
		/// kinds. The edge of the chosen pair is kept in guiEdgeForInsert.
		/// </summary>
		private Node chooseValidParent(Dictionary<GuiEdge, Node> potentialParents, Kind baseKindToInsert)
		{
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.writableNodeSet.NodeSet))
			{
				foreach (GuiEdge edge in potentialParents.Keys)
				{
					Node node = potentialParents[edge];
					if (!baseKindToInsert.Kind_.Is(edge.NextVertex.Kind.GetBaseKind(transaction), transaction))
						continue;

					if (baseKindToInsert is WritableNodeSet.TreeKind || (baseKindToInsert is OnlyKind && !baseKindToInsert.Kind_.IsRoot))
					{
						Kind parentCoreKind = null;
						if (baseKindToInsert is WritableNodeSet.TreeKind)
						{
							parentCoreKind = ((WritableNodeSet.TreeKind)baseKindToInsert).ParentKind;
						}
						else if (baseKindToInsert is OnlyKind)
						{
							parentCoreKind = ((OnlyKind)baseKindToInsert).ParentKind;
						}
						if (node.Kind.Is(parentCoreKind))
						{
							this.guiEdgeForInsert = edge;
							return node;
						}
					}
					else if (baseKindToInsert is LinkKind)
					{
						foreach (KeyKind keyKind in ((LinkKind)baseKindToInsert).KeyKinds)
						{
							if (node.Kind.Is(keyKind.ParenthoodKind))
							{
								this.guiEdgeForInsert = edge;
								return node;
							}
						}
					}
					else if (baseKindToInsert is HeapKind)
					{
						foreach(Kind contributorKind in ((HeapKind)baseKindToInsert).ContributorKinds)
						{
							if (node.Kind.Is(contributorKind))
							{
								this.guiEdgeForInsert = edge;
								return node;
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first candidate whose kind Is the wanted kind. When none matches, the error
		/// key names a paste or an update according to mustFindSpecificParent.
		/// </summary>
		private Node chooseValidNodeToUpdate(IEnumerable<WritableNodeSet.Node> potentialParents, Kind kindToUpdate, bool mustFindSpecificParent)
		{
			//first take the one with the good kind
			foreach (Node node in potentialParents)
			{
				if (node.Kind.Is(kindToUpdate))
					return node;
			}

			if (mustFindSpecificParent)
				throw new InsertUpdateFailedException("ExternalFunctionsInvalidNodeGivenForPaste", kindToUpdate.Code);
			else
				throw new InsertUpdateFailedException("ExternalFunctionsInvalidNodeGivenForUpdate", kindToUpdate.Code);
		}

		/// <summary>
		/// Always throws; callers rely on this instead of returning. The message depends on whether
		/// tryGetVertexPath succeeds for the row.
		/// </summary>
		private void throwVertexNotFoundError(Kind kind, StorageTable storageTable, int lineNumber)
		{
			string kindPath;
			string vertexKey;
			if (this.tryGetVertexPath(kind, storageTable, lineNumber, out kindPath, out vertexKey))
				throw new InsertUpdateFailedException("ExternalFunctionsFailedNoVertexFound", storageTable.ToString(this.writableNodeSet, lineNumber), kindPath, vertexKey);
			else
				throw new InsertUpdateFailedException("ExternalFunctionsFailedNoVertexColumn", storageTable.ToString(this.writableNodeSet, lineNumber));
		}

		/// <summary>
		/// A root node is always updated. In InsertAll, an insert is chosen when the node can be
		/// duplicated and the chosen edge allows inserts; otherwise the daemon skips with a
		/// warning, and an interactive user chooses update, skip or cancel. UpdateAll and SkipAll
		/// answer directly. In every other mode the user is asked, unless the line was already
		/// placed elsewhere outside the given-parent step.
		/// </summary>
		private InsertUpdateChoice askIfConvertUpdateToInsert(Node node, bool mustFindSpecificParent, StorageTable storageTable, int lineNumber)
		{
			if (node.Node_.IsRoot)
				return InsertUpdateChoice.Update;
			if (this.insertUpdateMode == InsertUpdateMode.InsertAll)
			{
				if (!(canDuplicate(this.writableNodeSet, node) && (this.guiEdgeForInsert == null || this.guiEdgeForInsert.AllowInsert)))
				{
					if (this.mode == Mode.ImportFromDaemon)
					{
						string nodeInfos;
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.writableNodeSet.NodeSet))
							nodeInfos = string.Format (Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsNodeIgnoredNotInsertable, storageTable.ToString(this.writableNodeSet, lineNumber), this.guiWayExplorer.NodeLabelBaptizer.GetNodeLabel(this.wRole, node, null, transaction));
						this.sendProgressReportWarning (nodeInfos);
						return InsertUpdateChoice.Skip;
					}
					InsertUpdateMode insertUpdateMode = this.throwEventAskUserForUpdateInInsertAllMode(node);
					if (insertUpdateMode == InsertUpdateMode.Update)
					{
						return InsertUpdateChoice.Update;
					}
					else if (insertUpdateMode == InsertUpdateMode.Cancel)
					{
						return InsertUpdateChoice.Cancel;
					}
					else if (insertUpdateMode == InsertUpdateMode.Skip)
					{
						return InsertUpdateChoice.Skip;
					}
					else
						throw new NotImplementedException();
				}
				else
				{
					return InsertUpdateChoice.Insert;
				}
			}
			else if (this.insertUpdateMode == InsertUpdateMode.UpdateAll)
				return InsertUpdateChoice.Update;
			else if (this.insertUpdateMode == InsertUpdateMode.SkipAll)
				return InsertUpdateChoice.Skip;
			else
			{
				// only ask when paste to avoid paste on another vertex, because the potatoe node does not exist
				if (pasteSomewhereElse && !mustFindSpecificParent)
					return InsertUpdateChoice.Update;

				// Tells the dialog that inserting a copy is not possible, either because a unique
				// value cannot be replaced or because the edge forbids inserts.
				bool copyImpossible = !canDuplicate(this.writableNodeSet, node) || (this.guiEdgeForInsert != null && !this.guiEdgeForInsert.AllowInsert);
				// The answer is stored, so an All answer decides later conflicts without asking.
				this.insertUpdateMode = this.throwEventAskUserForInsertUpdateMode(node, copyImpossible);
				if (this.insertUpdateMode == InsertUpdateMode.Insert || this.insertUpdateMode == InsertUpdateMode.InsertAll)
					return InsertUpdateChoice.Insert;
				else if (this.insertUpdateMode == InsertUpdateMode.Update || this.insertUpdateMode == InsertUpdateMode.UpdateAll)
					return InsertUpdateChoice.Update;
				else if (this.insertUpdateMode == InsertUpdateMode.Skip || this.insertUpdateMode == InsertUpdateMode.SkipAll)
					return InsertUpdateChoice.Skip;
				else if (this.insertUpdateMode == InsertUpdateMode.Cancel)
					return InsertUpdateChoice.Cancel;
				else
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Finds a free key for a copy under the same parent. String keys get a numeric suffix:
		/// alphanumeric keys take "_n" and the others "(n)", and the base is cut so the result fits
		/// the maximum length. With "Ab" and "Ab_1" taken and a maximum length of 10, this yields
		/// "Ab_2". Integer and decimal keys count up from key+1, and date keys step by their
		/// accuracy unit. Other key types return null.
		/// </summary>
		private object findNewValidDataKey(TreeNode nodeToDuplicate, StorageTable storageTable, int lineNumber)
		{
			TreeKind kind = nodeToDuplicate.TreeKind;
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.writableNodeSet.NodeSet))
			{
				Norrizo.Ralvivia.Data.Key key = ((Data.TreeKind)nodeToDuplicate.Kind.Kind_).GetKey(transaction);
				object newDataKey = null;
				if (key is Data.StringKey)
				{
					string stringKeyDuplicate = (string)nodeToDuplicate.Key;
					newDataKey = stringKeyDuplicate;
					int maxStringKeyLength = ((Data.StringKey)key).GetMaxLength(transaction);
					int maxAddedNumber = 1000;
					int addedNumber = 1;
					while (nodeToDuplicate.Parent.Child(kind, newDataKey) != null && addedNumber < maxAddedNumber)
					{
						// The base length is the maximum minus the suffix digits minus 2 for the
						// separator characters; with a maximum of 10 and n=12, the base keeps at
						// most 6 characters.
						int stringLength = maxStringKeyLength - addedNumber.ToString().Length - 2;
						if (stringKeyDuplicate.Length > stringLength)
							stringKeyDuplicate = ((string)nodeToDuplicate.Key).Substring(0, stringLength); // cut the string

						if (((Data.StringKey)key).GetIsAlphaNumeric(transaction))
							newDataKey = stringKeyDuplicate + "_" + addedNumber;
						else
							newDataKey = stringKeyDuplicate + "(" + addedNumber + ")";

						++addedNumber;
					}
					// Reaching 1000 means no free suffix was found, and the error names the line
					// and the node being duplicated.
					if (addedNumber == maxAddedNumber)
					{
						string errorPath = nodeToDuplicate.ToString();
						if (guiWayExplorer != null && guiWayExplorer.NodeLabelBaptizer != null)
							errorPath = guiWayExplorer.NodeLabelBaptizer.GetNodeLabel(this.wRole, nodeToDuplicate, null, transaction);
						throw new Data.ApplicationErrorException("ExternalFunctionsCannotFindNewKey", storageTable.ToString(writableNodeSet, lineNumber), errorPath);
					}
				}
				else if (key is Data.IntKey)
				{
					int maxIntKey = ((Data.IntKey)key).GetMaxValue(transaction);
					int newIntKey = (int)nodeToDuplicate.Key + 1;
					// For example, key 10 with 11 and 12 taken under the parent gives 13. Passing
					// the key's maximum value throws.
					while (nodeToDuplicate.Parent.Child(kind, newIntKey) != null && newIntKey <= maxIntKey)
					{
						++newIntKey;
					}
					if (newIntKey > maxIntKey)
					{
						string errorPath = nodeToDuplicate.ToString();
						if (guiWayExplorer != null && guiWayExplorer.NodeLabelBaptizer != null)
							errorPath = guiWayExplorer.NodeLabelBaptizer.GetNodeLabel(this.wRole, nodeToDuplicate, null, transaction);
						throw new Data.ApplicationErrorException("ExternalFunctionsCannotFindNewKey", errorPath);
					}

					newDataKey = newIntKey;
				}
				else if (key is Data.DecimalKey)
				{
					decimal maxIntKey = ((Data.DecimalKey)key).GetMaxValue(transaction);
					decimal newIntKey = (decimal)nodeToDuplicate.Key + 1;
					while (nodeToDuplicate.Parent.Child(kind, newIntKey) != null && newIntKey <= maxIntKey)
					{
						++newIntKey;
					}
					if (newIntKey > maxIntKey)
					{
						string errorPath = nodeToDuplicate.ToString();
						if (guiWayExplorer != null && guiWayExplorer.NodeLabelBaptizer != null)
							errorPath = guiWayExplorer.NodeLabelBaptizer.GetNodeLabel(this.wRole, nodeToDuplicate, null, transaction);
						throw new Data.ApplicationErrorException("ExternalFunctionsCannotFindNewKey", errorPath);
					}

					newDataKey = newIntKey;
				}
				else if (key is Data.DateTimeKey)
				{
					DateTime maxIntKey = ((Data.DateTimeKey)key).GetMaxValue(transaction);
					DateTime newIntKey = (DateTime)nodeToDuplicate.Key;
					// The search starts at the existing key, which is taken by the node being
					// copied, so the first step always applies. For example, month accuracy moves
					// forward one month per step.
					while (nodeToDuplicate.Parent.Child(kind, newIntKey) != null && newIntKey <= maxIntKey)
					{
						switch(((Data.DateTimeKey)key).GetAccuracy(transaction))
						{
							case Data.DateTimeKeyAccuracy.Year:
								newIntKey = newIntKey.AddYears(1);
								break;
							case Data.DateTimeKeyAccuracy.Month:
								newIntKey = newIntKey.AddMonths(1);
								break;
							case Data.DateTimeKeyAccuracy.Day:
								newIntKey = newIntKey.AddDays(1);
								break;
							case Data.DateTimeKeyAccuracy.Hour:
								newIntKey = newIntKey.AddHours(1);
								break;
							case Data.DateTimeKeyAccuracy.Minute:
								newIntKey = newIntKey.AddMinutes(1);
								break;
							case Data.DateTimeKeyAccuracy.Second:
								newIntKey = newIntKey.AddSeconds(1);
								break;
						}
					}
					if (newIntKey > maxIntKey)
					{
						string errorPath = nodeToDuplicate.ToString();
						if (guiWayExplorer != null && guiWayExplorer.NodeLabelBaptizer != null)
							errorPath = guiWayExplorer.NodeLabelBaptizer.GetNodeLabel(this.wRole, nodeToDuplicate, null, transaction);
						throw new Data.ApplicationErrorException("ExternalFunctionsCannotFindNewKey", errorPath);
					}

					newDataKey = newIntKey;
				}

				return newDataKey;
			}
		}

		/// <summary>
		/// Tries to find a value not already used by a sibling node based on the given property
		/// ie : for a GuiEdge named X, named X_1, named X_2, it find X_3
		/// </summary>
		private static string findANewStringValue(WritableNodeSet.WritableNodeSet writableNodeSet, WritableNodeSet.Node node, WritableNodeSet.StringField stringField, IEnumerable<WritableNodeSet.Node> siblingNodes, BaseTransaction transaction)
		{
			// For example, with "X" and "X_1" taken and a maximum length of 10, the result is
			// "X_2". The underscore is dropped when the value and number exactly fill the maximum:
			// with "AB" and a maximum of 3, the first candidate is "AB1".
			int maxStringKeyLength = stringField.StringField_.GetMaxLength(transaction);
			int maxAddingNumber = 1000;

			string propertyValue = node[stringField];

			// No value, or a value already at the maximum length, leaves no room for a suffix, so
			// null is returned.
			if (propertyValue == null || propertyValue.Length == maxStringKeyLength)
				return null;

			for (int i = 0; i <= maxAddingNumber; ++i)
			{
				string newValue;
				if (i == 0)
					newValue = propertyValue;
				else
				{
					if (propertyValue.Length + i.ToString().Length > maxStringKeyLength)
						return null;

					string spaceBetweenStringAndNumber;
					if (propertyValue.Length + i.ToString().Length == maxStringKeyLength)
						spaceBetweenStringAndNumber = "";
					else
						spaceBetweenStringAndNumber = "_";

					newValue = propertyValue + spaceBetweenStringAndNumber + i;
				}
				if (!siblingNodesContainValue(writableNodeSet, siblingNodes, stringField, newValue, transaction))
					return newValue;
			}

			// if 1000 failed
			return null;
		}

		/// <summary>
		/// Tries to find a value not already used by a sibling node based on the given property
		/// ie : for 10, 11, 12, it finds 13
		/// </summary>
		private static int? findANewIntValue(WritableNodeSet.WritableNodeSet writableNodeSet, WritableNodeSet.Node node, WritableNodeSet.IntField intField, IEnumerable<WritableNodeSet.Node> siblingNodes, BaseTransaction transaction)
		{
			// The search starts at the current value itself, so an unused current value is
			// returned unchanged. A missing maximum is treated as int.MaxValue.
			int? maxValue = intField.IntField_.GetMaxValue(transaction);
			
			int? propertyValue;
			if (intField is NullableIntField)
				propertyValue = node[intField as NullableIntField];
			else
				propertyValue = node[intField];

			if (!propertyValue.HasValue)
				return null;

			// A value already at the maximum cannot be raised, so null is returned.
			if (propertyValue.Value == maxValue)
				return null;
			
			if (!maxValue.HasValue)
				maxValue = int.MaxValue;

			for (int i = propertyValue.Value; i <= maxValue; ++i)
			{
				if (!siblingNodesContainValue(writableNodeSet, siblingNodes, intField, i, transaction))
					return i;
			}
			return null;
		}

		/// <summary>
		/// Tries to find a value not already used by a sibling node based on the given property
		/// ie : for 10, 11, 12, it finds 13
		/// </summary>
		private static double? findANewDoubleValue(WritableNodeSet.WritableNodeSet writableNodeSet, WritableNodeSet.Node node, WritableNodeSet.DoubleField doubleField, IEnumerable<WritableNodeSet.Node> siblingNodes, BaseTransaction transaction)
		{
			// Same search as for integers, in steps of 1.0 from the current value, up to the field
			// maximum or double.MaxValue.
			double? maxValue = doubleField.DoubleField_.GetMaxValue(transaction);

			double? propertyValue;
			if (doubleField is NullableDoubleField)
				propertyValue = node[doubleField as NullableDoubleField];
			else
				propertyValue = node[doubleField];

			if (!propertyValue.HasValue)
				return null;

			if (propertyValue.Value == maxValue)
				return null;

			if (!maxValue.HasValue)
				maxValue = double.MaxValue;

			for (double i = propertyValue.Value; i <= maxValue; ++i)
			{
				if (!siblingNodesContainValue(writableNodeSet, siblingNodes, doubleField, i, transaction))
					return i;
			}
			return null;
		}

		/// <summary>
		/// Tries to find a value not already used by a sibling node based on the given property
		/// ie : for 10, 11, 12, it finds 13
		/// </summary>
		private static decimal? findANewDecimalValue(WritableNodeSet.WritableNodeSet writableNodeSet, WritableNodeSet.Node node, WritableNodeSet.DecimalField decimalField, IEnumerable<WritableNodeSet.Node> siblingNodes, BaseTransaction transaction)
		{
			// Same search in steps of 1 from the current value, bounded by the field maximum or
			// DecimalField.MaxValue.
			decimal? maxValue = decimalField.DecimalField_.GetMaxValue(transaction);

			decimal? propertyValue;
			if (decimalField is NullableDecimalField)
				propertyValue = node[decimalField as NullableDecimalField];
			else
				propertyValue = node[decimalField];

			if (!propertyValue.HasValue)
				return null;

			if (propertyValue.Value == maxValue)
				return null;

			if (!maxValue.HasValue)
				maxValue = DecimalField.MaxValue;

			for (decimal i = propertyValue.Value; i <= maxValue; ++i)
			{
				if (!siblingNodesContainValue(writableNodeSet, siblingNodes, decimalField, i, transaction))
					return i;
			}
			return null;
		}

		private static DateTime? findANewDateTimeValue(WritableNodeSet.WritableNodeSet writableNodeSet, WritableNodeSet.Node node, WritableNodeSet.DateTimeField dateTimeField)
		{
			return null;
		}

		private static bool siblingNodesContainValue(WritableNodeSet.WritableNodeSet writableNodeSet, IEnumerable<WritableNodeSet.Node> siblingNodes, Field field, object testValue, BaseTransaction transaction)
		{
			// A value counts as taken when object.Equals matches it against the field on any
			// sibling.
			foreach (Node node in siblingNodes)
			{
				if (object.Equals(node[field], testValue))
					return true;
			}
			return false;
		}

		// global unicity in node kind
		private static bool childrenContainsValue(WritableNodeSet.WritableNodeSet writableNodeSet, Node parentNode, TreeKind treeKind, Field field, object testValue, BaseTransaction transaction)
		{
			// A unique-in-kind field is searched across the whole set through the parent's input
			// buffer; any other field is searched only among this parent's children of the tree
			// kind.
			if (field.Field_.GetUniqueInKind(transaction))
			{
				Node foundNode = writableNodeSet.FindNodeByUniqueInKindAttribute(field, testValue, parentNode.InputBuffer);
				if (foundNode != null)
					return true;
				else
					return false;
			}
			else
			{
				Node foundNode = PasteImportTools.findChildByUniqueInParent(writableNodeSet, parentNode, treeKind, field, testValue);
				if (foundNode != null)
					return true;
				else
					return false;
			}
		}

		// child unicity in parent node kind (or subset of kinds of a heap) - if a hasUniqueName in parent with another name, since not same parent kind, isn't a problem..
		static private Node findChildByUniqueInParent(WritableNodeSet.WritableNodeSet writableNodeSet, Node parentNode, TreeKind treeKind, Field field, object testValue)
		{
			return parentNode.FindChild(treeKind, field, testValue);
		}

		/// <summary>
		/// Only inserts of non-null values are adjusted; updates keep the row's value.
		/// Unique-in-parent is checked before unique-in-kind. When a node already holds the value,
		/// a new value is derived from that clashing node. A derivation that yields null throws,
		/// and an actual change is reported as a warning with the old and new values.
		/// </summary>
		private object getPropertyValueConsideringUnicity(bool isAnInsert, Node parentInsertNode, TreeKind treeKind, Field field, object valueProposed, BaseTransaction transaction, StorageTable storageTable, int lineNumber)
		{
			if (!isAnInsert)
				return valueProposed;

			if (valueProposed == null)
				return null;

			Node foundNode;
			if (field.Field_.GetUniqueInParent(transaction))
			{
				// Without a parent or tree kind there is nothing to compare against, so the value
				// is kept.
				if (parentInsertNode == null || (Kind)treeKind == null)
					return valueProposed;

				foundNode = findChildByUniqueInParent(this.writableNodeSet, parentInsertNode, treeKind, field, valueProposed);
				if (foundNode == null)
					return valueProposed;
				if (!(foundNode is TreeNode))
					throw new System.ApplicationException("Could not find a correct value for the unique in kind property 'field' from 'value'");

				object newValue = PasteImportTools.findANewValue(this.writableNodeSet, foundNode, field, transaction);
				if (newValue == null)
					throw new System.ApplicationException("Could not find a correct value for the unique in parent property 'field' from 'value'");

				if (!object.Equals(newValue, valueProposed))
				{
					string warning = Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsValueChangedDueToUnicityContraint;
					warning = string.Format(warning, storageTable.ToString(this.writableNodeSet, lineNumber), valueProposed, ((Property)field).Code(transaction), newValue);
					this.sendProgressReportWarning(warning);
				}

				return newValue;
			}
			else if (field.Field_.GetUniqueInKind(transaction))
			{
				// Unique-in-kind clashes are searched across the whole set through the parent's
				// input buffer.
				foundNode = this.writableNodeSet.FindNodeByUniqueInKindAttribute(field, valueProposed, parentInsertNode.InputBuffer);
				if (foundNode == null)
					return valueProposed;

				object newValue = PasteImportTools.findANewValue(this.writableNodeSet, foundNode, field, transaction);
				if (newValue == null)
					throw new System.ApplicationException("Could not find a correct value for the unique in kind property 'field' from 'value'");

				if (!object.Equals(newValue, valueProposed))
				{
					string warning = Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsValueChangedDueToUnicityContraint;
					warning = string.Format(warning, storageTable.ToString(this.writableNodeSet, lineNumber), valueProposed, ((Property)field).Code(transaction), newValue);
					this.sendProgressReportWarning(warning);
				}

				return newValue;
			}
			else
				return valueProposed;
		}

		/// <summary>
		/// A node can be duplicated when every unique attribute other than a rank is either null
		/// or, for fields, can get a new value. A non-null unique state always blocks duplication.
		/// </summary>
		private static bool canDuplicate(WritableNodeSet.WritableNodeSet writableNodeSet, WritableNodeSet.Node node)
		{
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				foreach (Attribute attribute in node.Kind.Attributes)
				{
					if (attribute is RankField)
						continue;
					if (attribute.Attribute_.GetUniqueInKind(transaction) || attribute.Attribute_.GetUniqueInParent(transaction))
					{
						if (attribute is Field && node[(Field)attribute] == null)
							continue;
						if (attribute is State && node[(State)attribute] == null)
							continue;
						if (attribute is Field && findANewValue(writableNodeSet, node, (Field)attribute, transaction) != null)
							continue;
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Returns the parsed formula of the first config column of this kind and vertex whose kind
		/// feature code equals the property's code, or null when there is none.
		/// </summary>
		private object getParsedFormula(Kind kind, GuiVertex guiVertex, Property property, BaseTransaction transaction)
		{
			foreach (ConfigColumn column in GuiRightsManager.GetConfigColumns(kind, guiVertex, transaction))
			{
				if (column.KindFeature != null)
				{
					if (column.KindFeature.GetCode(transaction) == property.Code(transaction))
					{
						return column.ParsedFormula;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Evaluates the formulas collected during an insert or update on the node that owns each
		/// property. Columns are visited in graphicColumns order; a column's code comes from its
		/// kind feature or else its getter expression. Only the first property with that code is
		/// evaluated and assigned, so a formula whose code matches no column is not applied.
		/// </summary>
		private void computeFormulas(Node insertedNode, OrderedDictionary<Property, object> parsedFormulas)
		{
			Dictionary<Property, Node> propertyValues = this.getNodeOfProperty(parsedFormulas.Keys, insertedNode);
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.writableNodeSet.NodeSet))
			{
				foreach (IColumn column in this.graphicColumns.Keys)
				{
					if (column is Column)
					{
						string columnCode;
						Column realColumn = (Column)column;
						if (realColumn.KindFeature != null)
						{
							columnCode = realColumn.KindFeature.GetCode(transaction);
						}
						else
						{
							columnCode = realColumn.GetterExpressionCode;
						}
						foreach (Property property in parsedFormulas.Keys)
						{
							if (property.Code(transaction) == columnCode)
							{
								Node node = propertyValues[property];
								object result = PasteImportTools.EvaluateParsedFormula(node, parsedFormulas[property], this.wRole, transaction);
								if (property is Field)
								{
									node[(Field)property] = result;
								}
								else if (property is State)
								{
									node[(State)property] = (WritableNodeSet.Node)result;
								}
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Marks, through MarkFeatureAsVirtual, each attribute that received only its default
		/// value, on the node that owns it among the node and its one-to-one relatives. Properties
		/// set by formulas and properties that are not attributes are skipped.
		/// </summary>
		private void removeDefaultValues(Node node, List<Property> propertiesWithDefaultValue, ICollection<Property> propertiesToIgnore)
		{
			UniqueList<Node> allPotatoeNodes = ExternalFunctionTools.getAllOneToOneNodes(ExternalFunctionTools.OneToOneType.Both, node);
			allPotatoeNodes.Add(node);
			foreach (Property property in propertiesWithDefaultValue)
			{
				if (propertiesToIgnore.Contains(property))
					continue;
				if (!(property is Attribute))
					continue;
				Node nodeOfProperty = this.getNodeOfProperty(property, allPotatoeNodes);
				nodeOfProperty.MarkFeatureAsVirtual(((Attribute)property).Attribute_);
			}
		}

		#endregion //column update

		#region static methods

		/// <summary>
		/// Dispatches on the expression's runtime type. Role-source expressions are evaluated with
		/// the role node and the source node, the candidate expression also gets null as its
		/// candidate, and static expressions use only the transaction. Any other type throws.
		/// </summary>
		public static object EvaluateParsedFormula(Node sourceNode, object parsedFormula, HeapNode wRoleNode, BaseTransaction transaction)
		{
			if (parsedFormula is BoolRoleSourceExpression)
			{
				return ((BoolRoleSourceExpression)parsedFormula).Evaluate(wRoleNode, sourceNode, transaction);
			}
			else if (parsedFormula is DateTimeRoleSourceExpression)
			{
				return ((DateTimeRoleSourceExpression)parsedFormula).Evaluate(wRoleNode, sourceNode, transaction);
			}
			else if (parsedFormula is DoubleRoleSourceExpression)
			{
				return ((DoubleRoleSourceExpression)parsedFormula).Evaluate(wRoleNode, sourceNode, transaction);
			}
			else if (parsedFormula is NodeRoleSourceCandidateExpression)
			{
				return ((NodeRoleSourceCandidateExpression)parsedFormula).Evaluate(wRoleNode, sourceNode, null, transaction);
			}
			else if (parsedFormula is ObjectStaticExpression)
			{
				return ((ObjectStaticExpression)parsedFormula).Evaluate(transaction);
			}
			else if (parsedFormula is IntRoleSourceExpression)
			{
				return ((IntRoleSourceExpression)parsedFormula).Evaluate(wRoleNode, sourceNode, transaction);
			}
			else if (parsedFormula is StringRoleSourceExpression)
			{
				return ((StringRoleSourceExpression)parsedFormula).Evaluate(wRoleNode, sourceNode, transaction);
			}
			else if (parsedFormula is NodeRoleSourceExpression)
			{
				return ((NodeRoleSourceExpression)parsedFormula).Evaluate(wRoleNode, sourceNode, transaction);
			}
			throw new System.NotImplementedException("Unexpected type of expression found while duplicating.");
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Standard dispose pattern: the managed cleanup runs and finalization is suppressed.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Clears and drops the reference map, the deferred states and the columns. After this,
		/// paste and import call Clear on null collections, so the instance cannot be used again.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (referenceNodeDico != null)
				{
					referenceNodeDico.Clear();
					referenceNodeDico = null;
				}
				if (stateNodeReferences != null)
				{
					stateNodeReferences.Clear();
					stateNodeReferences = null;
				}

				if (graphicColumns != null)
				{
					graphicColumns.Clear();
					graphicColumns = null;
				}
			}
		}

		#endregion //IDisposable Members
	}

}
