/*
 * Links one data-set node to one row of the data grid. The constructor only stores references.
 * InitGui takes the columns generated for the node's kind, keeps the displayed ones, groups them
 * by sub-vertex and initializes the groups whose band is visible. After that, visibility refreshes
 * and transaction commits are passed on to each group's column container. ClickAndSend validates
 * the row, then runs a node click behind a busy dialog and refreshes the row. Deletion happens in
 * two calls: PrepareDelete marks and registers the row, and DoDelete unregisters it and deletes
 * its groups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.WritableNodeSet;
using System.ComponentModel;
using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.ClientControls.DataGrid;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.ClientControls
{
	public class DataGridRow : IDisposable
	{
		public readonly Node CoreNode;

		public readonly TreeNode TreeViewNode;

		/// <summary>
		/// Goes NotCreated, then BeingCreated, then Created. Created is set in a finally block, so
		/// a failed InitGui still leaves InitNeeded false.
		/// </summary>
		private CreationStatus creationStatus = CreationStatus.NotCreated;

		public System.Data.DataRow DataRow

		{

			get

			{

				return dataRow;

			}

		}

		/// <summary>
		/// Returns -1 once PrepareDelete has run or before SetDataRow has linked a row. Otherwise
		/// the manager resolves the index.
		/// </summary>
		public int GetDataRowIndex ()

		{

			if (IsDeleted || dataRow == null)

			{

				return -1;

			}

			return DataGridManager.GetDataRowIndex (dataRow);

		}

		/// <summary>
		/// Converts the data row index to a row handle of the banded grid view. A -1 index gives -1
		/// without asking the view.
		/// </summary>
		public int GetRowHandle ()

		{

			int dataRowIndex = GetDataRowIndex ();

			if (dataRowIndex == -1)

			{

				return -1;

			}

			return DataGridManager.DataGrid.advBandedGridView.GetRowHandle (dataRowIndex);

		}

		public bool IsDeleted

		{

			get

			{

				return isDeleted;

			}

		}

		

		/// <summary>
		/// Stays false until InitGui has kept at least one column.
		/// </summary>
		public bool HasVisibleColumns

		{

			get

			{

				return allColumnsDico.Count > 0;

			}

		}

		

		public IEnumerable<IColumn> Columns

		{

			get

			{

				return allColumnsDico.Keys;

			}

		}

		

		public IEnumerable<DataGridRowColumnsGroup> DataGridRowColumnGroups

		{

			get

			{

				return rowColumnsGroups.Values;

			}

		}

		

		public readonly DataGridManager DataGridManager;

		

		private bool isDeleted = false;

		private Timer refreshStatusTimer = null;

		

		/// <summary>
		/// One group per sub-vertex: columns that resolve to the same sub-vertex share a group.
		/// </summary>
		private Dictionary<SubVertex, DataGridRowColumnsGroup> rowColumnsGroups = new Dictionary<SubVertex, DataGridRowColumnsGroup>();

		/// <summary>
		/// Filled by InitGui. Values are cast to SubVertex wherever they are read, so each value
		/// must be a SubVertex.
		/// </summary>
		private Dictionary<IColumn, ISubVertex> allColumnsDico;

		private DataRow dataRow;

		private bool isDisposed = false;

		

		/// <summary>
		/// coreNode must not be null; treeViewNode is stored without a check.
		/// </summary>
		public DataGridRow (DataGridManager dataGridManager, Node coreNode, TreeNode treeViewNode, BaseTransaction transaction)

		{

			DataGridManager = dataGridManager;

			allColumnsDico = new Dictionary<IColumn, ISubVertex>();

			if (coreNode == null)

			{

				throw new ArgumentNullException("the coreNode of a dataGridRow can't be null");

			}

			CoreNode = coreNode;

			TreeViewNode = treeViewNode;

		}

		

		/// <summary>
		/// Skips only columns that are Column instances with IsDisplayed false; any other IColumn
		/// implementation is always kept.
		/// </summary>
		internal static Dictionary<IColumn, SubVertex> getDisplayableColumns (Dictionary<IColumn, ISubVertex> allColumnsDico)

		{

			Dictionary<IColumn, SubVertex> displayableColumnsDico = new Dictionary<IColumn, SubVertex>();

			foreach (IColumn column in allColumnsDico.Keys)

			{

				if (column is Column && !((Column) column).IsDisplayed)

				{

					continue;

				}

				displayableColumnsDico.Add (column, (SubVertex) allColumnsDico[column]);

			}

			return displayableColumnsDico;

		}

		

		/// <summary>
		/// For example, columns A and B on sub-vertex S1 and C on S2 give two groups: one holding A
		/// and B, one holding C.
		/// </summary>
		private void fillColumnGroups (BaseTransaction transaction)

		{

			foreach (IColumn column in allColumnsDico.Keys)

			{

				SubVertex subVertex = (SubVertex) allColumnsDico[column];

				if (!rowColumnsGroups.ContainsKey (subVertex))

				{

					// The count is zero only before the first Add, so exactly one group is flagged
					// as first.
					bool isFirstColumnsGroup = rowColumnsGroups.Count == 0;

					DataGridRowColumnsGroup columnsGroup = new DataGridRowColumnsGroup (this, subVertex, isFirstColumnsGroup, transaction);

					rowColumnsGroups.Add (subVertex, columnsGroup);

				}

				rowColumnsGroups[subVertex].AddColumn (column);

			}

		}

		

		public bool InitNeeded

		{

			get

			{

				return creationStatus == CreationStatus.NotCreated;

			}

		}

		

		/// <summary>
		/// Dictionary.Add throws on a duplicate key, so calling this twice with the same columns
		/// fails. Check InitNeeded first.
		/// </summary>
		public void InitGui (IndexedCollection<string> displayedColumns, DataColumnCollection columns, DataRow dataRow, BaseTransaction transaction)

		{

			// While BeingCreated, RefreshVisibility and OnTransactionCommit skip this row.
			creationStatus = CreationStatus.BeingCreated;

			try

			{

				Dictionary<Norrizo.Ralvivia.RuleSetProcessor.ISubVertex, Norrizo.Ralvivia.WritableNodeSet.Node> allChoices = new Dictionary<ISubVertex, Node>();

				

				foreach (KeyValuePair<IColumn, ISubVertex> keyValuePair in DataGridManager.PropertyGridColumnGenerator.CreateColumns (CoreNode.Kind.Kind_))

				{

					// A generated column is kept only when its UniqueColumnKey is in
					// displayedColumns.
					if (displayedColumns.Contains (keyValuePair.Key.UniqueColumnKey))

					{

						allColumnsDico.Add (keyValuePair.Key, keyValuePair.Value);

					}

				}

				fillColumnGroups (transaction);

				InitNewColumnsGroups (transaction);

			}

			finally

			{

				creationStatus = CreationStatus.Created;

			}

		}

		

		/// <summary>
		/// Uses the same test as InitNewColumnsGroups but changes nothing. Groups whose band is
		/// hidden stay uninitialized until it becomes visible.
		/// </summary>
		public bool HasNewColumnsGroups ()

		{

			foreach (DataGridRowColumnsGroup columnsGroup in rowColumnsGroups.Values)

			{

				if (columnsGroup.InitNeeded && columnsGroup.DataGridColumnGroup.GraphicBand.Visible)

				{

					return true;

				}

			}

			return false;

		}

		

		public void InitNewColumnsGroups (BaseTransaction transaction)

		{

			bool initNeeded = false;

			foreach (DataGridRowColumnsGroup columnsGroup in rowColumnsGroups.Values)

			{

				if (columnsGroup.InitNeeded && columnsGroup.DataGridColumnGroup.GraphicBand.Visible)

				{

					columnsGroup.InitGui (transaction);

					initNeeded = true;

				}

			}

			// Styles of all columns are reset once after any group was initialized, not once per
			// group.
			if (initNeeded)

			{

				foreach (IColumn column in allColumnsDico.Keys)

				{

					column.ResetStyles (transaction);

				}

			}

		}

		

		public void SetDataRow (DataRow dataRow)

		{

			this.dataRow = dataRow;

		}

		

		public void RefreshVisibility (BaseTransaction transaction)

		{

			if (creationStatus == CreationStatus.Created)

			{

				foreach (DataGridRowColumnsGroup columnsGroup in rowColumnsGroups.Values)

				{

					columnsGroup.ColumnContainer.RefreshVisibility (transaction);

				}

			}

		}

		

		public void OnTransactionCommit ()

		{

			if (creationStatus == CreationStatus.Created)

			{

				// A fresh readable transaction is opened for the relay and disposed once every
				// group has been told.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction (DataGridManager.WritableNodeSet.NodeSet))

				{

					foreach (DataGridRowColumnsGroup columnsGroup in DataGridRowColumnGroups)

					{

						columnsGroup.ColumnContainer.OnTransactionCommitted (transaction);

					}

				}

			}

		}

		

		/// <summary>
		/// prepareToSend runs first on this thread, so a failed completeness check reaches the
		/// catch before any dialog opens. The finally block runs in every case: it sets each
		/// group's header and icon to ContentState.CouldNotSave and asks the manager to refresh the
		/// row.
		/// </summary>
		public void ClickAndSend (WritableNodeSet.Trigger trigger, Node triggedNode, string columnName)

		{

			using (Norrizo.Tools.Common.Log.CodeDebugIndentor ("DataGridRow.ClickAndSend"))

			{

				try

				{

					prepareToSend();

					// The Cell carries the node and trigger as the work argument, which
					// applyingChanges_ClickAndSend_DoWork unpacks.
					BackgroundBusyForm busyForm = new BackgroundBusyForm (DataGridManager.OwnerForm, columnName, Properties.Resources.Clock, new DoWorkEventHandler (this.applyingChanges_ClickAndSend_DoWork), new Cell (triggedNode, trigger), new RunWorkerCompletedEventHandler (this.applyingChanges_RunWorkerCompleted), false);

					busyForm.ShowDialog (DataGridManager.OwnerForm);

				}

				catch (Exception exception)

				{

					// Errors from preparation or the dialog are shown here and not rethrown.
					Norrizo.Ralvivia.ClientControls.MessageForm.Show (DataGridManager.DataGrid.FindForm(), "An error occurs when sending data", exception, null, null, DataGridManager.ConnectionDetails, DataGridManager.WritableNodeSet.NodeSet, DataGridManager.NodeDisplayer);

				}

				finally

				{

					using (ReadableUsableTransaction transaction = new ReadableUsableTransaction (DataGridManager.WritableNodeSet.NodeSet))

					{

						foreach (DataGridRowColumnsGroup columnsGroup in rowColumnsGroups.Values)

						{

							columnsGroup.ColumnContainer.RefreshHeaderAndIcon (ContentState.CouldNotSave, transaction);

						}

					}

					DataGridManager.RefreshRow (this);

				}

			}

		}

		

		/// <summary>
		/// Order matters: empty values are set before CheckIsComplete checks the node. Headers are
		/// set to Normal only if that check does not throw; if it throws, the exception reaches the
		/// catch in ClickAndSend.
		/// </summary>
		private void prepareToSend ()

		{

			ReadableUsableTransaction transaction = new ReadableUsableTransaction (DataGridManager.WritableNodeSet.NodeSet);

			try

			{

				foreach (DataGridRowColumnsGroup columnsGroup in rowColumnsGroups.Values)

				{

					columnsGroup.ColumnContainer.SetEmptyValues (transaction);

				}

				CoreNode.CheckIsComplete (transaction);

				foreach (DataGridRowColumnsGroup columnsGroup in rowColumnsGroups.Values)

				{

					columnsGroup.ColumnContainer.RefreshHeaderAndIcon (ContentState.Normal, transaction);

				}

			}

			finally

			{

				if (transaction != null)

				{

					transaction.Dispose();

				}

			}

		}

		

		private void applyingChanges_ClickAndSend_DoWork (object sender, DoWorkEventArgs e)

		{

			// The argument must be the Cell built in ClickAndSend; any other type fails the cast.
			Cell cell = (Cell) e.Argument;

			cell.Node.Click (cell.Trigger, DataGridManager.RoleNode);

		}

		

		private void applyingChanges_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e)

		{

			if (e.Error != null)

			{

				// ProxyException errors are not shown here; any other error opens a message form.
				// A successful result needs no handling.
				if (!(e.Error is Ralvivia.Data.ProxyException))

				{

					MessageForm.Show (DataGridManager.DataGrid.FindForm(), "Can not execute action", e.Error, null, null, DataGridManager.ConnectionDetails, DataGridManager.WritableNodeSet.NodeSet, DataGridManager.NodeDisplayer);

				}

			}

		}

		

		public void PrepareDelete ()

		{

			// Calling this twice does nothing the second time, so the row is registered only once
			// with the status updater.
			if (!isDeleted)

			{

				isDeleted = true;

				DataGridManager.DataGrid.DataGridRowsStatusUpdater.RegisterDeletedRow (this);

			}

		}

		

		/// <summary>
		/// Does not check isDeleted; it unregisters from the manager first, then deletes every
		/// group.
		/// </summary>
		public void DoDelete ()

		{

			DataGridManager.UnRegisterRow (this);

			foreach (DataGridRowColumnsGroup columnsGroup in DataGridRowColumnGroups)

			{

				columnsGroup.Delete();

			}

		}

		

		/// <summary>
		/// Returns the control from the first group that knows fieldName, or null if no group does.
		/// </summary>
		public IDataGridControl GetDataGridControl (string fieldName)

		{

			foreach (DataGridRowColumnsGroup columnsGroup in DataGridRowColumnGroups)

			{

				IDataGridControl dataGridControl;

				if (columnsGroup.TryGetDataGridControl (fieldName, out dataGridControl))

				{

					return dataGridControl;

				}

			}

			return null;

		}

		

		public DataGridColumn GetDataGridColumn (IColumn column)

		{

			DataGridRowColumnsGroup columnsGroup = getDataGridRowColumnGroup (column);

			return columnsGroup.DataGridColumnGroup.GetDataGridColumn (column);

		}

		

		/// <summary>
		/// Throws if the column was not kept by InitGui, or if its sub-vertex has no group.
		/// </summary>
		private DataGridRowColumnsGroup getDataGridRowColumnGroup (IColumn column)

		{

			if (!allColumnsDico.ContainsKey (column))

			{

				throw new ApplicationErrorException ("Can find the dataGrid column for column '" + column + "'");

			}

			SubVertex subVertex = (SubVertex) allColumnsDico[column];

			if (!rowColumnsGroups.ContainsKey (subVertex))

			{

				throw new ApplicationErrorException ("Can find the dataGridRowColumnGroup subVertex'" + subVertex + "'");

			}

			DataGridRowColumnsGroup rowColumnsGroup = rowColumnsGroups[subVertex];

			return rowColumnsGroup;

		}

		

		/// <summary>
		/// Choices of type All or IgnoreExclusiveVertex, and choices whose combo holds a single
		/// item, are skipped. For the others, a node is read only if the selected sub-vertex is
		/// displayed for the role node. If the node's kind is the choice's kind, ExclusiveVertex
		/// shows the row at once and NoValue hides it. If the kinds do not match, every type except
		/// NoValue hides the row. Example: an ExclusiveVertex choice whose sub-vertex gives no node
		/// returns false. A null list, or one where every choice is skipped, returns true.
		/// </summary>
		internal bool ShouldBeDisplayed (IEnumerable<ComboBoxChoice> currentFilterElements, BaseTransaction transaction)

		{

			if (currentFilterElements == null)

			{

				return true;

			}

			foreach (ComboBoxChoice choice in currentFilterElements)

			{

				if (choice.ChoiceType == ComboBoxChoice.ChoiceTypes.All)

				{

					continue;

				}

				// The items are copied into a list only to count them.
				if (choice.ChoiceType == ComboBoxChoice.ChoiceTypes.IgnoreExclusiveVertex || new List<ComboBoxChoice>(choice.FilterComboBox.Items).Count == 1)

				{

					continue;

				}

				SubVertex subVertex = choice.FilterComboBox.SelectedSubVertex;

				Node node = null;

				if (subVertex.IsDisplayed (DataGridManager.RoleNode, CoreNode, transaction))

				{

					node = subVertex.GetNode (CoreNode, false, transaction);

				}

				if (node != null && choice.Value != null && node.Kind.Kind_.Is ((Norrizo.Ralvivia.Data.Kind) choice.Value, transaction))

				{

					if (choice.ChoiceType == ComboBoxChoice.ChoiceTypes.ExclusiveVertex)

					{

						return true;

					}

					if (choice.ChoiceType == ComboBoxChoice.ChoiceTypes.NoValue)

					{

						return false;

					}

				}

				else

				{

					if (choice.ChoiceType != ComboBoxChoice.ChoiceTypes.NoValue)

					{

						return false;

					}

				}

			}

			return true;

		}

		

		/// <summary>
		/// Keys are UniqueColumnKey values, and each value is read from the grid for this row.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, object> GetCurrentValues ()

		{

			Dictionary<string, object> currentValues = new Dictionary<string, object>();

			foreach (IColumn column in Columns)

			{

				string columnName = column.UniqueColumnKey;

				currentValues[columnName] = this.DataGridManager.DataGrid.GetValue (this, columnName);

			}

			return currentValues;

		}

		

		/// <summary>
		/// Only keys present in both dictionaries are compared. For example, old {A:1, B:2} and
		/// current {A:1, B:3, C:4} give [B].
		/// </summary>
		public List<string> GetModifiedFields (Dictionary<string, object> oldValues)

		{

			List<string> modifiedFields = new List<string>();

			Dictionary<string, object> newCurrentValues = GetCurrentValues();

			foreach (string fieldName in oldValues.Keys)

			{

				if (newCurrentValues.ContainsKey (fieldName) && !object.Equals (newCurrentValues[fieldName], oldValues[fieldName]))

				{

					modifiedFields.Add (fieldName);

				}

			}

			return modifiedFields;

		}

		

		#region "IDisposable"

		

		enum CreationStatus

		{

			NotCreated,

			BeingCreated,

			Created

		}

		

		/// <summary>
		/// Follows the standard dispose pattern: the finalizer call is suppressed once disposal has
		/// run.
		/// </summary>
		public void Dispose ()

		{

			Dispose (true);

			GC.SuppressFinalize (this);

		}

		

		protected virtual void Dispose (bool disposing)

		{

			// The finalizer path (disposing false) releases nothing. The collections are cleared
			// only on the first explicit Dispose.
			if (disposing)

			{

				if (!isDisposed)

				{

					allColumnsDico.Clear();

					rowColumnsGroups.Clear();

					if (refreshStatusTimer != null)

					{

						refreshStatusTimer.Dispose();

					}

				}

				isDisposed = true;

			}

		}

		~DataGridRow()

		{

			Dispose (false);

		}

		

		#endregion

		

		#region "debuggin"

		

		public override string ToString ()

		{

			return "DataGridRow[" + CoreNode + "]";

		}

		

		#endregion

	}

}
