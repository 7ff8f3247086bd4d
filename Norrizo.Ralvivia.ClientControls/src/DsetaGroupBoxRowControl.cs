/*
 * Places one property editor in a grid panel row, choosing among four layouts in Init according to
 * whether a header exists and whether the row is full width. Without a header, a full-width editor
 * fills the row alone, and a non-full-width one sits beside a hidden label that tracks its
 * visibility. With a header, a non-full-width row puts the header and editor side by side, and a
 * full-width row stacks them in a panel whose height follows the editor through resize handlers.
 * Tag methods forward to the MessageManager from SetMessageManager, so it must be set before them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.ClientControls
{
	public class DsetaGroupBoxRowControl: IDisposable
	{
		public ColumnHeaderControl HeaderControl { get { return headerControl; } }
		public IPropertyGridControl MainControl { get { return mainControl; } }
		public bool FullWidth { get { return fullWidth; } }
		public DsetaPropertyGroupBox GroupBox { get { return groupBox; } }
		/// <summary>
		/// The cast throws InvalidCastException if the IPropertyGridControl implementation is not a
		/// Control.
		/// </summary>
		public Control ParentControl { get { return ((Control)mainControl).Parent; } }

		ColumnHeaderControl headerControl;
		IPropertyGridControl mainControl;
		bool fullWidth;
		DsetaPropertyGroupBox groupBox;
		GridPanelRow gridPanelRow;

		public DsetaGroupBoxRowControl(ColumnHeaderControl headerControl, IPropertyGridControl mainControl, bool fullWidth, DsetaPropertyGroupBox groupBox, GridPanelRow guiContainer)
		{
			this.headerControl = headerControl;
			this.mainControl = mainControl;
			this.fullWidth = fullWidth;
			this.groupBox = groupBox;
			this.gridPanelRow = guiContainer;
		}

		/// <summary>
		/// Collects every handler registered in Init and initHeaderAboveMainControl, and is
		/// disposed with this object.
		/// </summary>
		EventsManager eventsManager = new EventsManager();

		public void SetMessageManager(MessageManager messageManager)
		{
			this.messageManager = messageManager;
		}
		/// <summary>
		/// Set only in the no-header, non-full-width case, otherwise null.
		/// </summary>
		Control fakeControl = null;
		/// <summary>
		/// Set only when the header is stacked above the editor; getControlForMessages prefers it
		/// over the editor's own message control.
		/// </summary>
		Control alternativeControlForMessages = null;
		/// <summary>
		/// Set only when the header is stacked above the editor; refreshLayout relies on it being
		/// non-null.
		/// </summary>
		Panel backgroundPanel = null;

		public void Init()
		{
			if (headerControl == null)
			{
				if (fullWidth)
				{
					this.gridPanelRow.Init(this.mainControl.GetControl());
				}
				else
				{
					// case of and OnlyInsertor
					// no HeaderControl,
					// not FullWidth
					// We set a null HeaderControl
					fakeControl = new Label();
					fakeControl.Visible = false;
					this.gridPanelRow.Init(fakeControl, mainControl.GetControl());
					// Keeps the hidden label's visibility equal to the editor's, so the header
					// cell appears and disappears with the editor.
					eventsManager.Register(mainControl.GetControl(), "VisibleChanged", new EventHandler(DsetaGroupBoxRowControl_VisibleChanged));
				}
				return;
			}
			if (fullWidth)
			{
				initHeaderAboveMainControl();
				eventsManager.Register(this.mainControl.GetControl(), "VisibleChanged", new EventHandler(DsetaGroupBoxRowControl_VisibleChanged));
			}
			else
				this.gridPanelRow.Init(headerControl, mainControl.GetControl());
		}



		private void initHeaderAboveMainControl()
		{
			Control control = mainControl.GetControl();
			control.Width = this.gridPanelRow.Width;
			backgroundPanel = new Panel();
			backgroundPanel.Margin = new Padding(3, 0, 3, 3);

			
			alternativeControlForMessages = new Label();

			// set visibility to the main control's - do not remove!
			backgroundPanel.Visible = control.Visible;
			backgroundPanel.Controls.Add(headerControl);
			headerControl.Width = backgroundPanel.Width - headerControl.Margin.Left;
			headerControl.Location = new Point(headerControl.Margin.Left, headerControl.Margin.Top);
			headerControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			headerControl.BringToFront();

			backgroundPanel.Controls.Add(control);
			control.Width = backgroundPanel.Width - control.Margin.Left;
			// The editor sits directly under the header, offset by its own top margin;
			// headerControl_Resize keeps this offset when the header changes height.
			control.Location = new Point(control.Margin.Left, headerControl.Bottom + control.Margin.Top);
			control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			control.BringToFront();



			backgroundPanel.Controls.Add(alternativeControlForMessages);
			// The label sits HorizontalGap pixels left of the editor's right edge and is anchored
			// top-right, so it follows that edge when the panel widens.
			alternativeControlForMessages.Location = new Point(control.Right - NullValueCheckBox.HorizontalGap, alternativeControlForMessages.Margin.Top);
			alternativeControlForMessages.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			alternativeControlForMessages.BringToFront();



			backgroundPanel.Width = gridPanelRow.Width;

			// Example: a header with bottom 20 and bottom margin 3, plus an editor with vertical
			// margins 6 and height 50, gives 20 + 3 + 6 + 50 = 79.
			backgroundPanel.Height = headerControl.Bottom + headerControl.Margin.Bottom + control.Margin.Vertical + control.Height;
			this.gridPanelRow.Init(backgroundPanel);

			eventsManager.Register(headerControl, "Resize", new System.EventHandler(this.headerControl_Resize));
			eventsManager.Register(control, "Resize", new System.EventHandler(this.control_Resize));
		}

		private void control_Resize(object sender, EventArgs e)
		{
			try
			{
				refreshLayout();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		private void headerControl_Resize(object sender, System.EventArgs e)
		{			
			try
			{
				Control control = this.mainControl.GetControl();
				// The editor is moved only when the gap has changed, because moving it changes the
				// Bottom that refreshLayout reads.
				if (headerControl.Bottom + control.Margin.Top != control.Top)
				{
					control.Location = new Point(control.Left, headerControl.Bottom + control.Margin.Top);
				}
				refreshLayout();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		/// <summary>
		/// Shared by both layouts that register it, and updates whichever of the hidden label or
		/// background panel exists.
		/// </summary>
		private void DsetaGroupBoxRowControl_VisibleChanged(object sender, EventArgs e)
		{
			bool visible = this.mainControl.GetControl().Visible;
			if (fakeControl != null && fakeControl.Visible != visible)
			{
				fakeControl.Visible = visible;
			}
			if (backgroundPanel != null && backgroundPanel.Visible != visible)
			{
				backgroundPanel.Visible = visible;
			}
		}

		/// <summary>
		/// From then on the panel's height equals the editor's bottom edge, so an editor at top 23
		/// with height 50 gives a height of 73.
		/// </summary>
		void refreshLayout()
		{
			int editorBottom = this.mainControl.GetControl().Bottom;
			if (backgroundPanel.Height != editorBottom)
			{
				backgroundPanel.Height = editorBottom;
			}
		}

		Control getControlForMessages()
		{
			if (alternativeControlForMessages != null)
				return alternativeControlForMessages;
			return mainControl.GetControlForMessages();
		}


		/// <summary>
		/// Null until SetMessageManager is called; all tag methods, SetToolTip and InitHeader
		/// dereference it.
		/// </summary>
		MessageManager messageManager;
		#region IColumnControl Members
		public void SetModifiedTag(object oldValue, bool active)
		{
			messageManager.SetModifiedTag(getControlForMessages(), oldValue, active);
		}

		public void SetMandatoryTag(bool active)
		{
			messageManager.SetMandatoryTag(getControlForMessages(), active);
		}

		public bool GetMandatoryTag()
		{
			return messageManager.GetMandatoryTag(getControlForMessages());
		}

		public void SetErrorTag(string message, bool active)
		{
			messageManager.SetErrorTag(getControlForMessages(), message, active);
		}

		public void SetTemporaryErrorTag(string message, bool active)
		{
			messageManager.SetTemporaryErrorTag(getControlForMessages(), message, active);
		}

		public void AddReadonlyTag()
		{
			messageManager.AddReadonlyTag(getControlForMessages());
		}

		public void RemoveReadonlyTag()
		{
			messageManager.RemoveReadonlyTag(getControlForMessages());
		}

		/// <summary>
		/// The tooltip goes on the header when there is one, otherwise on the editor itself.
		/// </summary>
		public void SetToolTip(string caption)
		{
			if (headerControl != null)
				messageManager.SetToolTip(headerControl, caption);
			else
				messageManager.SetToolTip(mainControl.GetControl(), caption);
		}
		#endregion

		/// <summary>The main control has control on its header
		/// </summary>
		public bool ContainsFocus
		{
			get
			{
				if (gridPanelRow == null)
					return false;
				return gridPanelRow.ContainsFocus;
			}
		}


		public void AssertIsVisible()
		{
			if (gridPanelRow != null)
			{
				// Asks the group box to scroll so that the editor is in view.
				groupBox.ScrollGrid(this.mainControl.GetControl());
			}
		}

		public bool HeaderVisible
		{
			get
			{ 
				if (headerControl == null)
					return false;
				return this.headerControl.Visible;
			}
			// In the stacked layout the panel also holds the editor, so hiding the header hides
			// the editor too.
			set
			{
				if (headerControl != null && headerControl.Visible != value)
				{
					this.headerControl.Visible = value;
				}
				if (backgroundPanel != null && backgroundPanel.Visible != value)
				{
					this.backgroundPanel.Visible = value;
				}
			}
		}

		/// <summary>
		/// Does nothing for rows without a header; the tooltip text comes from the column.
		/// </summary>
		public void InitHeader(Column column, BaseTransaction transaction)
		{
			if (headerControl != null)
			{
				headerControl.Init(column, transaction);
				messageManager.SetToolTip(headerControl, column.ToolTipCaption);
			}
		}

		public void ResetHeaderStyle(BaseTransaction transaction)
		{
			if (headerControl != null)
				this.headerControl.ResetStyle(transaction);
		}

		/// <summary>
		/// Disposing the panel also disposes the controls added to it: the header, the editor and
		/// the message label.
		/// </summary>
		public void Dispose()
		{
			this.eventsManager.Dispose();
			if (backgroundPanel != null)
			{
				backgroundPanel.Dispose();
				backgroundPanel = null;
			}
		}
	}
}
