/*
 * Shows log messages in a borderless popup near the bottom-right corner of a parent form, either
 * one at a time or as a clickable list. ShowMessages builds the form on the parent's UI thread,
 * and init shows it at half height. initTimer then grows it to full height while raising its
 * opacity, and unless the call was explicit, startClosing schedules closeTimer to shrink and
 * dispose it five seconds later. Hovering or navigating stops that countdown, adding a message
 * restarts it, and locationTimer keeps the popup following the parent. The display methods share
 * currentMessageIndex, messages and listMode, and refreshButtonsEnability clamps the index before
 * displayCurrentMessage reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Norrizo.Tools.Gui;
using System.Drawing;
using Norrizo.Tools.Common.LogTools;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization;

namespace Norrizo.Ralvivia.ClientControls
{
	public class PopupMessageForm : Form
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// DialogResult.Cancel together with the form's CancelButton lets the Escape key close the
		/// popup through the same click handler.
		/// </summary>
		private Button buttonExit;
		/// <summary>
		/// Double-clicking this icon, like clicking labelTitle, opens the details dialog through
		/// buttonShowDetails_Click.
		/// </summary>
		private Label labelLevelImage;
		private Panel panelContainer;
		private Label labelTitle;
		private Label labelCounter;
		private Button buttonNextMessage;
		private Button buttonPreviousMessage;
		private Button buttonList;
		private Panel panelMessageButtons;
		private Button buttonShowDetails;
		private Button buttonMarkRead;
		private LinkLabel linkLabelMessage;

		/// <summary>
		/// Several controls share onMouseHover, so hovering over them stops the close countdown,
		/// while only panelContainer reports MouseLeave to restart it.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PopupMessageForm));
			this.buttonExit = new Button();
			this.labelLevelImage = new Label();
			this.panelContainer = new Panel();
			this.labelTitle = new Label();
			this.labelCounter = new Label();
			this.buttonNextMessage = new Button();
			this.buttonPreviousMessage = new Button();
			this.panelMessageButtons = new Panel();
			this.buttonList = new Button();
			this.buttonShowDetails = new Button();
			this.buttonMarkRead = new Button();
			this.linkLabelMessage = new LinkLabel();
			this.panelContainer.SuspendLayout();
			this.panelMessageButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonExit
			// 
			this.buttonExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonExit.BackColor = SystemColors.Info;
			this.buttonExit.Cursor = Cursors.Hand;
			this.buttonExit.DialogResult = DialogResult.Cancel;
			this.buttonExit.FlatAppearance.BorderColor = SystemColors.Info;
			this.buttonExit.FlatAppearance.BorderSize = 0;
			this.buttonExit.FlatAppearance.MouseDownBackColor = SystemColors.Info;
			this.buttonExit.FlatAppearance.MouseOverBackColor = SystemColors.Info;
			this.buttonExit.FlatStyle = FlatStyle.Flat;
			this.buttonExit.ForeColor = SystemColors.Info;
			this.buttonExit.Image = Properties.Resources.Cancel;
			this.buttonExit.Location = new Point(340, 3);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new Size(20, 20);
			this.buttonExit.TabIndex = 0;
			this.buttonExit.UseVisualStyleBackColor = false;
			this.buttonExit.Click += new EventHandler(this.buttonExit_Click);
			// 
			// labelLevelImage
			// 
			this.labelLevelImage.BackColor = SystemColors.Info;
			this.labelLevelImage.Image = Properties.Resources.DsetaError;
			this.labelLevelImage.ImeMode = ImeMode.NoControl;
			this.labelLevelImage.Location = new Point(12, 9);
			this.labelLevelImage.Name = "labelLevelImage";
			this.labelLevelImage.Size = new Size(50, 46);
			this.labelLevelImage.TabIndex = 1;
			this.labelLevelImage.TextAlign = ContentAlignment.MiddleCenter;
			this.labelLevelImage.DoubleClick += new EventHandler(this.buttonShowDetails_Click);
			this.labelLevelImage.MouseHover += new EventHandler(this.onMouseHover);
			// 
			// panelContainer
			// 
			this.panelContainer.BackColor = SystemColors.Info;
			this.panelContainer.BorderStyle = BorderStyle.FixedSingle;
			this.panelContainer.Controls.Add(this.linkLabelMessage);
			this.panelContainer.Controls.Add(this.buttonExit);
			this.panelContainer.Controls.Add(this.labelTitle);
			this.panelContainer.Controls.Add(this.labelCounter);
			this.panelContainer.Controls.Add(this.buttonNextMessage);
			this.panelContainer.Controls.Add(this.buttonPreviousMessage);
			this.panelContainer.Controls.Add(this.panelMessageButtons);
			this.panelContainer.Dock = DockStyle.Fill;
			this.panelContainer.Location = new Point(0, 0);
			this.panelContainer.Name = "panelContainer";
			this.panelContainer.Padding = new Padding(2);
			this.panelContainer.Size = new Size(365, 127);
			this.panelContainer.TabIndex = 0;
			this.panelContainer.MouseLeave += new EventHandler(this.onMouseLeave);
			this.panelContainer.MouseHover += new EventHandler(this.onMouseHover);
			// 
			// labelTitle
			// 
			this.labelTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelTitle.AutoEllipsis = true;
			this.labelTitle.Cursor = Cursors.Hand;
			this.labelTitle.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelTitle.ForeColor = SystemColors.InfoText;
			this.labelTitle.Location = new Point(80, 10);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new Size(252, 20);
			this.labelTitle.TabIndex = 1;
			this.labelTitle.Text = "Title";
			this.labelTitle.Click += new EventHandler(this.buttonShowDetails_Click);
			this.labelTitle.MouseHover += new EventHandler(this.onMouseHover);
			// 
			// labelCounter
			// 
			this.labelCounter.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelCounter.ForeColor = SystemColors.InfoText;
			this.labelCounter.Location = new Point(7, 57);
			this.labelCounter.Name = "labelCounter";
			this.labelCounter.Size = new Size(56, 13);
			this.labelCounter.TabIndex = 3;
			this.labelCounter.Text = "1/1";
			this.labelCounter.TextAlign = ContentAlignment.MiddleCenter;
			this.labelCounter.MouseHover += new EventHandler(this.onMouseHover);
			// 
			// buttonNextMessage
			// 
			this.buttonNextMessage.BackColor = SystemColors.Info;
			this.buttonNextMessage.Cursor = Cursors.Hand;
			this.buttonNextMessage.FlatAppearance.BorderColor = SystemColors.InactiveCaptionText;
			this.buttonNextMessage.FlatAppearance.MouseDownBackColor = SystemColors.HotTrack;
			this.buttonNextMessage.FlatAppearance.MouseOverBackColor = SystemColors.InactiveCaptionText;
			this.buttonNextMessage.FlatStyle = FlatStyle.Flat;
			this.buttonNextMessage.Image = ((Image)(resources.GetObject("buttonNextMessage.Image")));
			this.buttonNextMessage.Location = new Point(37, 73);
			this.buttonNextMessage.Name = "buttonNextMessage";
			this.buttonNextMessage.Size = new Size(15, 15);
			this.buttonNextMessage.TabIndex = 5;
			this.buttonNextMessage.TabStop = false;
			this.buttonNextMessage.UseVisualStyleBackColor = false;
			this.buttonNextMessage.Click += new EventHandler(this.buttonNextMessage_Click);
			this.buttonNextMessage.MouseHover += new EventHandler(this.onMouseHover);
			// 
			// buttonPreviousMessage
			// 
			this.buttonPreviousMessage.BackColor = SystemColors.Info;
			this.buttonPreviousMessage.Cursor = Cursors.Hand;
			this.buttonPreviousMessage.FlatAppearance.BorderColor = SystemColors.InactiveCaptionText;
			this.buttonPreviousMessage.FlatAppearance.MouseDownBackColor = SystemColors.HotTrack;
			this.buttonPreviousMessage.FlatAppearance.MouseOverBackColor = SystemColors.InactiveCaptionText;
			this.buttonPreviousMessage.FlatStyle = FlatStyle.Flat;
			this.buttonPreviousMessage.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.buttonPreviousMessage.Image = ((Image)(resources.GetObject("buttonPreviousMessage.Image")));
			this.buttonPreviousMessage.Location = new Point(19, 73);
			this.buttonPreviousMessage.Name = "buttonPreviousMessage";
			this.buttonPreviousMessage.Size = new Size(15, 15);
			this.buttonPreviousMessage.TabIndex = 4;
			this.buttonPreviousMessage.TabStop = false;
			this.buttonPreviousMessage.UseVisualStyleBackColor = false;
			this.buttonPreviousMessage.Click += new EventHandler(this.buttonPreviousMessage_Click);
			this.buttonPreviousMessage.MouseHover += new EventHandler(this.onMouseHover);
			// 
			// panelMessageButtons
			// 
			this.panelMessageButtons.Controls.Add(this.buttonList);
			this.panelMessageButtons.Controls.Add(this.buttonShowDetails);
			this.panelMessageButtons.Controls.Add(this.buttonMarkRead);
			this.panelMessageButtons.Location = new Point(5, 94);
			this.panelMessageButtons.Name = "panelMessageButtons";
			this.panelMessageButtons.Size = new Size(63, 26);
			this.panelMessageButtons.TabIndex = 0;
			// 
			// buttonList
			// 
			this.buttonList.BackColor = SystemColors.Info;
			this.buttonList.Cursor = Cursors.Hand;
			this.buttonList.FlatAppearance.BorderColor = SystemColors.InactiveCaptionText;
			this.buttonList.FlatAppearance.MouseDownBackColor = SystemColors.HotTrack;
			this.buttonList.FlatAppearance.MouseOverBackColor = SystemColors.InactiveCaptionText;
			this.buttonList.FlatStyle = FlatStyle.Flat;
			this.buttonList.Image = ((Image)(resources.GetObject("buttonList.Image")));
			this.buttonList.Location = new Point(45, 4);
			this.buttonList.Name = "buttonList";
			this.buttonList.Size = new Size(15, 18);
			this.buttonList.TabIndex = 1;
			this.buttonList.TabStop = false;
			this.buttonList.UseVisualStyleBackColor = false;
			this.buttonList.Click += new EventHandler(this.buttonList_Click);
			// 
			// buttonShowDetails
			// 
			this.buttonShowDetails.BackColor = SystemColors.Info;
			this.buttonShowDetails.Cursor = Cursors.Hand;
			this.buttonShowDetails.FlatAppearance.BorderColor = SystemColors.InactiveCaptionText;
			this.buttonShowDetails.FlatAppearance.MouseDownBackColor = SystemColors.HotTrack;
			this.buttonShowDetails.FlatAppearance.MouseOverBackColor = SystemColors.InactiveCaptionText;
			this.buttonShowDetails.FlatStyle = FlatStyle.Flat;
			this.buttonShowDetails.Image = ((Image)(resources.GetObject("buttonShowDetails.Image")));
			this.buttonShowDetails.Location = new Point(24, 4);
			this.buttonShowDetails.Name = "buttonShowDetails";
			this.buttonShowDetails.Size = new Size(15, 18);
			this.buttonShowDetails.TabIndex = 1;
			this.buttonShowDetails.TabStop = false;
			this.buttonShowDetails.UseVisualStyleBackColor = false;
			this.buttonShowDetails.Click += new EventHandler(this.buttonShowDetails_Click);
			// 
			// buttonMarkRead
			// 
			this.buttonMarkRead.BackColor = SystemColors.Info;
			this.buttonMarkRead.Cursor = Cursors.Hand;
			this.buttonMarkRead.FlatAppearance.BorderColor = SystemColors.InactiveCaptionText;
			this.buttonMarkRead.FlatAppearance.MouseDownBackColor = SystemColors.HotTrack;
			this.buttonMarkRead.FlatAppearance.MouseOverBackColor = SystemColors.InactiveCaptionText;
			this.buttonMarkRead.FlatStyle = FlatStyle.Flat;
			this.buttonMarkRead.Image = ((Image)(resources.GetObject("buttonMarkRead.Image")));
			this.buttonMarkRead.Location = new Point(3, 4);
			this.buttonMarkRead.Name = "buttonMarkRead";
			this.buttonMarkRead.Size = new Size(15, 18);
			this.buttonMarkRead.TabIndex = 0;
			this.buttonMarkRead.TabStop = false;
			this.buttonMarkRead.TextAlign = ContentAlignment.TopCenter;
			this.buttonMarkRead.UseVisualStyleBackColor = false;
			this.buttonMarkRead.Click += new EventHandler(this.buttonMarkRead_Click);
			// 
			// linkLabelMessage
			// 
			this.linkLabelMessage.AutoEllipsis = true;
			this.linkLabelMessage.Location = new Point(80, 41);
			this.linkLabelMessage.Name = "linkLabelMessage";
			this.linkLabelMessage.Size = new Size(272, 75);
			this.linkLabelMessage.TabIndex = 6;
			this.linkLabelMessage.TabStop = true;
			this.linkLabelMessage.Text = "Message";
			// 
			// PopupMessageForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Black;
			this.CancelButton = this.buttonExit;
			this.ClientSize = new Size(365, 127);
			this.Controls.Add(this.labelLevelImage);
			this.Controls.Add(this.panelContainer);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "PopupMessageForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "PopupMessageForm";
			this.TopMost = true;
			this.panelContainer.ResumeLayout(false);
			this.panelMessageButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Wires the popup to its parent and manager but does not show it; init must be called
		/// afterwards with the messages. The constructor clears TopMost, which the designer sets,
		/// and ShowMessages checks IsDisposed before using the new form.
		/// </summary>
		private PopupMessageForm(Form parentForm, int displayedHeight, int displayedWidth, bool explicitCall, LogMessagesManager manager, RuleSetProcessor.INodeDisplayer nodeDisplayer)
		{
			InitializeComponent();
			this.parentForm = parentForm;
			this.displayedWidth = displayedWidth;
			// The full height that both animations grow to and shrink from is taken from the
			// form's designed height.
			this.displayedHeight = Height;
			this.explicitCall = explicitCall;
			this.manager = manager;
			this.nodeDisplayer = nodeDisplayer;

			// Remembered so locationTimer_Tick can tell when the parent has moved.
			lastParentLocation = this.parentForm.Location;

			TopMost = false;
			eventsManager = new EventsManager();
			eventsManager.Register(this.parentForm, "Deactivate", new EventHandler(parentForm_Deactivate));

			eventsManager.Register(linkLabelMessage, "LinkClicked", new LinkLabelLinkClickedEventHandler(linkLabelMessage_LinkClicked));

			initGui();
		}

		/// <summary>
		/// Each link's LinkData is read as a Guid string and passed to the node displayer. An
		/// ApplicationErrorException is shown in a message box, while any other failure, including
		/// a malformed or null Guid string, is only logged.
		/// </summary>
		private void linkLabelMessage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				if (nodeDisplayer != null)
					nodeDisplayer.DisplayNode(new Guid((string)e.Link.LinkData));
			}
			catch (Data.ApplicationErrorException err)
			{
				MessageBox.Show(
					err.Message,
					Internationalization.Properties.Resources.ErrorDisplayingNode,
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
			}
			catch (Exception err)
			{
				Log.CodeError(err);
			}
		}

		/// <summary>
		/// Disposes the popup when the parent loses activation while the manager reports the parent
		/// form as not ready.
		/// </summary>
		void parentForm_Deactivate(object sender, EventArgs e)
		{
			try
			{
				if (!manager.GuiActions.IsParentFormReady)
					Dispose();
			}
			catch (Exception err)
			{
				Log.CodeError(err);
			}
		}

		#region Gui

		private IContainer components = null;
		private ExtendedToolTip toolTip = new ExtendedToolTip(500, 5000);

		/// <summary>
		/// True while the message list replaces the title and text; buttonList_Click toggles it and
		/// displayDetailsMode resets it.
		/// </summary>
		private bool listMode = false;
		/// <summary>
		/// Maps each message to its row control while in list mode and is emptied by
		/// disposeListItems. A message can appear here only once, because Dictionary.Add throws on
		/// a duplicate key.
		/// </summary>
		private Dictionary<LogMessage, PopupMessageListItem> listItems = new Dictionary<LogMessage, PopupMessageListItem>();

		/// <summary>
		/// Derives the buttons' hover, press and border colours from the system info colour merged
		/// with black, then sets tooltips. It also hooks keyboard and wheel input on panelContainer
		/// and gives that panel focus so those events reach it.
		/// </summary>
		private void initGui()
		{
			Color bodyMouseOverColor = DrawingTools.MergeColors(SystemColors.Info, 4, Color.Black, 1);
			Color bodyMouseDownColor = DrawingTools.MergeColors(SystemColors.Info, 3, Color.Black, 2);
			Color borderColor = DrawingTools.MergeColors(SystemColors.Info, 2, Color.Black, 3);

			buttonPreviousMessage.FlatAppearance.MouseDownBackColor = bodyMouseDownColor;
			buttonPreviousMessage.FlatAppearance.MouseOverBackColor = bodyMouseOverColor;
			buttonPreviousMessage.FlatAppearance.BorderColor = borderColor;

			buttonNextMessage.FlatAppearance.MouseDownBackColor = bodyMouseDownColor;
			buttonNextMessage.FlatAppearance.MouseOverBackColor = bodyMouseOverColor;
			buttonNextMessage.FlatAppearance.BorderColor = borderColor;

			buttonList.FlatAppearance.MouseDownBackColor = bodyMouseDownColor;
			buttonList.FlatAppearance.MouseOverBackColor = bodyMouseOverColor;
			buttonList.FlatAppearance.BorderColor = borderColor;

			buttonMarkRead.FlatAppearance.MouseDownBackColor = bodyMouseDownColor;
			buttonMarkRead.FlatAppearance.MouseOverBackColor = bodyMouseOverColor;
			buttonMarkRead.FlatAppearance.BorderColor = borderColor;

			buttonShowDetails.FlatAppearance.MouseDownBackColor = bodyMouseDownColor;
			buttonShowDetails.FlatAppearance.MouseOverBackColor = bodyMouseOverColor;
			buttonShowDetails.FlatAppearance.BorderColor = borderColor;

			panelMessageButtons.BackColor = DrawingTools.MergeColors(SystemColors.Info, 9, Color.Black, 1);

			toolTip.SetToolTip(buttonPreviousMessage, Internationalization.Properties.Resources.PopupPreviousMessage);
			toolTip.SetToolTip(buttonNextMessage, Internationalization.Properties.Resources.PopupNextMessage);
			// The letters in brackets are the shortcut keys handled in onKeyDown.
			toolTip.SetToolTip(buttonList, Internationalization.Properties.Resources.PopupShowList + " (L)");
			toolTip.SetToolTip(buttonMarkRead, Internationalization.Properties.Resources.PopupMarkRead + " (R)");
			toolTip.SetToolTip(buttonShowDetails, Internationalization.Properties.Resources.PopupShowDetails);
			toolTip.SetToolTip(buttonExit, Internationalization.Properties.Resources.PopupClosePopup);

			if (parentForm != null)
				Text = parentForm.Text;

			panelContainer.Focus();

			eventsManager.Register(panelContainer, "KeyDown", new KeyEventHandler(onKeyDown));
			eventsManager.Register(panelContainer, "MouseWheel", new MouseEventHandler(onMouseWheel));
		}

		#endregion

		#region Embed forms

		/// <summary>
		/// Set once the close animation has started shrinking; while it is true startClosing does
		/// nothing, and endClosing clears it.
		/// </summary>
		private bool closing = false;

		private List<LogMessage> messages = new List<LogMessage>();
		/// <summary>
		/// Messages marked read during this popup's life; used to disable the mark-read button and
		/// to flag rows in list mode.
		/// </summary>
		private List<LogMessage> justReadMessages = new List<LogMessage>();
		/// <summary>
		/// Position in messages of the shown message, kept between 0 and Count - 1 by
		/// refreshButtonsEnability, or -1 when the list is empty.
		/// </summary>
		private Int32 currentMessageIndex = 0;
		private EventsManager eventsManager = null;
		/// <summary>
		/// Owns the click handlers of the list rows and is recreated each time list mode is
		/// entered.
		/// </summary>
		private EventsManager listModeEventsManager = null;

		/// <summary>
		/// Starts at the newest message, at half the full height and at zero opacity, so initTimer
		/// can grow the popup and fade it in. The parent is activated before Show(parentForm) makes
		/// the popup a window owned by it.
		/// </summary>
		private void init(List<LogMessage> messages)
		{
			this.messages = messages;
			currentMessageIndex = messages.Count - 1;

			Width = displayedWidth;
			Height = displayedHeight / 2;

			Opacity = 0;
			panelContainer.Focus();
			refreshLocation();
			refreshButtonsEnability();

			displayCurrentMessage();

			// The index is now the last message, so only Previous can be enabled.
			buttonNextMessage.Enabled = false;
			buttonPreviousMessage.Enabled = messages.Count > 1;

			parentForm.Activate();
			Show(parentForm);
			startInitTimer();
		}

		/// <summary>
		/// When called off the parent's UI thread, it re-enters itself through Invoke on that
		/// thread and returns the result. The messages are copied into a new list, so later changes
		/// to the caller's sequence do not reach the popup. It returns null if the new form is
		/// already disposed.
		/// </summary>
		public static PopupMessageForm ShowMessages(Form parentForm, IEnumerable<LogMessage> messages, bool explicitCall, LogMessagesManager manager, RuleSetProcessor.INodeDisplayer nodeDisplayer)
		{
			if (parentForm != null && parentForm.InvokeRequired)
				return (PopupMessageForm)parentForm.Invoke(
					new ShowMessagesDelegate(ShowMessages),
					parentForm,
					messages,
					explicitCall,
					manager,
					nodeDisplayer
					);
			else
			{
				PopupMessageForm form = new PopupMessageForm(parentForm, 115, 365, explicitCall, manager, nodeDisplayer);
				if (form.IsDisposed)
					return null;
				form.init(new List<LogMessage>(messages));

				return form;
			}
		}

		/// <summary>
		/// Appends a message. Outside list mode the view jumps to the new message; in list mode a
		/// row is added and the selection stays. A running close countdown is restarted with the
		/// five-second delay, but once shrinking has begun, closing blocks that restart.
		/// </summary>
		public void AddMessage(LogMessage newMessage)
		{
			messages.Add(newMessage);
			if (listMode)
			{
				PopupMessageListItem item = new PopupMessageListItem(newMessage);
				GridPanelRow row = gridPanel.AddEmptyRow();
				row.Init(item);
				row.EndInit();
				gridPanel.RefreshHeight();
				listModeEventsManager.Register(item, "Click", new EventHandler(listItem_Click));
				listModeEventsManager.Register(item, "DoubleClick", new EventHandler(listItem_DoubleClick));

				listItems.Add(newMessage, item);
			}
			else
				currentMessageIndex = messages.Count - 1;

			displayCurrentMessage();
			refreshButtonsEnability();
			labelCounter.Text = String.Format("{0}/{1}", currentMessageIndex + 1, messages.Count);
			if (closeTimer != null)
				startClosing(true);
		}
	 
		#endregion

		#region Initialization

		/// <summary>
		/// Grows the popup in 50 ms steps.
		/// </summary>
		private Timer initTimer;
		/// <summary>
		/// Waits out the delay, then shrinks the popup in 50 ms steps.
		/// </summary>
		private Timer closeTimer;
		/// <summary>
		/// Checks the parent's position every 500 ms.
		/// </summary>
		private Timer locationTimer;

		private Form parentForm;
		private Point lastParentLocation;
		private Int32 displayedHeight;
		private Int32 displayedWidth;
		/// <summary>
		/// When true, the popup never starts its own close after growing or when the mouse leaves.
		/// </summary>
		private Boolean explicitCall;
		private LogMessagesManager manager;
		private RuleSetProcessor.INodeDisplayer nodeDisplayer;

		/// <summary>
		/// Cancels any running grow or close animation before starting a new grow timer, and starts
		/// following the parent's position.
		/// </summary>
		private void startInitTimer()
		{
			disposeInitTimer();
			disposeCloseTimer();
			startMonitoringParent();

			initTimer = new Timer();
			initTimer.Interval = 50;
			eventsManager.Register(initTimer, "Tick", new EventHandler(initTimer_Tick));

			initTimer.Start();
		}

		private void initTimer_Tick(object sender, EventArgs e)
		{
			lock (this)
			{
				try
				{
					if (IsDisposed)
						disposeInitTimer();
					else if (initTimer != null && Height < displayedHeight)
					{
						// Each tick closes a quarter of the gap, using integer division: with a
						// full height of 127, 63 becomes 79, then 91. Near the top the division
						// stops making progress, for example at 124, where (372 + 127) / 4 is 124,
						// so the height is set straight to full to end the loop.
						Int32 newHeight = (3 * Height + displayedHeight) / 4;
						if (Height == newHeight)
							Height = displayedHeight;
						else
							Height = newHeight;

						refreshOpacity();
						refreshLocation();
					}
					else
					{
						// Growing is finished; only popups not opened explicitly schedule their
						// own close after the delay.
						disposeInitTimer();
						if (!explicitCall)
							startClosing(true);
					}
				}
				catch (Exception err)
				{
					Log.CodeError(err);
				}
			}
		}

		private void disposeInitTimer()
		{
			lock (this)
				if (initTimer != null)
				{
					initTimer.Stop();
					initTimer.Dispose();
					initTimer = null;
				}
		}

		/// <summary>
		/// Does nothing once shrinking has begun or the form is disposed. A delayed close leaves
		/// initTimer running and waits five seconds before its first tick, while an immediate close
		/// stops growth as well. The height is reset to full, so shrinking always starts from the
		/// top.
		/// </summary>
		private void startClosing(Boolean delayClosing)
		{
			if (!closing && !IsDisposed)
			{
				if (!delayClosing)
					disposeInitTimer();
				disposeCloseTimer();

				Height = displayedHeight;

				closeTimer = new Timer();
				if (delayClosing)
					closeTimer.Interval = 5000;
				else
					closeTimer.Interval = 50;
				eventsManager.Register(closeTimer, "Tick", new EventHandler(closeTimer_Tick));

				closeTimer.Start();
			}
		}

		/// <summary>
		/// Cancels a pending or running close and lets startClosing run again; the current height
		/// is left as it is.
		/// </summary>
		private void endClosing()
		{
			closing = false;
			disposeCloseTimer();
		}

		private void closeTimer_Tick(object sender, EventArgs e)
		{
			lock (this)
			{
				try
				{
					// The step grows as the popup shrinks. With a full height of 127, a height of
					// 127 would stay 127, so Math.Min forces at least one pixel. A height of 100
					// drops to 79, 79 drops to 43, and 43 computes to -20, which ends the
					// animation.
					Int32 newHeight = Height - (displayedHeight - (3 * Height + displayedHeight) / 4);

					newHeight = Math.Min(Height - 1, newHeight);

					if (IsDisposed)
						disposeCloseTimer();
					else if (closeTimer != null && newHeight > 0)
					{
						// The first tick after the five-second delay switches to the fast interval
						// and sets closing, so startClosing ignores further calls until endClosing
						// runs.
						if (closeTimer.Interval != 50)
						{
							closing = true;
							closeTimer.Interval = 50;
						}
						Height = newHeight;
						refreshOpacity();
						refreshLocation();
					}
					else
					{
						// Fully shrunk or timer gone: activation goes back to the parent and the
						// popup disposes itself.
						parentForm.Activate();
						Dispose(true);
					}
				}
				catch (Exception err)
				{
					Log.CodeError(err);
				}
			}
		}

		private void disposeCloseTimer()
		{
			lock (this)
				if (closeTimer != null)
				{
					closeTimer.Stop();
					closeTimer.Dispose();
					closeTimer = null;
				}
		}

		private void startMonitoringParent()
		{
			disposeLocationTimer();
			locationTimer = new Timer();
			locationTimer.Interval = 500;
			eventsManager.Register(locationTimer, "Tick", new EventHandler(locationTimer_Tick));

			locationTimer.Start();
		}

		private void locationTimer_Tick(object sender, EventArgs e)
		{
			lock (this)
			{
				try
				{
					// Repositions only when the parent has moved since the last check.
					if (!IsDisposed && parentForm.Location != lastParentLocation)
					{
						lastParentLocation = parentForm.Location;
						refreshLocation();
					}
				}
				catch (Exception err)
				{
					Log.CodeError(err);
				}
			}
		}

		private void disposeLocationTimer()
		{
			lock (this)
				if (locationTimer != null)
				{
					locationTimer.Stop();
					locationTimer.Dispose();
					locationTimer = null;
				}
		}

		#endregion

		#region Gui refreshing

		/// <summary>
		/// Does nothing when the index is out of range, as with an empty list. In list mode it
		/// selects the matching row and moves gridPanel vertically to keep that row within
		/// panelContainer.
		/// </summary>
		private void displayCurrentMessage()
		{
			if (currentMessageIndex < 0 || currentMessageIndex >= messages.Count)
				return;

			labelCounter.Text = String.Format("{0}/{1}", currentMessageIndex + 1, messages.Count);

			LogMessage currentMessageIndexMessage = messages[currentMessageIndex];
			buttonMarkRead.Enabled = !justReadMessages.Contains(currentMessageIndexMessage);

			if (listMode)
				foreach (LogMessage message in listItems.Keys)
				{
					PopupMessageListItem item = listItems[message];
					if (Object.Equals(currentMessageIndexMessage, message))
					{
						item.Selected = true;
						// A row above the visible area is brought down so its top sits 2 pixels
						// inside the panel.
						if (item.Parent.Top + gridPanel.Top < 0)
							gridPanel.Location = new Point(gridPanel.Left, 2 - item.Parent.Top);
						else if (item.Parent.Bottom + item.Parent.Height + gridPanel.Top > panelContainer.Bottom)
						{
							Int32 newTop = Math.Min(panelContainer.Bottom - item.Parent.Bottom, 2);
							gridPanel.Location = new Point(gridPanel.Left, newTop);
						}
					}
					else
						item.Selected = false;
				}

			// The title label shows the title without link markup. The message label rebuilds its
			// text and clickable links from scratch, with the title prefixed when there is one.
			labelTitle.Text = Log.RemoveLink(currentMessageIndexMessage.Title);
			linkLabelMessage.Text = "";
			linkLabelMessage.Links.Clear();
			if (!String.IsNullOrEmpty(currentMessageIndexMessage.Title))
				LogTreeView.AppendTextWithHyperlinks(linkLabelMessage, currentMessageIndexMessage.Title + " : " + Environment.NewLine);
			LogTreeView.AppendTextWithHyperlinks(linkLabelMessage, currentMessageIndexMessage.Message);

			// The level selects the icon, and an empty title is replaced by the level's name.
			switch (currentMessageIndexMessage.Level)
			{
				case LogLevel.Warning:
					labelLevelImage.Image = Properties.Resources.Warning;
					if (String.IsNullOrEmpty(currentMessageIndexMessage.Title))
						labelTitle.Text = Internationalization.Properties.Resources.InformationLevelWarning;
					break;
				case LogLevel.Error:
					labelLevelImage.Image = Properties.Resources.DsetaError;
					if (String.IsNullOrEmpty(currentMessageIndexMessage.Title))
						labelTitle.Text = Internationalization.Properties.Resources.InformationLevelError;
					break;
				case LogLevel.CodeError:
					labelLevelImage.Image = Properties.Resources.CodeError;
					if (String.IsNullOrEmpty(currentMessageIndexMessage.Title))
						labelTitle.Text = Internationalization.Properties.Resources.InternalErrorTitle;
					break;
				case LogLevel.Information:
				default:
					labelLevelImage.Image = Properties.Resources.Info;
					if (String.IsNullOrEmpty(currentMessageIndexMessage.Title))
						labelTitle.Text = Internationalization.Properties.Resources.InformationLevelInformation;
					break;
			}
		}

		/// <summary>
		/// endClosing runs first so that navigating keeps the popup open. The index may step past
		/// either end; refreshButtonsEnability clamps it before displayCurrentMessage reads it, so
		/// with three messages at index 2, Next gives 3, which is clamped back to 2.
		/// </summary>
		private void displayNextMessage()
		{
			endClosing();
			currentMessageIndex++;
			refreshButtonsEnability();
			displayCurrentMessage();
		}

		private void displayPreviousMessage()
		{
			endClosing();
			currentMessageIndex--;
			refreshButtonsEnability();
			displayCurrentMessage();
		}

		/// <summary>
		/// Besides updating the buttons, it clamps currentMessageIndex, so callers may increment or
		/// decrement freely. The list button stays enabled in list mode so that mode can be left
		/// even with one message, and Enabled is assigned only when it changes.
		/// </summary>
		private void refreshButtonsEnability()
		{
			buttonList.Enabled = listMode || messages.Count > 1;

			Boolean previousButtonEnabled = messages.Count > 1;
			Boolean nextButtonEnabled = messages.Count > 1;
			if (currentMessageIndex <= 0)
			{
				currentMessageIndex = 0;
				previousButtonEnabled = false;
			}
			if (currentMessageIndex >= messages.Count - 1)
			{
				currentMessageIndex = messages.Count - 1;
				nextButtonEnabled = false;
			}
			if (buttonPreviousMessage.Enabled != previousButtonEnabled)
				buttonPreviousMessage.Enabled = previousButtonEnabled;
			if (buttonNextMessage.Enabled != nextButtonEnabled)
				buttonNextMessage.Enabled = nextButtonEnabled;
		}

		/// <summary>
		/// Reports the message to the manager, flags its row if listed, records it once in
		/// justReadMessages and disables the mark-read button.
		/// </summary>
		private void tagCurrentMessageAsRead()
		{
			if (currentMessageIndex >= 0 && currentMessageIndex < messages.Count)
			{
				LogMessage currentMessage = messages[currentMessageIndex];
				manager.ReadMessage(currentMessage);
				if (listItems.ContainsKey(currentMessage))
					listItems[currentMessage].HasBeenRead = true;
				if (!justReadMessages.Contains(currentMessage))
					justReadMessages.Add(currentMessage);
				buttonMarkRead.Enabled = false;
			}
		}

		/// <summary>
		/// Exists only in list mode; displayListMode creates it and disposeListItems disposes it.
		/// </summary>
		GridPanel gridPanel = null;

		private void buttonNextMessage_Click(object sender, EventArgs e)
		{
			try
			{
				displayNextMessage();
			}
			catch (Exception err)
			{
				Log.CodeError(err);
			}
		}

		private void buttonPreviousMessage_Click(object sender, EventArgs e)
		{
			try
			{
				displayPreviousMessage();
			}
			catch (Exception err)
			{
				Log.CodeError(err);
			}
		}

		private void buttonList_Click(object sender, EventArgs e)
		{
			try
			{
				listMode = !listMode;
				if (listMode)
					displayListMode();
				else
					displayDetailsMode();
			}
			catch (Exception err)
			{
				Log.CodeError(err);
			}
		}

		/// <summary>
		/// Marks the current message read and moves to the next one unless it is the last.
		/// </summary>
		private void buttonMarkRead_Click(object sender, EventArgs e)
		{
			try
			{
				tagCurrentMessageAsRead();
				if (currentMessageIndex + 1 < messages.Count)
					displayNextMessage();
			}
			catch (Exception err)
			{
				Log.CodeError(err);
			}
		}

		/// <summary>
		/// Message delivery is suspended while the details dialog is shown and resumed in finally,
		/// even on failure. The popup hides, converts the log level to a MessageFormLevel, and
		/// disposes itself after MessageForm.Show returns.
		/// </summary>
		private void buttonShowDetails_Click(object sender, EventArgs e)
		{
			manager.SuspendMessages();
			try
			{
				tagCurrentMessageAsRead();
				Hide();

				LogMessage currentMessage = messages[currentMessageIndex];
				MessageFormLevel level = MessageFormLevel.Information;
				if (currentMessage.Level == LogLevel.Error)
					level = MessageFormLevel.Error;
				else if (currentMessage.Level == LogLevel.Warning)
					level = MessageFormLevel.Warning;
				else if (currentMessage.Level == LogLevel.CodeError)
					level = MessageFormLevel.CodeError;

				Data.NodeSet nodeSet = null;
				if (nodeDisplayer != null)
					nodeSet = nodeDisplayer.NodeSet;

				String text = "";
				if (!String.IsNullOrEmpty(currentMessage.Title))
					text = currentMessage.Title + " : " + Environment.NewLine;
				text += currentMessage.Message;

				MessageForm.Show(parentForm, labelTitle.Text, text, null, nodeSet, nodeDisplayer, level, new CustomButtons("Ok"));
				Dispose(true);
			}
			catch (Exception err)
			{
				Log.CodeError(err);
			}
			finally
			{
				manager.ResumeMessages();
			}
		}

		private void buttonExit_Click(object sender, EventArgs e)
		{
			try
			{
				parentForm.Activate();
				Dispose(true);
			}
			catch (Exception err)
			{
				Log.CodeError(err);
			}
		}

		/// <summary>
		/// The clicked item's position among listItems.Values becomes the message index. Both
		/// displayListMode and AddMessage add items in message order.
		/// </summary>
		private void listItem_Click(object sender, EventArgs e)
		{
			try
			{
				Int32 index = 0;
				foreach (PopupMessageListItem item in listItems.Values)
				{
					if (Object.Equals(sender, item))
					{
						currentMessageIndex = index;
						break;
					}
					index++;
				}
				refreshButtonsEnability();
				displayCurrentMessage();
				panelContainer.Focus();
			}
			catch (Exception err)
			{
				Log.CodeError(err);
			}
		}

		private void listItem_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				displayDetailsMode();
			}
			catch (Exception err)
			{
				Log.CodeError(err);
			}
		}

		private void onMouseHover(object sender, EventArgs e)
		{
			try
			{
				endClosing();
			}
			catch (Exception err)
			{
				Log.CodeError(err);
			}
		}

		/// <summary>
		/// Restarts the delayed close only after growing has finished, and only for popups not
		/// opened explicitly.
		/// </summary>
		private void onMouseLeave(object sender, EventArgs e)
		{
			try
			{
				if (initTimer == null && !explicitCall)
					startClosing(true);
			}
			catch (Exception err)
			{
				Log.CodeError(err);
			}
		}

		/// <summary>
		/// The switch matches KeyData, so L and R act only when pressed without modifiers. Ctrl+C
		/// is checked separately and copies the title and the plain message text.
		/// </summary>
		private void onKeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				switch (e.KeyData)
				{
					case Keys.Right:
					case Keys.Down:
						displayNextMessage();
						break;
					case Keys.Left:
					case Keys.Up:
						displayPreviousMessage();
						break;
					case Keys.Return:
					case Keys.Space:
						if (listMode)
							displayDetailsMode();
						else
							buttonShowDetails.PerformClick();
						break;
					case Keys.L:
						buttonList.PerformClick();
						break;
					case Keys.R:
						buttonMarkRead.PerformClick();
						break;
				}

				if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
					Clipboard.SetText("Title = " + labelTitle.Text + Environment.NewLine + "Message = " + linkLabelMessage.Text);
			}
			catch (Exception err)
			{
				Log.CodeError(err);
			}
		}

		/// <summary>
		/// Scrolling down, which gives a negative delta, moves to the next message.
		/// </summary>
		private void onMouseWheel(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Delta < 0)
					displayNextMessage();
				else
					displayPreviousMessage();
			}
			catch (Exception err)
			{
				Log.CodeError(err);
			}
		}

		/// <summary>
		/// Returns focus to panelContainer whenever the popup is activated, so keyboard and wheel
		/// input keep arriving.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			panelContainer.Focus();
			base.OnActivated(e);
		}

		/// <summary>
		/// Replaces the title and message with a GridPanel holding one row per message, placed at
		/// the title's position and width. Any previous list-mode handlers are disposed first, each
		/// row takes its read flag from justReadMessages, and displayCurrentMessage then selects
		/// the current row.
		/// </summary>
		private void displayListMode()
		{
			linkLabelMessage.Hide();
			labelTitle.Hide();
			gridPanel = new GridPanel();
			gridPanel.BackColor = panelContainer.BackColor;
			if (listModeEventsManager != null)
				listModeEventsManager.Dispose();
			listModeEventsManager = new EventsManager();
			foreach (LogMessage message in messages)
			{
				PopupMessageListItem item = new PopupMessageListItem(message);
				item.HasBeenRead = justReadMessages.Contains(message);
				GridPanelRow row = gridPanel.AddEmptyRow();
				row.Init(item);
				listModeEventsManager.Register(item, "Click", new EventHandler(listItem_Click));
				listModeEventsManager.Register(item, "DoubleClick", new EventHandler(listItem_DoubleClick));

				listItems.Add(message, item);
			}

			panelContainer.Controls.Add(gridPanel);
			gridPanel.Location = labelTitle.Location;
			gridPanel.Width = labelTitle.Width;
			gridPanel.EndInit();
			gridPanel.RefreshHeight();
			displayCurrentMessage();
		}

		/// <summary>
		/// Sets listMode itself because double-click and Enter reach it without going through
		/// buttonList_Click.
		/// </summary>
		private void displayDetailsMode()
		{
			listMode = false;
			disposeListItems();
			displayCurrentMessage();
			linkLabelMessage.Show();
			labelTitle.Show();
		}

		/// <summary>
		/// Row handlers are released before the rows and the grid; listItems is emptied only when a
		/// grid exists.
		/// </summary>
		private void disposeListItems()
		{
			if (listModeEventsManager != null)
			{
				listModeEventsManager.Dispose();
				listModeEventsManager = null;
			}
			if (gridPanel != null)
			{
				foreach (PopupMessageListItem item in listItems.Values)
					item.Dispose();
				listItems.Clear();
				gridPanel.Dispose();
				gridPanel = null;
			}
		}

		#endregion

		#region Refresh location and opacity

		private void refreshLocation()
		{
			Int32 left = DrawingTools.NormalizeLeftBound(parentForm.Right - displayedWidth, this) - 8;
			Int32 top = DrawingTools.NormalizeTopBound(parentForm.Bottom - Height, this) - 30;

			Location = new Point(left, top);
		}

		private void refreshOpacity()
		{
			Opacity = (double)Height / displayedHeight - 0.15;
		}

		#endregion

		#region Destructors

		/// <summary>
		/// Runs with disposing false, so only the base form's cleanup happens.
		/// </summary>
		~PopupMessageForm()
		{
			Dispose(false);
		}

		/// <summary>
		/// Under the same lock the timer handlers take, disposes the base form first, then the
		/// event managers, all three timers, list rows, message lists and tooltip.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			lock (this)
			{
				base.Dispose(disposing);

				if (disposing)
				{
					if (components != null)
						components.Dispose();

					if (eventsManager != null)
					{
						eventsManager.Dispose();
						eventsManager = null;
					}
					if (listModeEventsManager != null)
					{
						listModeEventsManager.Dispose();
						listModeEventsManager = null;
					}

					disposeInitTimer();
					disposeCloseTimer();
					disposeLocationTimer();

					disposeListItems();

					messages.Clear();
					justReadMessages.Clear();

					if (toolTip != null)
					{
						toolTip.Dispose();
						toolTip = null;
					}
				}
			}
		}

		#endregion
        
        #region ShowMessages delegate

		/// <summary>
		/// Matches the signature of ShowMessages so that method can be passed to Control.Invoke.
		/// </summary>
		private delegate PopupMessageForm ShowMessagesDelegate(Form parentForm, IEnumerable<LogMessage> messages, bool explicitCall, LogMessagesManager manager, RuleSetProcessor.INodeDisplayer nodeDisplayer);

		#endregion
	}
}
