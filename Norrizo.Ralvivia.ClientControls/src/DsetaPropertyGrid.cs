/*
 * Shows a node's properties as a stack of group boxes inside a scrollable grid panel, with Apply
 * and Cancel buttons underneath. The PropertyGridManager built in the constructor owns the column
 * containers. For each one, this control builds a group box and a grid row through CreateGroupBox,
 * and it relays button clicks to its ButtonSend_Click and ButtonCancel_Click events. Callers
 * report commits through ReportActionOnNode, which bumps a counter; a WinForms timer compares that
 * counter across ticks and refreshes the containers once it stops moving. ResizeGrid fits the
 * control to its content, clamped to the registered parent, while a beingResized flag stops nested
 * resize events from re-entering; the grid can also switch between group-box and tab-control
 * layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;


namespace Norrizo.Ralvivia.ClientControls
{
	public class DsetaPropertyGrid : UserControl, IViewDisplayer
	{
		/// <summary>
		/// Owns the refresh timers created here; disposed in Dispose.
		/// </summary>
		private IContainer components = null;
		/// <summary>
		/// Handlers are registered by source and event name through this manager so they can be
		/// unregistered one by one; Dispose disposes it before anything else.
		/// </summary>
		private EventsManager eventsManager = new EventsManager();
		private Panel panelButtons;
		private Button buttonApply;
		private Button buttonCancel;
		private System.Windows.Forms.Timer refreshFrequencyTimer;
		private ScrollablePanel scrollablePanel;
		/// <summary>
		/// Holds one row per group box; Dispose sets it to null, and ResizeGrid checks for that.
		/// </summary>
		private GridPanel contentPanel = new GridPanel(12);
		/// <summary>
		/// Changed only by ChangeGridMode, and only after every group box has switched mode.
		/// </summary>
		private GridDisplayingMode currentDisplayingMode = GridDisplayingMode.GroupBox;
		/// <summary>
		/// Si l'on utilise le rafraichissement automatique dans les queues de scheduling (qui ne peut pas être
		/// une transaction de la NodeSet pour pouvoir avoir plusieurs commits par seconde, on definit un 
		/// niveau de refresh.
		/// Ce niveau est calculé de la manière suivante :
		/// - on ajoute un à chaque fois l'IViewDisplayer à un node pour lequel un commit a eu lieu.
		/// - Si l on trouve des niveaux différents entre l'ancien et le nouveau, on force un refresh
		/// </summary>
		private int newRefreshLevel = 0;
		/// <summary>
		/// Value of newRefreshLevel seen at the previous timer tick; refreshIfNecessary compares
		/// the two.
		/// </summary>
		private int oldRefreshLevel = 0;
		/// <summary>
		/// Shared with messageManager, which receives it in the constructor; SetToolTipFontSize
		/// changes its font.
		/// </summary>
		private ExtendedToolTip toolTip = new ExtendedToolTip(500, 30000);
		private PropertyGridManager propertyGridManager;
		private System.Windows.Forms.Form ownerForm;
		/// <summary>
		/// Control whose Resize event is subscribed; resizeGrid takes its width and clamps to its
		/// height, and ResizeGrid does nothing while it is null.
		/// </summary>
		private Control currentParent = null;
		/// <summary>
		/// Last content width handled in group-box mode, so layout is recomputed only when the
		/// width actually changes.
		/// </summary>
		private int previousContentWidth = 0;
		private IActiveConnection connection;
		private string clientVersion;
		private BackgroundBlinker blinkerForButtonApply;
		/// <summary>
		/// Re-entrancy guard: while true, ResizeGrid returns at once and group box Resize events
		/// are ignored. Set by ResizeGrid, BeginUpdate, EndUpdate and InitAfterLayout.
		/// </summary>
		private bool beingResized;
		private bool isReadonly = false;
		/// <summary>
		/// Blocks nested RefreshVisibility calls, because tab mode calls ResizeGrid from inside it.
		/// </summary>
		private bool isRefreshingVisibility = false;
		/// <summary>
		/// Set once endInit has finished initialising every group box and the content panel.
		/// </summary>
		private bool isInit;
		private MessageManager messageManager;

    #region Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DsetaPropertyGrid));
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.refreshFrequencyTimer = new System.Windows.Forms.Timer(this.components);
			this.scrollablePanel = new Norrizo.Tools.Gui.ScrollablePanel();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelButtons
			// 
			this.panelButtons.BackColor = System.Drawing.Color.Transparent;
			this.panelButtons.Controls.Add(this.buttonApply);
			this.panelButtons.Controls.Add(this.buttonCancel);
			resources.ApplyResources(this.panelButtons, "panelButtons");
			this.panelButtons.Name = "panelButtons";
			// 
			// buttonApply
			// 
			resources.ApplyResources(this.buttonApply, "buttonApply");
			this.buttonApply.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.buttonApply.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Apply;
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.UseVisualStyleBackColor = false;
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.buttonCancel.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			// 
			// scrollablePanel
			// 
			resources.ApplyResources(this.scrollablePanel, "scrollablePanel");
			this.scrollablePanel.BackColor = System.Drawing.SystemColors.ControlLight;
			this.scrollablePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.scrollablePanel.IsCollapsed = false;
			this.scrollablePanel.Name = "scrollablePanel";
			this.scrollablePanel.Scrollable = true;
			this.scrollablePanel.TrackBarValue = 50;
			this.scrollablePanel.UseTrackBar = true;
			this.scrollablePanel.Collapsed += new System.EventHandler(this.scrollablePanel_Collapsed);
			this.scrollablePanel.UnCollapsed += new System.EventHandler(this.scrollablePanel_UnCollapsed);
			this.scrollablePanel.TrackBarScrolled += new System.EventHandler(this.scrollablePanel_TrackBarScrolled);
			// 
			// DsetaPropertyGrid
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.scrollablePanel);
			this.MinimumSize = new System.Drawing.Size(180, 0);
			this.Name = "DsetaPropertyGrid";
			this.VisibleChanged += new System.EventHandler(this.dsetaPropertyGrid_VisibleChanged);
			// Mono raises no VisibleChanged when the grid is added to a shown panel: it is sized on ParentChanged too.
			this.ParentChanged += new System.EventHandler(this.dsetaPropertyGrid_VisibleChanged);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}

    #endregion


		#region Gestion des données

		public PropertyGridManager PropertyGridManager
		{
			get { return this.propertyGridManager; }
		}

		public Node Node
		{
			// Delegates to the manager, so it is only usable after the constructor has built it.
			get { return this.PropertyGridManager.Node; }
		}
		
		#endregion


		#region Getters / Setters

		public string ConnectionDetails
		{
			// Text passed to every error log and error dialog in this control, made of the
			// connection's own text plus the client version.
			get { return this.connection.ToString() + " Client{Version = " + this.clientVersion + "}"; }
		}

    public IActiveConnection Connection
    {
      get { return this.connection; }
    }

		public bool IsReadonly
		{
			get { return this.isReadonly; }
		}

		/// <summary>
		/// The flag is stored first, then the manager updates group box readonly state and the grid
		/// is resized. UpdateButtons reads the flag and disables both buttons while it is true.
		/// </summary>
		public void SetIsReadonly(bool value, BaseTransaction transaction)
		{
			this.isReadonly = value;
			this.propertyGridManager.SetReadonlyGroupBoxes(transaction);
			this.ResizeGrid();
		}

		public bool IsInit
		{
			get { return this.isInit; }
		}

		public MessageManager MessageManager
		{
			get { return this.messageManager; }
		}

		#endregion

		public DsetaPropertyGrid(
			Node node,
			IActiveConnection connection, 
			ColumnFactory columnFactory, 
			INodeDisplayer nodeDisplayer, 
			string clientVersion,
			System.Windows.Forms.Form ownerForm,
			BaseTransaction transaction)
		{
			// Must run first: it creates the buttons, the scrollable panel and the timer container
			// used below.
			InitializeComponent();

			this.contentPanel.MedianPosition = 14;
			// Restores the median line position that scrollablePanel_TrackBarScrolled saves into
			// user settings.
			this.scrollablePanel.TrackBarValue = Norrizo.Ralvivia.ClientControls.Properties.Settings.Default.PropertyGridMedianLinePosition;

			this.connection = connection;
			this.clientVersion = clientVersion;
			this.ownerForm = ownerForm;

			// Built before the manager; CreateGroupBox hands this same instance to every group
			// box, so their messages share one tooltip.
			this.messageManager = new MessageManager(this.toolTip);

			// The manager receives this control as its displayer together with the node and
			// connection details.
			this.propertyGridManager = new PropertyGridManager(
				this, 
				node, 
				connection, 
				columnFactory, 
				nodeDisplayer, 
				clientVersion, 
				ownerForm,
				transaction);

			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			UpdateStyles();

			this.scrollablePanel.UseTrackBar = true;
			// The scrollable panel hosts the content grid and scrolls it.
			this.scrollablePanel.Init(contentPanel);

			// Apply blinks when it goes from disabled to enabled (enableButtonApply) and stops
			// when it is disabled again.
			this.blinkerForButtonApply = new BackgroundBlinker(buttonApply);
			this.blinkerForButtonApply.IterationDelay = 750;
			this.blinkerForButtonApply.IterationsCount = 15;
			this.blinkerForButtonApply.SmoothnessLevel = 7;

			// Going through eventsManager instead of += lets Dispose drop all of these
			// subscriptions at once.
			this.eventsManager.Register(contentPanel, "SizeChanged", new EventHandler(contentPanel_SizeChanged));
			this.eventsManager.Register(this.buttonApply, "Click", new EventHandler(buttonSend_Click));
			this.eventsManager.Register(this.buttonCancel, "Click", new EventHandler(buttonCancel_Click));
		}

		/// <summary>
		/// Called only from EndUpdate(true). It finishes initialising each group box, then the
		/// content panel, then resumes layout and marks the grid initialised. Only after that does
		/// it apply each container's collapsed-by-default setting, read from its vertex for the
		/// container's kind.
		/// </summary>
		private void endInit(BaseTransaction transaction)
		{
			foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
			{
				((DsetaPropertyGroupBox) container.GroupBox).EndInit(transaction);
			}
			this.contentPanel.EndInit();
			this.ResumeLayout(true);
			this.isInit = true;
			foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
			{
				bool collapsedByDefault = container.Vertex.GetCollapsedByDefault(container.GetKind().Kind_, transaction);
				((DsetaPropertyGroupBox)container.GroupBox).Collapse(collapsedByDefault, transaction);
			}
		}

		/// <summary>
		/// The same color goes to both panels so the scroll area and the grid behind the rows
		/// match.
		/// </summary>
		public void SetBackColor(Color backColor)
		{
			this.scrollablePanel.BackColor = backColor;
			this.contentPanel.BackColor = backColor;
		}

		#region Controls événements

		private void buttonSend_Click(object sender, EventArgs e)
		{
			try
			{
				// Ignores clicks while Apply is disabled or has no height.
				if ((!this.buttonApply.Enabled) || (this.buttonApply.Height<=0)) 
					return;

				// Read before the handlers run, because they can change the node. When the node
				// was detached before sending, the grid is not resized afterwards.
				bool nodeDetached = this.PropertyGridManager.Node.IsDetached;
				if (ButtonSend_Click != null) 
					ButtonSend_Click(sender, e);

				// A handler may have disposed the button together with the grid; resizing is
				// skipped in that case.
				if (!this.buttonApply.IsDisposed && !nodeDetached)
					this.ResizeGrid();
			}
			catch (Exception ex)
			{
				// Send failures are shown to the user in a message dialog, unlike most handlers
				// here, which only log.
				MessageForm.Show(this.ownerForm, null, ex, ConnectionDetails);
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				if ((!this.buttonCancel.Enabled) || (this.buttonCancel.Height<=0)) 
					return;

				if (ButtonCancel_Click != null) 
					ButtonCancel_Click(sender, e);

				// Stops here if a cancel handler disposed the grid.
				if (this.buttonCancel.IsDisposed)
					return;

				// A fresh readable transaction recomputes button state, clears the Apply error tag
				// and reapplies readonly state after the handlers ran.
				using (var transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
				{
					this.UpdateButtons(transaction);
					this.messageManager.SetErrorTag(this.buttonApply, null, false);
					this.setReadonlyGroupBoxes(transaction);
					// A grid for an attached node is resized; a grid for a detached node is hidden
					// and disposed instead.
					if (!this.PropertyGridManager.Node.IsDetached)
						this.ResizeGrid();
					else
					{
						Hide();
						base.Dispose();
					}
				}

			}
			catch (Exception ex)
			{
				Log.CodeError(ex.Message, ex, ConnectionDetails);
			}
		}

		public void ShowCachedGrid(Panel parent, BaseTransaction transaction)
		{
			// Reattaching happens only when the parent changes or no longer holds this grid; the
			// parent's other controls are cleared so this grid is its only child.
			bool sameParent = (currentParent == parent) && (this.Parent == parent);

			if (!sameParent)
			{
				// currentParent is set before the grid is added, because adding it raises
				// ParentChanged, whose resize handler does nothing while currentParent is null.
				this.plugToNewParentControl(parent);
				Location = new System.Drawing.Point(0, 0);
				// The grid takes the parent's width; resizeGrid later keeps it in step.
				Width = parent.Width;
				parent.Controls.Clear();
				parent.Controls.Add(this);
			}
			// Clears leftover Apply tags from the previous display before the grid is shown again.
			messageManager.SetErrorTag(buttonApply, null, false);
			messageManager.SetMandatoryTag(buttonApply, null, false);
			this.focusOnInsert();
			Show();

			// Containers recompute their visibility against the given transaction, because data
			// may have changed while the grid was cached.
			foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
			{
				container.RefreshVisibility(transaction);
			}

			if (contentPanel.TabControlMode)
			{
				refreshTabPagesImages();
			}
			setReadonlyGroupBoxes(transaction);
			this.scrollablePanel.RefreshScrollBarProperties();
			// Restarts the commit refresh timer with a new instance.
			plugToTransactionCommits();
		}

		/// <summary>
		/// Rend actif le premier control (normalement un wrapper) dont le node est dans la liste edited nodes
		/// </summary>
		private void focusOnInsert()
		{
			// Focus can only be set on a visible control, so when hidden the call is deferred to a
			// one-shot VisibleChanged handler.
			if (!Visible)
			{
				eventsManager.Register(this, "VisibleChanged", new EventHandler(DsetaPropertyGrid_VisibleChanged));
			}
			else
			{
				this.PropertyGridManager.FocusOnInsert();
			}
		}

		private void DsetaPropertyGrid_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				// Unregisters itself first, so focusing happens only once per deferral.
				eventsManager.Unregister(this, "VisibleChanged");
				this.focusOnInsert();
			}
		}

		public void InactivateButtons()
		{
			// Tags are cleared before disabling so no stale error or mandatory message stays on
			// the disabled button.
			this.messageManager.SetMandatoryTag(buttonApply, null, false);
			this.messageManager.SetErrorTag(buttonApply, null, false);
			disableButtonApply();
			disableButtonCancel();
		}

		/// <summary>
		/// Concatenates every container's error text; an empty result means no errors, and
		/// UpdateButtons tests exactly for "".
		/// </summary>
		public string Errors(BaseTransaction transaction)
		{
			string errors = "";

			foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
			{
				errors += container.GetErrors(transaction);
			}
			return errors;
		}

		/// <summary>
		/// Only containers whose node exists and is detached report missing mandatory columns.
		/// </summary>
		public string MandatoryErrors(BaseTransaction transaction)
		{
			string errors = "";

			foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
			{
				Node node = container.GetNode(false);
				if ((node != null) && (node.IsDetached))
				{
					errors += container.GetMandatoryColumns(transaction);
				}
			}
			return errors;
		}

		/// <summary>
		/// Decides button state. Readonly disables both buttons. An attached node with no changed
		/// container also disables both, while a detached node skips that test. Errors take
		/// precedence over mandatory errors, and Apply is enabled only when both are empty.
		/// Example: attached node, one container changed, errors "" and mandatory "x" gives Apply
		/// disabled with the mandatory tag and Cancel enabled.
		/// </summary>
		public void UpdateButtons(BaseTransaction transaction)
		{
			if (this.PropertyGridManager == null)
				return;

			if (this.IsReadonly)
			{
				this.InactivateButtons();
				return;
			}
			if (!this.PropertyGridManager.Node.IsDetached)
			{
				bool hasChanged = false;
				foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
				{
					if (container.HasChanged(transaction))
					{
						hasChanged = true;
						break;
					}
				}
				if (!hasChanged)
				{
					this.InactivateButtons();
					return;
				}
			}
			string errors = this.Errors(transaction);

			string mandatoryErrors = this.MandatoryErrors(transaction);
			if (errors != "")
			{
				disableButtonApply();
				messageManager.SetErrorTag(buttonApply, errors, true);
			}
			else if (mandatoryErrors != "")
			{
				disableButtonApply();
				messageManager.SetMandatoryTag(buttonApply, mandatoryErrors, true);
			}
			else
			{
				messageManager.SetMandatoryTag(buttonApply, "", false);
				enableButtonApply();
			}
			enableButtonCancel();

			var form = this.FindForm();
			if (form != null)
			{
				// Enter in the form triggers Apply. Setting TabIndex to the child count puts Apply
				// after the other children in tab order.
				form.AcceptButton = this.buttonApply;
				this.buttonApply.TabIndex = this.Controls.Count;
			}
		}

		/// <summary>
		/// Acts only on a disabled-to-enabled transition, so repeated calls do not restart the
		/// blinking.
		/// </summary>
		private void enableButtonApply()
		{
			if (!buttonApply.Enabled)
			{
				buttonApply.Enabled = true;
				buttonApply.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Apply;
				this.blinkerForButtonApply.StartBlinking();
			}
		}

		private void disableButtonApply()
		{
			// Focus goes back to the last active control instead of staying on a button that is
			// about to be disabled.
			if (buttonApply.Focused)
			{
				scrollablePanel.RestoreLastActiveControl();
			}
			buttonApply.Enabled = false;
			buttonApply.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Apply_dis;
			// Stops any blinking started by enableButtonApply.
			blinkerForButtonApply.StopBlinking(false);
		}

		private void enableButtonCancel()
		{
			buttonCancel.Enabled = true;
			buttonCancel.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Cancel;
		}

		private void disableButtonCancel()
		{
			// Same focus handover as disableButtonApply.
			if (buttonCancel.Focused)
			{
				scrollablePanel.RestoreLastActiveControl();
			}
			buttonCancel.Enabled = false;
			buttonCancel.Image = global::Norrizo.Ralvivia.ClientControls.Properties.Resources.Cancel_dis;
		}

		private void refreshFrequencyTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				// Dispose takes the same lock around stopping this timer.
				lock (this)
				{
					refreshIfNecessary();
				}
			}
			catch (ObsoleteTransactionException ex)
			{
				// An obsolete transaction only means the data moved on before the refresh; it is
				// logged as a warning, not as a code error.
				Log.Warning(ex.Message);	
			}
			catch (Exception ex)
			{
				Log.CodeError(ex.Message, ex, ConnectionDetails);
			}
		}

		private void refreshIfNecessary()
		{
			// Once the grid no longer belongs to a form, the timer is stopped and disposed so it
			// no longer ticks for it.
			if ((this.FindForm() == null) && (refreshFrequencyTimer != null))
			{
				eventsManager.Unregister(refreshFrequencyTimer, "Tick");
				refreshFrequencyTimer.Stop();
				refreshFrequencyTimer.Dispose();
			}
			// Si le control n'est pas visible, il n'y a pas besoin de faire un refresh
			if (!this.Visible)
				return;

			using (var transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
			{
				// When the manager says the node can no longer be displayed, the grid disposes
				// itself, unless changes are being sent at that moment.
				if (!this.PropertyGridManager.CanBeDisplayed(transaction))
				{
					if (!this.PropertyGridManager.IsSendingChanges)
					{
						base.Dispose();
					}
					return;
				}

				// A refresh runs once commits were reported and no new one arrived since the
				// previous tick. While the level keeps changing between ticks, the tick only
				// records it. Example: levels 3 then 3 again refresh; with nothing reported
				// (level 0) there is nothing to refresh.
				if ((newRefreshLevel != 0) && (oldRefreshLevel == newRefreshLevel))
				{
					newRefreshLevel = 0;
					oldRefreshLevel = 0;

					// The underlying transaction is passed through Invoke, which runs each refresh
					// synchronously on the owning control's thread.
					BaseTransaction _transaction = transaction.Transaction;
					try
					{
						foreach (ColumnContainer container in PropertyGridManager.ColumnContainers)
						{
							// La verification sur les external datas doit se faire avant les vérifications sur les items internes
							((DsetaPropertyGroupBox) container.GroupBox).Invoke(
								new TransactionalDelegate(container.OnTransactionCommitted),
								_transaction);
						}
						// Readonly state is reapplied only after every container has processed the
						// commit.
						this.Invoke(
							new TransactionalDelegate(setReadonlyGroupBoxes),
							_transaction);
					}
					catch (Exception ex)
					{
						Log.CodeError(ex.Message, ex, ConnectionDetails);
					}
				}
				else if (newRefreshLevel != 0)
				{
					// Example: old 3 and new 4 after another report gives no refresh yet; old
					// becomes 4, and the next tick refreshes if nothing new arrived.
					oldRefreshLevel = newRefreshLevel;
				}
			}
		}
		#endregion

		#region Others node TabControls Events

		/// <summary>
		/// Skipped while a resize is already in progress or the grid has no parent. In tab mode,
		/// only the group box on the selected tab triggers a relayout. The
		/// BeginUpdate(false)/EndUpdate(false) pair suspends layout, then reapplies readonly state,
		/// resumes layout and resizes the grid.
		/// </summary>
		private void groupBox_ResizeGroupBoxEvent(object sender, EventArgs e)
		{
			try
			{
				using (var transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
			{
				if ((!beingResized) && (this.Parent != null))
				{
					if (currentDisplayingMode == GridDisplayingMode.TabControl)
					{
						TabPage tabPage = ((DsetaPropertyGroupBox) sender).TabPage;
						if ((tabPage.Parent == null) || (tabPage != ((TabControl) tabPage.Parent).SelectedTab))
						{
							return;
						}
					}

					BeginUpdate(false);
					EndUpdate(false, transaction);
				}
			}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex.Message, ex, ConnectionDetails);
			}
		}

		/// <summary>
		/// In tab mode every parent resize recomputes scroll bars, visibility and size. Otherwise
		/// the grid resizes only when it has a parent and is taller than it, or when the scroll bar
		/// is visible.
		/// </summary>
		private void parent_Resize(object sender, EventArgs e)
		{
			try
			{
				if (currentDisplayingMode == GridDisplayingMode.TabControl)
				{
					this.scrollablePanel.RefreshScrollBarProperties();
					using (var transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
				{
					RefreshVisibility(transaction);
				}
					ResizeGrid();
				}
				else if ((currentParent != null) && (this.Height > currentParent.Height) || this.scrollablePanel.ScrollBarVisible)
				{
					ResizeGrid();
					this.scrollablePanel.RefreshScrollBarProperties();
				}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex.Message, ex, ConnectionDetails);
			}
		}
		#endregion

		/// <summary>
		/// Wired to both VisibleChanged and ParentChanged; only a visible, undisposed grid is
		/// resized.
		/// </summary>
		private void dsetaPropertyGrid_VisibleChanged(object sender, EventArgs e)
		{
			try
			{
				if ((this.Visible) && (!this.IsDisposed))
				{
					ResizeGrid();
				}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex.Message, ex, ConnectionDetails);
			}
		}

		#region Collapse / UnCollapse

		/// <summary>
		/// Collapsing the scrollable panel collapses every group; uncollapsing below expands them
		/// all.
		/// </summary>
		private void scrollablePanel_Collapsed(object sender, EventArgs e)
		{
			try
			{
				this.propertyGridManager.CollapseAllGroups(true);
			}
			catch (Exception ex)
			{
				Log.CodeError(ex.Message, ex, ConnectionDetails);
			}
		}

		private void scrollablePanel_UnCollapsed(object sender, EventArgs e)
		{
			try
			{
				this.propertyGridManager.CollapseAllGroups(false);
			}
			catch (Exception ex)
			{
				Log.CodeError(ex.Message, ex, ConnectionDetails);
			}
		}

		#endregion

		/// <summary>
		/// Met à jour l'état readonly des groupboxs.
		/// </summary>
		/// <param name="transaction"></param>
		private void setReadonlyGroupBoxes(BaseTransaction transaction)
		{
			this.PropertyGridManager.SetReadonlyGroupBoxes(transaction);
		}

		#region Create & Configure GroupBox

		/// <summary>
		/// Entering a tab page recomputes visibility inside its own short readable transaction.
		/// </summary>
		private void groupBox_TabPageEnterEvent(object sender, EventArgs e)
		{
			using (var transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
			{
				this.RefreshVisibility(transaction);
			}
		}

		/// <summary>
		/// Builds the group box for one container and subscribes to its Resize and tab-page-enter
		/// events. It copies the manager's icon, font and color settings onto it and adds a new
		/// grid row holding the box and its check box. If the grid is already in tab mode, the new
		/// box is switched too, so boxes added later match the existing ones.
		/// </summary>
		public IRalviviaGroupBox CreateGroupBox(
			ISubVertex vertexWrapper, 
			IGenericIconManager iconManager, 
			IWritableNodeBaptizer nodeBaptizer, 
			NodeLabelStyleManager nodeLabelStyleManager,
			IKindBaptizer kindBaptizer,
			ColumnFactory columnFactory,
			INodeDisplayer nodeDisplayer, 
			bool isFirstGroupBox)
		{
			DsetaPropertyGroupBox groupBox = new DsetaPropertyGroupBox(this, vertexWrapper, messageManager, iconManager, nodeBaptizer, nodeLabelStyleManager, kindBaptizer, columnFactory, nodeDisplayer, isFirstGroupBox);
			this.eventsManager.Register(groupBox, "Resize", new EventHandler(groupBox_ResizeGroupBoxEvent));
			this.eventsManager.Register(groupBox, "TabPageEnterEvent", new EventHandler(groupBox_TabPageEnterEvent));

			groupBox.SetIconSize(this.PropertyGridManager.IconSize);
			groupBox.SetFontSize(this.PropertyGridManager.FontSize);
			groupBox.SetFontStyle(this.PropertyGridManager.FontStyle);
			groupBox.SetFontFamily(this.PropertyGridManager.FontFamily);
			groupBox.BackColor = this.PropertyGridManager.BackgroundColor;

			GridPanelRow row = contentPanel.AddEmptyRow();

			row.Init(groupBox.CheckBox, groupBox);

			if (this.currentDisplayingMode == GridDisplayingMode.TabControl)
				groupBox.ChangeDisplayingMode(GridDisplayingMode.TabControl);

			return groupBox;
		}
		#endregion

		#region RefreshVisibility

		/// <summary>
		/// Rafraichi la visibilité des groupboxs en fonctions de leurs visibilité propre, des visibilité de leurs étiquettes.
		/// </summary>
		/// 
		public void RefreshVisibility(BaseTransaction transaction)
		{
			// Returns early when called from inside itself or before the manager exists.
			if ((isRefreshingVisibility) || (this.propertyGridManager == null))
				return;

			try
			{
				isRefreshingVisibility = true;

				if (currentDisplayingMode == GridDisplayingMode.TabControl)
				{
					foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
					{
						container.RefreshVisibility(transaction);
					}
					this.refreshTabPagesImages();
					// Un empty row ou plus apparait sur certains champs quand on change l'état de complétion d'un champ
					// si on n'a pas fait un c.RefreshVisibility() sur chaque Column et le resize grid.
					// Cela vient de ce que les containers qui ne sont pas en mode visible reste concernés par les empty rows .. retirer d'office les container 
					// non visibles des empty row 
					this.ResizeGrid();
				}
				else
				{
					// Layout is suspended so that all visibility changes are laid out in one pass.
					this.SuspendLayout();
					foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
					{
						container.RefreshVisibility(transaction);
					}
					this.ResumeLayout();
				}
			}
			catch(Exception ex)
			{
				Log.CodeError(ex.Message, ex, ConnectionDetails);
			}
			finally
			{
				// The guard is always cleared, even after a logged failure, so later refreshes are
				// not blocked.
				isRefreshingVisibility = false;
			}
		}
		#endregion

		#region Resize

		public void ResizeGrid()
		{
			// Does nothing without a registered parent and an actual parent, during another
			// resize, or after disposal has cleared the panel or manager.
			if ((currentParent == null) || (this.Parent == null) || beingResized || (contentPanel == null) || (propertyGridManager == null))
				return;

			beingResized = true;
			try
			{
				this.resizeGrid();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex.Message, ex, ConnectionDetails);
			}
			beingResized = false;
		}

		/// <summary>
		/// Sizes the control from the content height. Empty content gives a zero-height button
		/// panel and a hidden grid; otherwise the button panel is 33 high and 50 is added. The
		/// result is clamped to the parent height when that height is positive. Example: content
		/// 400 with parent 300 gives 450, clamped to 300; content 100 gives 150.
		/// </summary>
		private void resizeGrid()
		{
			int height = this.contentPanel.RefreshHeight();
			int buttonPanelHeight = 50;
			if (height == 0)
			{
				panelButtons.Height = 0;
			}
			else
			{
				panelButtons.Height = 33;
				height += buttonPanelHeight;
			}
			int width = currentParent.Width;

			if (this.Width != width)
			{
				this.Width = width;
			}
			if ((height > currentParent.Height) && (currentParent.Height > 0))
			{
				height = currentParent.Height;
			}
			// Show or Hide runs only when the height actually changes, so a zero-height grid stays
			// hidden until content appears.
			if (this.Height != height)
			{
				this.Height = height;
				if (height == 0)
				{
					this.Hide();
				}
				else
				{
					this.Show();
				}
			}
			if (currentDisplayingMode == GridDisplayingMode.TabControl)
			{
				// 55 : 50 + 5, les 5 en plus étant en dur dans le calcul du RefreshHeight() : a ne jamais modifier sans verifier le TabControlMode
				contentPanel.ForceHeight(height - 55);
				foreach (ColumnContainer container in PropertyGridManager.ColumnContainers)
				{
					container.GroupBox.ComputeLayoutInTabPage();
				}
			}
			else
			{
				// In group-box mode the scroll bar is laid out again instead.
				scrollablePanel.PerformScrollBarLayout();
			}
		}

		private void contentPanel_SizeChanged(object sender, EventArgs e)
		{
			// In tab mode every content size change resizes the whole grid.
			if (currentDisplayingMode == GridDisplayingMode.TabControl)
			{
				ResizeGrid();
			}
			else if (this.contentPanel.Width != previousContentWidth)
			{
				previousContentWidth = this.contentPanel.Width;
				// Target width for each group box: the content width minus its horizontal margin.
				int width = this.contentPanel.Width - this.contentPanel.Margin.Horizontal;

				if (currentDisplayingMode == GridDisplayingMode.TabControl)
				{
					width -= 12;
					// 12 : Largeur du TabControl
				}

				// One group box with the wrong width is enough to recompute the whole layout once.
				foreach (ColumnContainer container in PropertyGridManager.ColumnContainers)
				{
					DsetaPropertyGroupBox current = (DsetaPropertyGroupBox) container.GroupBox;
					if (current.Width != width)
					{
						contentPanel.ComputeLayout();
						break;
					}
				}
			}
		}
		#endregion

		public bool CanDisplayTabControl
		{
			// Tab mode makes sense only for a grid with height and at least two visible
			// containers.
			get { return (this.Height > 0) && (this.PropertyGridManager.VisibleColumnContainersCount > 1); }
		}

		#region TabControl mode

		public void ChangeGridMode(GridDisplayingMode mode)
		{
			// Nothing happens for the current mode or with one visible container or fewer.
			if ((mode == currentDisplayingMode) || (this.PropertyGridManager.VisibleColumnContainersCount <= 1))
				return;

			// The grid is hidden while boxes switch mode; Show sits in finally so it reappears
			// even if switching throws.
			this.Hide();
			try
			{
				foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
				{
					((DsetaPropertyGroupBox) container.GroupBox).ChangeDisplayingMode(mode);
				}
				currentDisplayingMode = mode;
				if (mode == GridDisplayingMode.TabControl)
				{
					showTabControl();
				}
				else
				{
					// Leaving tab mode turns scrolling back on, which showTabControl turned off.
					this.scrollablePanel.Scrollable = true;
					this.contentPanel.HideTabControl();
				}
			}
			finally
			{
				Show();
			}
			// Tab page layout is computed only after the grid is shown again.
			if (mode == GridDisplayingMode.TabControl)
			{
				foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
				{
					((DsetaPropertyGroupBox) container.GroupBox).ComputeLayoutInTabPage();
				}
			}
		}

		private void showTabControl()
		{
			// One tab page per container, in container order, matching the icon order from
			// refreshTabPagesImages.
			List<TabPage> tabPages = new List<TabPage>();
			foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
			{
				tabPages.Add(((DsetaPropertyGroupBox) container.GroupBox).TabPage);
			}
			this.scrollablePanel.Scrollable = false;
			contentPanel.ShowTabControl(tabPages);
			refreshTabPagesImages();
		}

		#endregion

		#region BeginUpdate / EndUpdate

		/// <summary>
		/// Sets beingResized so ResizeGrid calls are skipped until EndUpdate. With hide, the grid
		/// collapses to zero height and the content is hidden until EndUpdate(true) shows it.
		/// Without hide, layout is suspended until EndUpdate(false) resumes it.
		/// </summary>
		public void BeginUpdate(bool hide)
		{
			this.beingResized = true;
			if (hide)
			{
				Height = 0;
				this.contentPanel.Hide();
			}
			else
			{
				SuspendLayout();
			}
		}

		/// <summary>
		/// Ne peut être appelée que si un BeginUpdate(show = false) a été fait avant
		/// </summary>
		public void EndUpdate(bool show, BaseTransaction transaction)
		{
			// The show path is the full first display. Each container builds its GUI and is
			// validated, the content height is computed, and the grid plugs into its parent and
			// the commit timer. The content is shown, endInit finishes initialisation, and
			// visibility is refreshed. The other path only ends a lighter update: it clears the
			// guard before ResizeGrid so that resize actually runs.
			if (show)
			{
				this.beingResized = true;
				Form form = this.FindForm();
				foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
				{
					container.InitGui(transaction);
					container.OnColumnControlValidated(null, false, transaction);
				}
				contentPanel.RefreshHeight();

				this.plugToNewParentControl(this.Parent);
				this.plugToTransactionCommits();
				this.refreshFrequencyTimer.Enabled = true;
				if (!this.contentPanel.Visible)
				{
					this.contentPanel.Show();
				}
				this.endInit(transaction);
				foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
				{
					container.RefreshVisibility(transaction);
				}
				this.beingResized = false;
			}
			else
			{
				this.setReadonlyGroupBoxes(transaction);
				this.beingResized = false;
				this.ResumeLayout(true);
				ResizeGrid();
				if (contentPanel.TabControlMode)
				{
					refreshTabPagesImages();
				}
				this.scrollablePanel.RefreshScrollBarProperties();
			}
		}

		#endregion

		public void InitAfterLayout(BaseTransaction transaction)
		{
			this.scrollablePanel.RefreshScrollBarProperties();
			// Calling the track bar handler directly applies the restored median line to every
			// group box; it also saves the setting again.
			this.scrollablePanel_TrackBarScrolled(null, EventArgs.Empty);
			this.focusOnInsert();
			// Guard on, so ResizeGrid calls triggered below are skipped until the end of this
			// method.
			beingResized = true;
			// Disabling first makes UpdateButtons pass through enableButtonApply's
			// disabled-to-enabled branch, so Apply blinks if it becomes enabled.
			this.disableButtonApply();
			this.UpdateButtons(transaction);
			if (!this.contentPanel.Visible)
			{
				this.contentPanel.Show();
			}
			foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
			{
				container.RefreshVisibility(transaction);
			}
			this.PropertyGridManager.SetReadonlyGroupBoxes(transaction);

			beingResized = false;
		}

		/// <summary>
		/// Icons are collected in container order, the same order as the tab pages built by
		/// showTabControl.
		/// </summary>
		private void refreshTabPagesImages()
		{
			List<Image> images = new List<Image>();
			foreach (ColumnContainer container in PropertyGridManager.ColumnContainers)
			{
				images.Add(((DsetaPropertyGroupBox) container.GroupBox).Icon);
			}
			contentPanel.ChangeTabControlIcons(images);
		}

		#region Plugin : To parent Control - To transactions

		/// <summary>
		/// Moves the Resize subscription from the previous parent to the new one, so only one
		/// parent drives parent_Resize.
		/// </summary>
		private void plugToNewParentControl(Control parentControl)
		{
			if (currentParent != null)
			{
				eventsManager.Unregister(currentParent, "Resize");
			}
            currentParent = parentControl;
			eventsManager.Register(parentControl, "Resize", new EventHandler(parent_Resize));
		}

		/// <summary>
		/// Any existing timer is unsubscribed, stopped and disposed before a new one is created.
		/// The new timer is owned by components and keeps the default WinForms Interval of 100 ms.
		/// </summary>
		private void plugToTransactionCommits()
		{
			if (refreshFrequencyTimer != null)
			{
				eventsManager.Unregister(refreshFrequencyTimer, "Tick");
				refreshFrequencyTimer.Stop();
				refreshFrequencyTimer.Dispose();
			}
			refreshFrequencyTimer = new System.Windows.Forms.Timer(this.components);
			eventsManager.Register(refreshFrequencyTimer, "Tick", new EventHandler(refreshFrequencyTimer_Tick));
			refreshFrequencyTimer.Start();
		}
		#endregion

		public void Clear()
		{
			contentPanel.Clear();
		}

		public void ScrollGrid(int top, int bottom)
		{
			scrollablePanel.ScrollTo(top, bottom);
		}

		/// <summary>
		/// Applies the track bar's median line position to every group box, then saves the track
		/// bar value to user settings for the next constructor to restore.
		/// </summary>
		private void scrollablePanel_TrackBarScrolled(object sender, EventArgs e)
		{
			try
			{
				if (this.propertyGridManager != null)
				{
					int mlPosition = this.scrollablePanel.MedianLinePosition;
					foreach (ColumnContainer container in this.PropertyGridManager.ColumnContainers)
					{
						((DsetaPropertyGroupBox) container.GroupBox).ChangeMedianLine(mlPosition);
					}
					Norrizo.Ralvivia.ClientControls.Properties.Settings.Default.PropertyGridMedianLinePosition = this.scrollablePanel.TrackBarValue;
					Norrizo.Ralvivia.ClientControls.Properties.Settings.Default.Save();
				}
			}
			catch (Exception ex)
			{
				Log.CodeError(ex.Message, ex, ConnectionDetails);
			}
		}

		#region IViewDisplayer Members

		public void StopInit()
		{
			
		}

		#endregion

		#region IViewDisplayer Members


		public object GetControl()
		{
			return this;
		}

		public bool HasCache
		{
			get { return true; }
		}

		#endregion

		public bool MoveToNextMainContainer(bool forward)
		{
			return false;
		}

		#region IViewDisplayer Members

		/// <summary>
		/// A view becomes obsolete once its node is deleted.
		/// </summary>
		public bool IsObsolete
		{
			get { return this.Node.IsDeleted; }
		}

		#endregion

		#region IViewDisplayer Membres

		/// <summary>
		/// Rafraichi les icones de l'arbre, si les transactions sont plus recentes que la précédente fois.
		/// </summary>
		public void RefreshTreeViewIcons(BaseTransaction transaction)
		{
			// Only containers whose core node equals their not-deleted node refresh their icon.
			foreach (ColumnContainer container in propertyGridManager.ColumnContainers)
			{
				if (container.CoreNode == container.nodeNotDeleted)
				// Appelle le Node Not Deleted .. vu que lorsqu'une sousSubRuleSet de l'arbre est supprimée, on force
				// le rafraichissement de ses ancètres et donc pas besoin de faire le rafraichissement des descendants également.
				{
					// Réinitialise l'icone
					container.RefreshIcon(transaction);
				}
			}
		}
		#endregion

		#region Gestion des évènements

		public event EventHandler ButtonSend_Click;
		public event EventHandler ButtonCancel_Click;

		#endregion

		/// <summary>
		/// True for any undisposed grid that has a parent, whether or not it is visible.
		/// </summary>
		public bool IsCurrentlyDisplayed 
		{
			get
			{
				if (this.IsDisposed)
					return false;
				else
					return (this.Parent != null);
			}
		}

		public MessageFormDialogResult AskIfPropertyGridChangesShouldBeCanceled(string title, string message, string question)
		{
			return MessageForm.Show(this.ownerForm, title, message, question, MessageFormLevel.Question, MessageFormButtons.YesNo);
		}

		public bool IsActive
		{
			// True while any child control of the grid is active.
			get { return (this.ActiveControl != null); }
		}

		public void ReportActionOnNode()
		{
			// Each reported commit bumps the level; refreshIfNecessary refreshes once two
			// consecutive ticks see the same nonzero value.
			newRefreshLevel++;
		}

		public void SetToolTipFontSize(int value)
		{
			// Changes the font size of the tooltip shared with messageManager.
			toolTip.ChangeFontSize(value);
		}

		public void SetApplyButtonText(string text)
		{
			buttonApply.Text = text;
		}

		// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			// Event subscriptions are dropped first so no handler runs while the rest is torn
			// down.
			if (disposing == true)
			{
				eventsManager.Dispose();
				// Same lock as the timer tick, so disposing the timer does not overlap a refresh.
				lock(this)
				{
					this.Hide();
					if (refreshFrequencyTimer != null)
					{
						eventsManager.Unregister(refreshFrequencyTimer, "Tick");
						refreshFrequencyTimer.Stop();
						refreshFrequencyTimer.Dispose();
					}
				}
				if (components != null)
				{
					components.Dispose();
				}
				if (propertyGridManager != null)
				{
					propertyGridManager.Dispose();
				}
				if (messageManager != null)
				{
					this.messageManager.Dispose();
				}
				if (contentPanel != null)
				{
					// Nulling the panel makes any later ResizeGrid return early.
					contentPanel.Dispose();
					contentPanel = null;
				}
				if (this.Parent != null)
				{
					// Clearing the parent's controls removes the grid from its host as well.
					this.Parent.Controls.Clear();
				}
				if (currentParent != null)
				{
					currentParent = null;
				}
				if (toolTip != null)
				{
					toolTip.Dispose();
				}
				if (blinkerForButtonApply != null)
				{
					blinkerForButtonApply.Dispose();
				}
			}
			// The base disposal always runs, whether or not disposing is true.
			base.Dispose(disposing);
		}
	}
}
