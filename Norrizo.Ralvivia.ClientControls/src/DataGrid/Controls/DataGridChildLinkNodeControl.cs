/*
 * A data-grid cell editor that shows a collection of nodes as one comma-separated text in a popup
 * container repository item. Setting DisplayedValue or calling UpdateNodes stores the collection
 * and rebuilds a cached text, which the repository item's QueryDisplayText handler then hands back
 * to the grid. Init supplies the role node and baptizer that label each node; without a baptizer
 * each node's ToString is used. Enabled is the inverse of the repository item's ReadOnly flag,
 * while the header, height and inserted or deleted node members of the child link interface return
 * empty results or do nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using DevExpress.XtraEditors;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientControls.DataGrid.Controls
{
	public class DataGridChildLinkNodeControl : DataGridControl, IChildLinkNodesControl
	{
		/// <summary>
		/// Both stay null until Init runs; a null baptizer makes refreshTextToDisplay fall back to
		/// ToString.
		/// </summary>
		private HeapNode roleNode = null;
		private IWritableNodeBaptizer nodeBaptizer = null;
		/// <summary>
		/// Cached cell text, empty when no collection is set or the collection is empty.
		/// </summary>
		private string textToDisplay = "";

		private IndexedCollection<Node> currentValue = null;
		/// <summary>
		/// The setter rebuilds the text at once, so the next display query already shows the new
		/// nodes.
		/// </summary>
		public IndexedCollection<Node> DisplayedValue
		{
			get
			{
				return currentValue;
			}
			set
			{
				currentValue = value;
				this.refreshTextToDisplay();
			}
		}

		/// <summary>
		/// The QueryDisplayText registration makes grid cells show textToDisplay instead of the raw
		/// edit value.
		/// </summary>
		public DataGridChildLinkNodeControl(MessageManager messageManager)
		{	
			RepositoryItemPopupContainerEdit repositoryItemEdit = new RepositoryItemPopupContainerEdit();
			this.repositoryItem = repositoryItemEdit;

			this.eventsManager.Register(repositoryItemEdit, "QueryDisplayText", new QueryDisplayTextEventHandler(this.repositoryItem_QueryDisplayText));
		}

		private void repositoryItem_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
		{
			e.DisplayText = this.textToDisplay;
		}

		/// <summary>
		/// A separator goes before every node except the first, so nodes A, B and C give "A, B, C"
		/// with no trailing comma.
		/// </summary>
		private void refreshTextToDisplay()
		{
			this.textToDisplay = "";
			
			bool firstElement = true;
			if (this.currentValue != null)
			{
				foreach (Node n in this.currentValue)
				{
					if (!firstElement)
					{
						this.textToDisplay += ", ";
					}
					else
					{
						firstElement = false;
					}

					if (this.nodeBaptizer != null)
					{
						// A new read transaction on the grid's node set is opened for each node
						// and disposed once its label is read.
						using (Norrizo.Ralvivia.Data.ReadableUsableTransaction dataTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.dataGrid.DataGridManager.WritableNodeSet.NodeSet))
						{
							this.textToDisplay += this.nodeBaptizer.GetNodeLabel(this.roleNode, n, null, dataTransaction);
						}
					}
					else
					{
						this.textToDisplay += n.ToString();
					}
				}
			}
		}
	
		#region IChildLinkNodesControl Members

		/// <summary>
		/// Always 0, whatever nodes are shown.
		/// </summary>
		public int Height
		{
			get
			{
				return 0;
			}
		}

		public bool Enabled
		{
			get
			{
				return !this.repositoryItem.ReadOnly;
			}
			set
			{
				this.repositoryItem.ReadOnly = !value;
			}
		}

		public void InitHeader(Column column)
		{
		}

		public void ResetHeaderStyle()
		{
		}

		public int HeaderHeight
		{
			set
			{
			}
		}
		
		public void SetHeaderContentAlignment(System.Drawing.ContentAlignment contentAlignment)
		{

		}
	
		/// <summary>
		/// Focus is handed to the owning grid, which receives this control so it can focus the
		/// matching cell.
		/// </summary>
		public bool Focus()
		{
			return this.dataGrid.Focus(this);
		}
	
		public Style Style
		{
			set
			{
				// Style changes are bracketed by BeginUpdate and EndUpdate, so the repository item
				// applies them as one update.
				this.repositoryItem.BeginUpdate();
				DataGridTools.SetStyle(value, this.repositoryItem);
				this.repositoryItem.EndUpdate();
			}
		}

		/// <summary>
		/// Each call returns a new empty collection, so callers never see pending deletions from
		/// this control.
		/// </summary>
		public IndexedCollection<Node> DeletedNodes
		{
			get
			{
				return new IndexedCollection<Node>();
			}
		}

		public IndexedCollection<Node> InsertedNodes
		{
			get
			{
				return new IndexedCollection<Node>();
			}
		}

		/// <summary>
		/// Only the role node and baptizer are kept; the text is not rebuilt here, so labels change
		/// only on the next value update.
		/// </summary>
		public void Init(HeapNode roleNode, IGenericIconManager iconManager, IWritableNodeBaptizer nodeBaptizer)
		{
			this.roleNode = roleNode;
			this.nodeBaptizer = nodeBaptizer;
		}

		public void Reinit()
		{
		
		}

		public bool Focused
		{
			get
			{
				return this.dataGrid.IsFocused(this);
			}
		}

		/// <summary>
		/// Only the committed nodes are kept, and the display text is rebuilt from them.
		/// </summary>
		public void UpdateNodes(IndexedCollection<Node> selectableNodes, IndexedCollection<Node> committedNodes, BaseTransaction transaction)
		{
			this.currentValue = committedNodes;
			this.refreshTextToDisplay();
		}

		/// <summary>
		/// The explicit add and remove accessors store ValueChanged subscribers in this private
		/// delegate, which onValueChanged invokes.
		/// </summary>
		private EventHandler modelChanged;
		public event EventHandler ValueChanged
		{
			add
			{
				modelChanged += value;
			}
			remove
			{
				modelChanged -= value;
			}
		}

		/// <summary>
		/// The event is raised with this control as sender only when it has at least one
		/// subscriber.
		/// </summary>
		private void onValueChanged()
		{
			if (modelChanged != null)
				modelChanged(this, EventArgs.Empty);
		}

		private EventHandler gotFocus;
		public event EventHandler Enter
		{
			add
			{
				gotFocus += value;
			}
			remove
			{
				gotFocus -= value;
			}
		}

		private void onEnter()
		{
			if (gotFocus != null)
				gotFocus(this, EventArgs.Empty);
		}

		private EventHandler lostFocus;
		public event EventHandler Leave
		{
			add
			{
				lostFocus += value;
			}		
			remove
			{
				lostFocus -= value;
			}	
		}

		private void onLeave()
		{
			if (lostFocus != null)
				lostFocus(this, EventArgs.Empty);
		}
		private EventHandler heightChanged;
		public event EventHandler HeightChanged
		{
			add
			{
				heightChanged += value;
			}
			remove
			{
				heightChanged -= value;
			}
		}

		private void onHeightChanged()
		{
			if (heightChanged != null)
				heightChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Returns the stored collection itself, or null if none has been set.
		/// </summary>
		public override object GetValue()
		{
			return this.DisplayedValue;
		}

		#endregion

		/// <summary>
		/// Derived from Enabled, so it always mirrors the repository item's ReadOnly flag.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return !this.Enabled;
			}
		}
	}
}
