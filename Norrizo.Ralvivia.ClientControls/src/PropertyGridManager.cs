/*
 * Connects one writable node to a property grid so that the user can edit it and send the edits.
 * Columns are grouped into column containers, one per sub-vertex, and each container is created
 * the first time a column for its vertex is added. User edits re-evaluate dependent expressions
 * and refresh the buttons. Send and ClickAndSend first validate, then run the work in a modal busy
 * form: the worker calls prepareToSend on the UI thread and then sends the node's input buffer.
 * The completion callback either marks the containers as unsaved or rebinds them to the buffered
 * node. The sendBusyForm and lastSendFailed fields carry send state between these steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;

using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Trigger = Norrizo.Ralvivia.WritableNodeSet.Trigger;
using TreeNode = System.Windows.Forms.TreeNode;
using AfterTransactionCommitDelegate = Norrizo.Ralvivia.CommunicationData.AfterTransactionCommitDelegate;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using TransactionCommitEventArgs = Norrizo.Ralvivia.CommunicationData.TransactionCommitEventArgs;

namespace Norrizo.Ralvivia.ClientControls
{
	public class PropertyGridManager : ViewDisplayerManager, IDisposable
	{
		/// <summary>
		/// Receives every visual change made here (colors, tooltip font, buttons, scrolling) and
		/// raises the send and cancel button events this manager handles.
		/// </summary>
		readonly DsetaPropertyGrid propertyGrid = null;

		IActiveConnection connection = null;
		String clientVersion = null;
		Form ownerForm = null;
		WritableNodeSet.WritableNodeSet writableNodeSet = null;
        /// <summary>
        /// Node currently edited. ChangeCoreNode replaces it, and most members dereference it, so
        /// it must stay non-null once the constructor has run.
        /// </summary>
        public Node Node = null;
		/// <summary>
		/// Origin node and relation for the edited node. They are passed to containers and label
		/// lookups and reused whenever the grid rebinds after a cancel or a send.
		/// </summary>
		private Node fromNode = null;
		private IKindRelation fromRelation = null;

		public readonly HeapNode RoleNode = null;
		readonly IGenericIconManager iconManager = null;
		readonly IKindBaptizer kindBaptizer = null;
		readonly NodeLabelStyleManager nodeLabelStyleManager = null;
		readonly IWritableNodeBaptizer nodeBaptizer = null;
		readonly ColumnFactory columnFactory = null;
		readonly INodeDisplayer nodeDisplayer = null;

		IViewDisplayerIconManager viewDisplayerIconManager = null;

		/// <summary>
		/// finalizeSend checks this flag again after raising ChangesSent, because a handler of that
		/// event may dispose this manager.
		/// </summary>
		bool isDisposed = false;
		/// <summary>
		/// Makes CanBeDisplayed build the deleted-node label and raise its log entry or dialog only
		/// once.
		/// </summary>
		bool errorMessageCantBeDisplayedIssued = false;
		/// <summary>
		/// Set by the worker after a send or click. It tells CanBeDisplayed whether this manager's
		/// own action deleted the node, so that a log entry replaces the dialog.
		/// </summary>
		bool nodeDeletedByMe = false;
		/// <summary>
		/// Send returns true once the busy form closes, even if the worker failed. Callers read
		/// this flag, which the completion handler sets, to learn the real outcome.
		/// </summary>
		bool lastSendFailed = false;

		/// <summary>
		/// Non-null from just before the busy form is shown until the completion handler or a catch
		/// clears it. Send and ClickAndSend refuse to start while it is set.
		/// </summary>
		BackgroundBusyForm sendBusyForm = null;

		/// <summary>
		/// Holds subscriptions by event name, so they can be removed one at a time or all together
		/// on Dispose.
		/// </summary>
		EventsManager eventsManager = new EventsManager();

		public enum PropertyGridContentBehavior
		{
			Ask				= 0,
			Save			= 1,
			Discard			= 2
		}

		public bool IsSendingChanges { get { return sendBusyForm != null; } }

		/// <summary>
		/// One container per sub-vertex, filled on demand by getGroupBox and emptied on Dispose.
		/// </summary>
		Dictionary<ISubVertex, ColumnContainer> containerList = new Dictionary<ISubVertex, ColumnContainer>();
		internal IEnumerable<ColumnContainer> ColumnContainers { get { return containerList.Values; } }

		/// <summary>
		/// Counts containers that have at least one visible column. For example, three containers
		/// where one hides every column give 2.
		/// </summary>
		internal int VisibleColumnContainersCount
		{
			get
			{
				int c = 0;
				foreach (ColumnContainer column in containerList.Values)
				{
					if (column.HasVisibleColumns) c++;
				}
				return c;
			}
		}

		TreeNode sourceTreeViewNode = null;
		public TreeNode SourceTreeViewNode { get { return sourceTreeViewNode; } }

		public event EventHandler ChangesSent;
		public event EventHandler ChangesCancelled;

		/// <summary>
		/// Returns false while the grid is hidden or the node is deleted. Otherwise it returns true
		/// as soon as any container reports a change, and stops asking the rest.
		/// </summary>
		public bool HasChanged(BaseTransaction transaction)
		{
			if (!propertyGrid.IsCurrentlyDisplayed || Node.IsDeleted) return false;
			foreach (ColumnContainer columnContainer in containerList.Values)
			{
				if (columnContainer.HasChanged(transaction)) return true;
			}
			return false;
		}

		/// <summary>
		/// Used as context text in error logs and error dialogs.
		/// </summary>
		public string ConnectionDetails { get { return connection.ToString() + " Client{Version = " + clientVersion + "}"; } }

		#region Properties

		int iconSize = 16;

		public int IconSize { get { return iconSize; } }

		/// <summary>
		/// Only stores the value. Unlike the background color and font size, nothing is pushed to
		/// the grid here.
		/// </summary>
		public void SetIconSize(int value)
		{
			iconSize = value;
		}

		Color backgroundColor = SystemColors.Window;

		public Color BackgroundColor { get { return backgroundColor; } }

		/// <summary>
		/// The grid is repainted with the new color at once.
		/// </summary>
		public void SetBackgroundColor(Color value)
		{
			backgroundColor = value;
			propertyGrid.SetBackColor(value);
		}

		Color foregroundColor = Color.Black;

		public Color ForegroundColor { get { return foregroundColor; } }

		public void SetForegroundColor(Color value)
		{
			foregroundColor = value;
		}

		int fontSize = 10;

		public int FontSize { get { return fontSize; } }

		/// <summary>
		/// The size is also applied to the grid's tooltips.
		/// </summary>
		public void SetFontSize(int value)
		{
			fontSize = value;
			propertyGrid.SetToolTipFontSize(value);
		}

		FontFamily fontFamily = FontFamily.GenericSansSerif;

		public FontFamily FontFamily { get { return fontFamily; } }

		/// <summary>
		/// Reaches only containers that already exist when this is called.
		/// </summary>
		public void SetFontFamily(FontFamily value)
		{
			fontFamily = value;
			foreach(ColumnContainer c in ColumnContainers)
				c.SetFontFamily(value);
		}

		FontStyle fontStyle = FontStyle.Regular;

		public FontStyle FontStyle { get { return fontStyle; } }

		public void SetFontStyle(FontStyle fontStyle)
	    {
		    this.fontStyle = fontStyle;
	    }

		#endregion

		/// <summary>
		/// Reads the role node, the node set and the label, icon and style services from the
		/// connection. It initializes the column factory before any column is built, subscribes to
		/// the send and cancel buttons by event name and clears the grid. The commit handler is
		/// registered later, by ChangeCoreNode.
		/// </summary>
		public PropertyGridManager(DsetaPropertyGrid propertyGrid, Node node, IActiveConnection connection, ColumnFactory columnFactory, INodeDisplayer nodeDisplayer, String clientVersion, Form ownerForm, BaseTransaction transaction)
		{
			this.propertyGrid = propertyGrid;

			this.Node = node;
			RoleNode = connection.WRole;
			writableNodeSet = connection.RuleSet.WritableNodeSet;

			viewDisplayerIconManager = new ViewDisplayerIconManager(connection.GenericIconManager, transaction);
			this.columnFactory = columnFactory;
			this.columnFactory.Init(this.propertyGrid.MessageManager, viewDisplayerIconManager);
			iconManager = connection.GenericIconManager;
			nodeBaptizer = connection.NodeLabelBaptizer;
			kindBaptizer = connection.KindBaptizer;
			nodeLabelStyleManager = connection.NodeLabelStyleManager;
			this.nodeDisplayer = nodeDisplayer;
			this.connection = connection;
			this.clientVersion = clientVersion;
			this.ownerForm = ownerForm;
			eventsManager.Register(propertyGrid, "ButtonSend_Click", new EventHandler(buttonSend_Click));
			eventsManager.Register(propertyGrid, "ButtonCancel_Click", new EventHandler(buttonCancel_Click));

			this.propertyGrid.Clear();
		}

		/// <summary>
		/// Rebinds without a tree view node or origin context, so those fields become null.
		/// </summary>
		public void ChangeCoreNode(Node node, BaseTransaction transaction)
		{
			ChangeCoreNode(node, null, null, null, transaction);
		}

		/// <summary>
		/// Runs under the same lock as the commit handler and the buffer release in Dispose. The
		/// old node's commit subscription is removed before the new one is added, so exactly one
		/// handler stays registered.
		/// </summary>
		public void ChangeCoreNode(Node node, TreeNode treeViewDisplay, Node fromNode, IKindRelation fromRelation, BaseTransaction transaction)
		{
			lock (this)
			{
				// The previous node's buffer is dropped only when switching to a different node.
				// Rebinding to the same node keeps its pending edits.
				if (Node != null && Node != node && Node.UseBuffer)
				{
					Node.RemoveBuffer();
				}

				eventsManager.Unregister(Node.WritableNodeSet.Writer.NodeChangeEvents, "AfterTransactionCommit");

				Node = node;
				this.fromNode = fromNode;
				this.fromRelation = fromRelation;
				sourceTreeViewNode = treeViewDisplay;

				// A detached node is not yet part of the set, so the apply button is labelled for
				// insertion instead.
				if (node.IsDetached)
				{
					propertyGrid.SetApplyButtonText(Resources.PropertyGridInsertButtonText);
				}
				else
				{
					propertyGrid.SetApplyButtonText(Resources.PropertyGridApplyButtonText);
				}

				eventsManager.Register(Node.WritableNodeSet.Writer.NodeChangeEvents, "AfterTransactionCommit", new AfterTransactionCommitDelegate(nodeChangeEvents_AfterTransactionCommit));

				// Two passes: every container receives the new node before any of them runs
				// AfterCoreNodeChanged, so no container reacts while others still hold the old
				// node.
				foreach (ColumnContainer columnContainer in containerList.Values)
				{
					columnContainer.ChangeCoreNode(node, fromNode, fromRelation);
				}

				foreach (ColumnContainer columnContainer in containerList.Values)
				{
					columnContainer.AfterCoreNodeChanged(transaction);
				}
			}
		}

		internal void FocusOnInsert()
		{
			// The break leaves the loop after the first container the dictionary yields, so only
			// that one takes focus.
			foreach (ColumnContainer columnContainer in containerList.Values)
			{
				columnContainer.FocusOnInsert();
				break;
			}
		}

		/// <summary>
		/// For a deleted node it returns false. The first time, unless a send is running, it logs
		/// the deletion if this manager caused it, or throws so the catch below shows an
		/// information dialog. Otherwise each container's consistency check runs, and an
		/// ApplicationErrorException from any of them also ends in that dialog and false.
		/// </summary>
		internal bool CanBeDisplayed(BaseTransaction transaction)
		{
			try
			{
				if (Node.IsDeleted)
				{
					// An inactive grid returns false without setting the flag, so the message can
					// still appear once the grid is active.
					if (!propertyGrid.IsActive) return false;

					if (!errorMessageCantBeDisplayedIssued && !IsSendingChanges)
					{
						errorMessageCantBeDisplayedIssued = true;

						String nodeLabel = nodeBaptizer.GetNodeLabel(RoleNode, Node, fromNode, transaction);

						if (nodeDeletedByMe)
						{
							Log.AdminInfo(String.Format(Resources.PropertyGridNodeDeletedMessage, nodeLabel));
							return false;
						}
						else
						{
							throw new ApplicationErrorException("PropertyGridNodeDeletedMessage", nodeLabel);
						}
					}
					return false;
				}

				foreach (ColumnContainer columnContainer in containerList.Values)
				{
					columnContainer.CheckConsistency();
				}

				return true;
			}
			catch (ApplicationErrorException err)
			{
				MessageForm.Show(ownerForm, Resources.PropertyGridNodeDeletedTitle, err.Message, MessageFormLevel.Information);
				return false;
			}
		}

		/// <summary>
		/// May be raised by the writer on another thread, so it takes the same lock as
		/// ChangeCoreNode before notifying the grid.
		/// </summary>
		void nodeChangeEvents_AfterTransactionCommit(TransactionCommitEventArgs args)
		{
			lock (this)
			{
				propertyGrid.ReportActionOnNode();
			}
		}

		void buttonSend_Click(object sender, EventArgs e)
		{
			Send(GridSavingSource.ButtonSend);
		}

		/// <summary>
		/// Does nothing for detached nodes. Otherwise it rebinds to the node's buffered node with
		/// the same origin context inside a read transaction, then raises ChangesCancelled.
		/// </summary>
		void buttonCancel_Click(object sender, EventArgs e)
		{
			if (Node.IsDetached) return;

			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				ChangeCoreNode(Node.GetBufferedNode(), sourceTreeViewNode, fromNode, fromRelation, transaction);
			}

			if (ChangesCancelled != null)
			{
				ChangesCancelled(this, e);
			}
		}

		/// <summary>
		/// Ignored until the grid is initialised. The sender is the edited column, and expressions
		/// that depend on it are re-evaluated inside one Begin/EndUpdate pair. Buttons are
		/// refreshed even when the sender is null. Errors are logged rather than rethrown, since
		/// this runs as an event handler.
		/// </summary>
		void columnContainer_UserValuesChanged(object sender, EventArgs e)
		{
			try
			{
				if (!propertyGrid.IsInit) return;

				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
				{
					if(sender != null)
					{
						propertyGrid.BeginUpdate(false);
						EvaluateNextExpressions((IColumn)sender, containerList.Values, transaction);
						propertyGrid.EndUpdate(false, transaction);
					}
					propertyGrid.UpdateButtons(transaction);
				}
			}
			catch (Exception err)
			{
				Log.CodeError(err.Message, err, ConnectionDetails);
			}
		}

		/// <summary>
		/// Ignored while the grid is hidden. Otherwise the affected content is invalidated, the
		/// grid is resized and the buttons are refreshed. Errors are only logged.
		/// </summary>
		void columnContainer_ContentsInvalidate(object sender, EventArgs e)
		{
			try
			{
				if (!propertyGrid.IsCurrentlyDisplayed) return;

				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
				{
					InvalidateContent(sender, containerList.Values, transaction);
					propertyGrid.ResizeGrid();
					propertyGrid.UpdateButtons(transaction);
				}
			}
			catch (Exception err)
			{
				Log.CodeError(err.Message, err, ConnectionDetails);
			}
		}

		/// <summary>
		/// The first column for a vertex also creates that vertex's group box.
		/// </summary>
		public void AddColumn(IColumn column, ISubVertex vertexWrapper, BaseTransaction transaction)
		{
			IColumnContainer columnContainer = getGroupBox(vertexWrapper, transaction);
			columnContainer.AddColumn(column);
		}

		/// <summary>
		/// Returns false if a send is already running, if validation finds errors, or if starting
		/// the busy form throws. It returns true once the modal busy form closes, whatever the
		/// worker's outcome.
		/// </summary>
		public bool Send(GridSavingSource gridSavingSource)
		{
			using (Log.CodeDebugIndentor("PropertyGridManager.Send"))
			{
				if (IsSendingChanges) return false;
				try
				{
					using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
					{
						String errors = propertyGrid.Errors(transaction);
						String mandatoryErrors = propertyGrid.MandatoryErrors(transaction);
						// Ordinary errors and mandatory-field errors are shown together in one
						// dialog, and nothing is sent.
						if (!String.IsNullOrEmpty(errors) || !String.IsNullOrEmpty(mandatoryErrors))
						{
							MessageForm.Show(ownerForm, Resources.CannotApplyTheseChangesTitle, errors + Environment.NewLine + mandatoryErrors, ConnectionDetails,
											 writableNodeSet.NodeSet, nodeDisplayer, MessageFormLevel.Error, MessageFormButtons.OK);
							return false;
						}
					}

					// The busy form gets the worker and completion callbacks. sendBusyForm is
					// assigned before ShowDialog, so IsSendingChanges is true for the whole modal
					// run.
					using (BackgroundBusyForm busyForm = new BackgroundBusyForm(ownerForm
						 , Resources.ApplyingChangesMessage
						 , Properties.Resources.Clock
						 , applyingChanges_Send_DoWork
						 , null
						 , applyingChanges_RunWorkerCompleted))
					{
						sendBusyForm = busyForm;
						DrawingTools.CenterForm(sendBusyForm, ownerForm);
						sendBusyForm.ShowDialog(ownerForm);
					}
					return true;
				}
				catch (Exception err)
				{
					// Reached only when the busy form itself fails. Every container is marked
					// CouldNotSave and the buttons are refreshed.
					sendBusyForm = null;
					using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
					{
						foreach (ColumnContainer columnContainer in containerList.Values)
						{
							columnContainer.RefreshHeaderAndIcon(ContentState.CouldNotSave, transaction);
						}
						propertyGrid.UpdateButtons(transaction);
					}
					Log.CodeError(err);
					return false;
				}
			}
		}

		/// <summary>
		/// lastSendFailed is set before anything else. On failure every container is marked
		/// CouldNotSave. A ProxyException gets no dialog, and any other error is shown. On success
		/// the grid is rebound only if its window handle still exists. The finally block clears
		/// sendBusyForm in every case.
		/// </summary>
		void applyingChanges_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				lastSendFailed = e.Error != null;
				if (e.Error != null)
				{
					using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
					{
						foreach (ColumnContainer columnContainer in containerList.Values)
						{
							columnContainer.RefreshHeaderAndIcon(ContentState.CouldNotSave, transaction);
						}

						propertyGrid.UpdateButtons(transaction);

						if (e.Error is ProxyException) return;

						MessageForm.Show(ownerForm
							 , Resources.CannotExecuteAction
							 , e.Error
							 , null
							 , null
							 , ConnectionDetails
							 , writableNodeSet.NodeSet
							 , nodeDisplayer
							);
					}
				}
				else
				{
					if (propertyGrid.IsHandleCreated)
					{
						using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
						{
							finalizeSend(transaction);
						}
					}
				}
			}
			finally
			{
				sendBusyForm = null;
			}
		}

		/// <summary>
		/// Runs on the worker thread, which must hold no open transaction. Invoke runs
		/// prepareToSend on the UI thread and waits for it, so defaults and completeness are
		/// settled before the input buffer is sent.
		/// </summary>
		void applyingChanges_Send_DoWork(object sender, DoWorkEventArgs e)
		{
			Data.NodeSet.AssertOutOfTransaction(writableNodeSet.NodeSet);
			propertyGrid.Invoke(new MethodInvoker(prepareToSend));
			Node.InputBuffer.Send(RoleNode);

			nodeDeletedByMe = Node.IsDeleted;
		}

		/// <summary>
		/// Same sequence as sending, but it fires the trigger on the node carried by the Cell
		/// argument that ClickAndSend passes in.
		/// </summary>
		void applyingChanges_ClickAndSend_DoWork(object sender, DoWorkEventArgs e)
		{
			Data.NodeSet.AssertOutOfTransaction(writableNodeSet.NodeSet);
			propertyGrid.Invoke(new MethodInvoker(prepareToSend));
			Cell cell = (Cell)e.Argument;
			cell.Node.Click(cell.Trigger, RoleNode);

			nodeDeletedByMe = Node.IsDeleted;
		}

		/// <summary>
		/// Returns nothing: callers get no result, and errors only mark the containers and go to
		/// the log.
		/// </summary>
		public void ClickAndSend(Trigger trigger, Node triggedNode, String columnName)
		{
			using (Log.CodeDebugIndentor("PropertyGridManager.ClickAndSend"))
			{
				if (IsSendingChanges) return;
				try
				{
					// An owner form that is already disposed is replaced by null, so the busy form
					// is not attached to it.
					if (ownerForm != null && ownerForm.IsDisposed)
					{
						ownerForm = null;
					}
					using (BackgroundBusyForm busyForm = new BackgroundBusyForm(ownerForm
						 , columnName
						 , Properties.Resources.Clock
						 , applyingChanges_ClickAndSend_DoWork
						 , new Cell(triggedNode, trigger)
						 , applyingChanges_RunWorkerCompleted
						))
					{
						sendBusyForm = busyForm;
						DrawingTools.CenterForm(sendBusyForm, ownerForm);
						sendBusyForm.ShowDialog(ownerForm);
					}
				}
				catch (Exception err)
				{
					sendBusyForm = null;
					using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
					{
						foreach (ColumnContainer columnContainer in containerList.Values)
						{
							columnContainer.RefreshHeaderAndIcon(ContentState.CouldNotSave, transaction);
						}

						propertyGrid.UpdateButtons(transaction);
					}
					Log.CodeError(err);
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread inside its own read transaction. It fills empty values, disables
		/// the buttons, gives an orphan tree node its root parent, checks that the node is
		/// complete, and resets container headers to Normal.
		/// </summary>
		void prepareToSend()
		{
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
                foreach (ColumnContainer columnContainer in containerList.Values)
				{
					columnContainer.SetEmptyValues(transaction);
				}

				propertyGrid.InactivateButtons();
				propertyGrid.Invalidate();

				// Example: a non-root tree node with no parent, whose kind's parent kind is the
				// root, gets the root's buffered node from the same input buffer as its parent
				// before it is sent.
				if (Node is WritableNodeSet.TreeNode && !Node.Kind.Kind_.IsRoot && ((WritableNodeSet.TreeNode)Node).Parent == null &&
					((WritableNodeSet.TreeNode)Node).TreeKind.ParentKind.Kind_.IsRoot)
				{
					((WritableNodeSet.TreeNode)Node).SetParent(writableNodeSet.Root.GetBufferedNode(Node.InputBuffer), transaction);
				}

				Node.CheckIsComplete(transaction);

				foreach (ColumnContainer columnContainer in containerList.Values)
				{
					columnContainer.RefreshHeaderAndIcon(ContentState.Normal, transaction);
				}
			}
		}

		/// <summary>
		/// Skipped after Dispose and for detached nodes. Otherwise it rebinds to the buffered node,
		/// raises ChangesSent, then reapplies read-only states if no handler disposed the manager.
		/// </summary>
		private void finalizeSend(BaseTransaction transaction)
		{
			if (!isDisposed)
			{
				if (!Node.IsDetached)
				{
					ChangeCoreNode(Node.GetBufferedNode(), sourceTreeViewNode, fromNode, fromRelation, transaction);
					if (ChangesSent != null)
					{
						this.ChangesSent(this, new EventArgs());
					}

					if (!isDisposed)
					{
						SetReadonlyGroupBoxes(transaction);
					}
				}
			}
		}

		/// <summary>
		/// Returns true when the user answers Yes, or when the attempted save is refused or fails.
		/// It returns false when nothing changed, when the node has no data node, or when the
		/// Discard option is chosen. An unknown option throws ArgumentException.
		/// </summary>
		public bool AskIfPropertyGridChangesShouldBeCanceled(PropertyGridContentBehavior propertyGridContentBehavior)
		{
			bool result = false;

			Data.Node dataNode = Node.Node_;
			if (dataNode == null) return false;

			bool hasChanged = false;
			String nodeLabel = "";
			// The read transaction is closed before the dialog and before Send, which opens its
			// own transactions and starts a worker.
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
			{
				hasChanged = HasChanged(transaction);
				nodeLabel = nodeBaptizer.GetNodeLabel(RoleNode, Node, fromNode, transaction);
			}

			if (hasChanged)
			{
				if (propertyGridContentBehavior == PropertyGridContentBehavior.Ask)
				{
					String ask = String.Format(Resources.PropertyGridHasChanged, nodeLabel);
					String askIfAnother = String.Format(Resources.PropertyGridHasChanged, nodeLabel);
					String saveItButtonText = Resources.PropertyGridSaveIt;

					MessageFormDialogResult dialogResult = propertyGrid.AskIfPropertyGridChangesShouldBeCanceled(ask, askIfAnother, saveItButtonText);
					if (dialogResult == MessageFormDialogResult.Yes)
					{
						result = true;
					}
					else if (dialogResult == MessageFormDialogResult.No)
					{
						bool ok = Send(GridSavingSource.GridLeaving);
						// Example: Send returns true but the worker failed, so lastSendFailed is
						// true and the result is true.
						result = !ok || lastSendFailed;
					}
				}
				else if (propertyGridContentBehavior == PropertyGridContentBehavior.Save)
				{
					try
					{
						bool ok = Send(GridSavingSource.GridLeaving);
						result = !ok || lastSendFailed;
					}
					catch (ApplicationErrorException)
					{
						result = true;
					}
				}
				else if (propertyGridContentBehavior == PropertyGridContentBehavior.Discard)
				{
				}
				else throw new ArgumentException("Unknown type of ModifiedContentBehaviour !");
			}
			return result;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Subscriptions are removed first, so no handler runs during teardown. The node buffer is
		/// released under the same lock as ChangeCoreNode. isDisposed is set only when disposing is
		/// true.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!isDisposed)
			{
				if (disposing)
				{
					eventsManager.Dispose();
					viewDisplayerIconManager.Dispose();
					containerList.Clear();

					if (sendBusyForm != null)
					{
						sendBusyForm.Dispose();
						sendBusyForm = null;
					}

					lock (this)
					{
						if (Node.UseBuffer)
						{
							Node.RemoveBuffer();
						}
					}

					isDisposed = true;
				}
			}
		}

		public void CollapseAllGroups(bool collapse)
		{
			// Only containers with visible columns are collapsed or expanded, and no transaction
			// is passed.
			foreach (ColumnContainer groupBox in containerList.Values)
			{
				if (groupBox.HasVisibleColumns)
					groupBox.GroupBox.Collapse(collapse, null);
			}
		}

		private IColumnContainer getGroupBox(ISubVertex vertexWrapper, BaseTransaction transaction)
		{
			if (containerList.ContainsKey(vertexWrapper)) return containerList[vertexWrapper];
			return createGroupBox(vertexWrapper, transaction);

		}

		/// <summary>
		/// The grid is told whether this is the first container. The new box starts collapsed and
		/// is stored before its value-change and invalidation events are subscribed.
		/// </summary>
		private IColumnContainer createGroupBox(ISubVertex vertexWrapper, BaseTransaction transaction)
		{
			bool isFirstContainer = (containerList.Count == 0);
			IRalviviaGroupBox groupBox = propertyGrid.CreateGroupBox(vertexWrapper, iconManager, nodeBaptizer, nodeLabelStyleManager, kindBaptizer,
																	 columnFactory, nodeDisplayer, isFirstContainer);
			groupBox.Collapse(true, transaction);

			containerList.Add(vertexWrapper, (ColumnContainer)groupBox.ColumnContainer);

			eventsManager.Register(groupBox.ColumnContainer, "UserValuesChanged", new EventHandler(columnContainer_UserValuesChanged));
			eventsManager.Register(groupBox.ColumnContainer, "ColumnContentsInvalidate", new EventHandler(columnContainer_ContentsInvalidate));
			return groupBox.ColumnContainer;
		}

		/// <summary>
		/// Containers whose node (from GetNode(false)) is in the list have their columns tagged as
		/// edited. Containers without a node are skipped.
		/// </summary>
		public void TagGroupBoxesColumnsAsEditable(List<Node> editedGroupBoxesNodes, BaseTransaction transaction)
		{
			foreach (ColumnContainer columnContainer in ColumnContainers)
			{
				Node columnContainerNode = columnContainer.GetNode(false);
				if (columnContainerNode != null && editedGroupBoxesNodes.Contains(columnContainerNode))
				{
					columnContainer.TagColumnsAsEdited(transaction);
				}
			}
		}

		/// <summary>
		/// For a read-only grid, columns whose feature is a trigger are hidden, and every box is
		/// locked and has its visibility refreshed. Otherwise each box's read-only state comes from
		/// ShouldFreezeGroupBox for the current node.
		/// </summary>
		public void SetReadonlyGroupBoxes(BaseTransaction transaction)
		{
			if (propertyGrid.IsReadonly)
			{
				foreach (ColumnContainer columnContainer in ColumnContainers)
				{
					foreach (IColumn column in columnContainer.Columns)
					{
						if (column is Column && ((Column)column).KindFeature is Data.Trigger)
						{
							((Column)column).IsDisplayed = false;
						}
					}
					columnContainer.GroupBox.SetReadOnly(true, transaction);
					columnContainer.RefreshVisibility(transaction);
				}
			}
			else
			{
				foreach (ColumnContainer columnContainer in ColumnContainers)
				{
					columnContainer.GroupBox.SetReadOnly(ShouldFreezeGroupBox(columnContainer, Node, transaction), transaction);
				}
			}
		}

        public void ScrollGrid(int top, int bottom)
        {
            propertyGrid.ScrollGrid(top, bottom);
        }

		/// <summary>
		/// Needs a transaction because the node's text is read through it.
		/// </summary>
		public String ToString(BaseTransaction transaction)
		{
			return "PropertyGridManager [" + Node.ToString(transaction) + "]";
		}
	}
}
