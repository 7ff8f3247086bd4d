using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization;
using OnlyNode = Norrizo.Ralvivia.WritableNodeSet.OnlyNode;

namespace Norrizo.Ralvivia.ClientControls
{
	/// <summary>
	/// Drives the group box checkbox that inserts or removes the single optional child node; most
	/// IColumnControl members do nothing here.
	/// </summary>
	public class OnlyInsertorGraphic
		: IOnlyInsertorControl, IColumnControl, IDisposable
	{
		#region IOnlyInsertorControl Members
		public IRalviviaGroupBox GroupBox { get { return this.groupBox; } }
		public bool CanSelectAnotherOnlyMode { get { return canSelectAnotherOnlyMode; } }
		#endregion

		EventsManager eventsManager = new EventsManager();
		DsetaPropertyGroupBox groupBox; // specific case
		CheckBox checkBox = null;
		bool canSelectAnotherOnlyMode = false;
		OnlyInsertor onlyInsertor;
		static Image imageAdd = Properties.Resources.Add;

		#region constructor & initialisation
		public OnlyInsertorGraphic()
		{ }

		public void Init(OnlyInsertor onlyInsertor, BaseTransaction transaction)
		{
			this.onlyInsertor = onlyInsertor;
			// The group box must be a DsetaPropertyGroupBox, otherwise this cast throws during
			// Init.
			this.groupBox = (DsetaPropertyGroupBox)(object)onlyInsertor.ColumnContainer.GroupBox;
			this.checkBox = groupBox.CheckBox;
			this.initCheckBox(transaction);
		}

		void initCheckBox(BaseTransaction transaction)
		{
			this.refreshCheckBoxState(transaction);
			eventsManager.Register(this.checkBox, "CheckedChanged",
				new EventHandler(this.checkBox_CheckedChanged));
			eventsManager.Register(this.checkBox, "Enter",
				new EventHandler(this.checkBox_Enter));
		}

		void refreshCheckBoxState(BaseTransaction transaction)
		{
			// Does nothing until the insertor is initialised, so calling it early is harmless.
			if (this.onlyInsertor == null || !this.onlyInsertor.IsInit)
				return; // not initialised yet
			// The handler is detached while Checked is set from the model, so this update does not
			// re-enter checkBox_CheckedChanged; it is attached again at the end.
			eventsManager.Unregister(this.checkBox, "CheckedChanged");
			ResetStyles();
			this.checkBox.Checked = this.onlyInsertor.NodeExists;

			int allowedKindsCount = getAllowedKinds(transaction).Count;
			bool alwaysEnabled = this.onlyInsertor.AllowDelete && this.onlyInsertor.NodeExists;
			// the only case when the checkbox can be checked when the child node exists is when deletion is allowed

			// Enable the check box when the node exists in the alwaysEnabled case 
			// else when the the node doesn't exist there should be some at least 1 OnlyKind you can instantiate
			bool checkboxEnabled = (alwaysEnabled || (allowedKindsCount > 0 && !this.onlyInsertor.NodeExists));

			this.checkBox.Enabled = checkboxEnabled && !groupBox.ReadOnly;
			ColumnContainer columnContainer = (ColumnContainer)(object)this.groupBox.ColumnContainer;
			// update the tool tip
			if (this.onlyInsertor.NodeExists)
			{
				// update the checkBox tool tip to show delete behaviour
				string deleteLabel;
				if (!string.IsNullOrEmpty(this.onlyInsertor.DeleteLabel))
				{
					deleteLabel = this.onlyInsertor.DeleteLabel;
				}
				else
				{
					deleteLabel = string.Format(Internationalization.Properties.Resources.OnlyInsertorRemove, this.groupBox.Header);
				}
				columnContainer.MessageManager.SetToolTip(this.checkBox, deleteLabel);
			}
			else
			{
				// update the checkBox tool tip to show insert behaviour
				string insertLabel;
				if (!string.IsNullOrEmpty(this.onlyInsertor.InsertLabel))
				{
					insertLabel = this.onlyInsertor.InsertLabel;
				}
				else
				{
					insertLabel = string.Format(Internationalization.Properties.Resources.OnlyInsertorInclude, this.onlyInsertor.KindBaptizer.GetName(this.onlyInsertor.OnlyKind.Kind_, columnContainer.Vertex, transaction));
				}
				columnContainer.MessageManager.SetToolTip(this.checkBox, insertLabel);
			}
			eventsManager.Register(this.checkBox, "CheckedChanged",
				new EventHandler(this.checkBox_CheckedChanged));
		}
		#endregion

		#region UI events
		void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			// Whatever the outcome, the finally block resynchronises the checkbox with the model,
			// which also undoes a check when the user cancels the form or the insert fails.
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.onlyInsertor.OnlyKind.WritableNodeSet.NodeSet))
			{
				try
				{
					// Call the checkbox state refreshing method only when this method is exit, for any reason
					if (this.checkBox.Checked && !this.onlyInsertor.NodeExists)
					{
						List<WritableNodeSet.Kind> allowedKinds = getAllowedKinds(transaction);
						if (allowedKinds.Count == 0)
						{
							throw new ArgumentException("The check box should not have been enabled.");
						}
						// With exactly one allowed kind the child is inserted directly and no
						// choice form is shown.
						if (allowedKinds.Count == 1)
						{
							// Insert directly the unique possible OnlyKind
							onlyInsertor.InsertChildNode((WritableNodeSet.OnlyKind)allowedKinds[0], transaction);
							this.groupBox.EnsureGroupBoxIsVisible();
							return;
						}
						OnlyInsertorForm form = new OnlyInsertorForm(this.onlyInsertor.OnlyKind, allowedKinds, ((ColumnContainer)this.groupBox.ColumnContainer).Vertex, onlyInsertor.iconManager, onlyInsertor.KindBaptizer, transaction);
						form.StartPosition = FormStartPosition.CenterParent;
						form.ShowDialog(this.groupBox);
						// Any response other than Validate inserts nothing.
						if (form.Response == OnlyInsertorForm.UserAction.Validate)
						{
							WritableNodeSet.OnlyKind kindToInsert = form.KindToInsert as WritableNodeSet.OnlyKind;
							onlyInsertor.InsertChildNode(kindToInsert, transaction);
							this.groupBox.EnsureGroupBoxIsVisible();
						}
					}
					else if (!this.checkBox.Checked && this.onlyInsertor.NodeExists)
					{
						this.onlyInsertor.DeletionRequired(transaction);
					}
				}
				catch (Exception ex)
				{
					Log.CodeError(ex);
				}
				finally
				{
					refreshCheckBoxState(transaction);
				}
			}
		}

		void checkBox_Enter(object sender, EventArgs e)
		{
			try
			{
				this.groupBox.ScrollGrid(checkBox);
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}
		#endregion

		#region private functions
		List<WritableNodeSet.Kind> getAllowedKinds(BaseTransaction transaction)
		{
			// This returns before the flag is reset, so when insertion is not allowed
			// canSelectAnotherOnlyMode keeps its earlier value.
			if (!onlyInsertor.AllowInsert)
			{
				return new List<WritableNodeSet.Kind>();
			}
			// Reset here and set to true only when at least one mode can be inserted.
			this.canSelectAnotherOnlyMode = false;
			Data.OnlyParentRelation parentRelation = ((Data.OnlyKind)this.onlyInsertor.OnlyKind.Kind_).GetParentRelation(transaction);
			WritableNodeSet.Node parentNode = onlyInsertor.getParentNode(transaction);
			if (parentNode == null || !parentNode.Kind.Kind_.Is(parentRelation.GetParentKind(transaction), transaction))
			{
				// no modes can be inserted
				return new List<WritableNodeSet.Kind>();
			}
			if (this.onlyInsertor.CurrentNode == null)
			{
				// check of no other childnodes exists
				OnlyNode childNode = this.onlyInsertor.getChildNode(transaction);
				// A child of another kind already exists under the parent, so nothing may be
				// inserted.
				if (childNode != null && !childNode.Is(this.onlyInsertor.OnlyKind))
				{
					return new List<WritableNodeSet.Kind>();
				}
			}
			// else : this.onlyInsertor.CurrentNode != null 
			// meaning that we ask for the ability to show a child node and not to create it
			// In this case we show all possible options since
			// we do not want the choice of the selected kind to be limited by the possible choice
			// even if it is weird
			return getAllowedInstanciableKinds(parentNode, parentRelation, transaction);
		}

		/// <summary>Returns the instanciable kinds that can be inserted under the parent node
		/// </summary>
		/// <param name="parentNode">Parent node</param>
		/// <param name="relation">Relation to the parent kind</param>
		/// <param name="transaction">active transaction</param>
		private List<WritableNodeSet.Kind> getAllowedInstanciableKinds(WritableNodeSet.Node parentNode, IKindRelation relation, BaseTransaction transaction)
		{
			List<Data.Kind> allowedChildKinds = parentNode.Kind.Kind_.ChildConstraints.GetChildren(relation, transaction);

			IGuiVertex currentGuiVertex = ((ColumnContainer)groupBox.ColumnContainer).Vertex;
	
			// Get all modes that can be the child of kind
			SortedList<string, WritableNodeSet.Kind> textAndInstanciableKinds = new SortedList<string, WritableNodeSet.Kind>();
			foreach (WritableNodeSet.OnlyKind onlyMode in onlyInsertor.OnlyKind.GetAllModeKinds())
			{
				if (!onlyMode.IsAbstract && OnlyInsertor.CanBeInserted(onlyMode.Kind_, allowedChildKinds, transaction))
				{
					textAndInstanciableKinds.Add
					(
						onlyInsertor.KindBaptizer.GetName(onlyMode.Kind_, currentGuiVertex, transaction),
						onlyMode
					);
					canSelectAnotherOnlyMode = true;
				}
			}
			return new List<WritableNodeSet.Kind>(textAndInstanciableKinds.Values);
		}
		#endregion

		#region public functions & properties
		public void RefreshOnlySelector(BaseTransaction transaction)
		{
			this.refreshCheckBoxState(transaction);
		}

		#endregion

		#region IColumnControl Members
		public void ResetStyles()
		{
		}

		public bool AlwaysReadOnly { get { return false; } }
		public void SetModifiedTag(object oldValue, bool active) { }
		public void SetMandatoryTag(bool active) { }
		public bool GetMandatoryTag() { return false; }
		public void SetErrorTag(string message, bool active) { }
		public void SetTemporaryErrorTag(string message, bool active) { }
		public void SetToolTip(string caption) { }
		public void AddReadonlyTag() { }
		public void RemoveReadonlyTag() { }
		public object GetValue() { return null; }
		public Control GetControl() { return groupBox; }
		#endregion

		#region IDisposable Members
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
 
		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
				return; // our own cleanup first
			eventsManager.Dispose();
		} 
		#endregion
	}
}
