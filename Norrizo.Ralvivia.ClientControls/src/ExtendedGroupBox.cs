/*
 * Builds a collapsible box from a header panel (collapse button, icon, caption) docked above a
 * GridPanel of rows. The box's own height is kept equal to header plus rows plus a margin.
 * Collapsing hides the rows and recomputes that height. Font and icon size changes re-run
 * refreshHeaderLayout. Derived types can call createTabPage to move the rows into a TabPage, so
 * that the box keeps only its header, and removeTabPage to move them back. The constructor leaves
 * the rows in BeginInit, so EndInit must be called to finish them and size the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientControls
{
	/// <summary>
	/// Collapsible group box of the property grid: a header (icon, caption, collapse button) above
	/// a GridPanel holding the rows. In tab control mode the rows move into the box's TabPage.
	/// </summary>
	public class ExtendedGroupBox : UserControl
	{
		#region Members
		/// <summary>
		/// Spacing used between the header items and added once below the rows in RefreshHeight.
		/// </summary>
		private const int headerMargin = 5;

		private readonly Panel headerPanel = new Panel();
		private readonly PictureBox iconBox = new PictureBox();
		private readonly Label headerLabel = new Label();
		private readonly Button collapseButton = new Button();
		private readonly GridPanel contentPanel = new GridPanel();

		/// <summary>
		/// Non-null exactly while the box is in tab control mode.
		/// </summary>
		private TabPage tabPage = null;
		/// <summary>
		/// Null means the tab page text follows Header.
		/// </summary>
		private string headerShort = null;
		private bool isCollapsed = false;
		private bool readOnly = false;

		protected int iconSize = 16;
		protected bool isScrollable = true;
		protected bool forceToBeVisible = false;
		#endregion

		/// <summary>
		/// Raised when the focus enters the box's tab page (tab control mode).
		/// </summary>
		public event EventHandler TabPageEnterEvent;

		public ExtendedGroupBox()
		{
			iconBox.SizeMode = PictureBoxSizeMode.StretchImage;
			headerLabel.AutoEllipsis = true;
			headerLabel.TextAlign = ContentAlignment.MiddleLeft;
			collapseButton.FlatStyle = FlatStyle.Flat;
			collapseButton.Text = "-";
			collapseButton.Click += new EventHandler(collapseButton_Click);
			headerPanel.Controls.Add(collapseButton);
			headerPanel.Controls.Add(iconBox);
			headerPanel.Controls.Add(headerLabel);
			headerPanel.Dock = DockStyle.Top;
			contentPanel.Dock = DockStyle.Top;
			// Docking runs from the last added control back to the first, so headerPanel, added
			// after contentPanel, takes the top and the rows dock below it.
			this.Controls.Add(contentPanel);
			this.Controls.Add(headerPanel);
			// Paired with contentPanel.EndInit in EndInit.
			contentPanel.BeginInit();
			refreshHeaderLayout();
		}

		private void collapseButton_Click(object sender, EventArgs e)
		{
			// Toggles the state without a transaction.
			Collapse(!isCollapsed, null);
		}

		#region Content
		public GridPanel ContentPanel
		{
			get { return contentPanel; }
		}

		public virtual void EndInit(BaseTransaction transaction)
		{
			contentPanel.EndInit();
			// The rows only know their height after EndInit, so the box is sized here.
			RefreshHeight();
		}

		public bool IsCollapsed
		{
			get { return isCollapsed; }
		}

		public virtual void Collapse(bool collapse, BaseTransaction transaction)
		{
			isCollapsed = collapse;
			// "+" marks a collapsed box whose button will expand it.
			collapseButton.Text = collapse ? "+" : "-";
			contentPanel.Visible = !collapse;
			RefreshHeight();
		}

		/// <summary>
		/// Sets the height to the header's plus the rows' (none when collapsed), plus 5.
		/// </summary>
		public void RefreshHeight()
		{
			// Example: header 26, rows 100 give 26 + 100 + 5 = 131; collapsed or in tab mode it is
			// 26 + 0 + 5 = 31.
			int contentHeight = (isCollapsed || TabControlMode) ? 0 : contentPanel.RefreshHeight();
			this.Height = headerPanel.Height + contentHeight + headerMargin;
		}

		public virtual bool ReadOnly
		{
			get { return readOnly; }
		}

		public virtual void SetReadOnly(bool value, BaseTransaction transaction)
		{
			readOnly = value;
		}
		#endregion

		#region Header
		public string Header
		{
			get { return headerLabel.Text; }
			set
			{
				headerLabel.Text = value;
				// The tab text follows Header only while no short header was given.
				if (tabPage != null && headerShort == null)
					tabPage.Text = value;
			}
		}

		public string HeaderShort
		{
			set
			{
				headerShort = value;
				// A short header always wins for the tab text once set.
				if (tabPage != null)
					tabPage.Text = value;
			}
		}

		public Font HeaderFont
		{
			get { return headerLabel.Font; }
		}

		public Image Icon
		{
			get { return iconBox.Image; }
			set { iconBox.Image = value; }
		}

		public void SetIconToolTip(MessageManager messageManager, string caption)
		{
			messageManager.SetToolTip(iconBox, caption);
		}

		public virtual void SetIconSize(int value)
		{
			iconSize = value;
			refreshHeaderLayout();
		}

		public void SetFontStyle(FontStyle fontStyle)
		{
			// Each font setter builds a new Font and re-lays out the header, since the font height
			// can change the header height.
			headerLabel.Font = new Font(headerLabel.Font, fontStyle);
			refreshHeaderLayout();
		}

		public void SetFontFamily(FontFamily value)
		{
			headerLabel.Font = new Font(value, headerLabel.Font.Size, headerLabel.Font.Style);
			refreshHeaderLayout();
		}

		public void SetFontSize(int value)
		{
			headerLabel.Font = new Font(headerLabel.Font.FontFamily, value, headerLabel.Font.Style);
			refreshHeaderLayout();
		}

		/// <summary>
		/// Places the collapse button, the icon and the caption on one line as high as the icon.
		/// </summary>
		protected void refreshHeaderLayout()
		{
			// Example: icon 16, font height 13 give max(16, 13) + 10 = 26; button at x 5, y 5;
			// icon at x 26, y 5; caption at x 47 with width panel width - 42 - 10.
			int height = Math.Max(iconSize, headerLabel.Font.Height) + 2 * headerMargin;
			headerPanel.Height = height;
			// The collapse button is always 16 by 16, centered in the header height.
			collapseButton.SetBounds(headerMargin, (height - 16) / 2, 16, 16);
			iconBox.SetBounds(collapseButton.Right + headerMargin, (height - iconSize) / 2, iconSize, iconSize);
			headerLabel.SetBounds(iconBox.Right + headerMargin, 0, Math.Max(headerPanel.Width - iconBox.Right - 2 * headerMargin, 0), height);
			// Anchored left and right so the caption widens with the panel.
			headerLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
		}
		#endregion

		#region TabControl mode
		public TabPage TabPage
		{
			get { return tabPage; }
		}

		public bool TabControlMode
		{
			get { return tabPage != null; }
		}

		/// <summary>
		/// Moves the rows into a new tab page, with the given control above them.
		/// </summary>
		protected void createTabPage(Control headerControl)
		{
			// The tab title prefers the short header over the caption.
			tabPage = new TabPage(headerShort ?? headerLabel.Text);
			// Passes the page's Enter on as TabPageEnterEvent, with the box as sender.
			tabPage.Enter += delegate { if (TabPageEnterEvent != null) TabPageEnterEvent(this, EventArgs.Empty); };
			this.Controls.Remove(contentPanel);
			contentPanel.Dock = DockStyle.Fill;
			// The rows are shown in the page even when the box was collapsed.
			contentPanel.Visible = true;
			tabPage.Controls.Add(contentPanel);
			if (headerControl != null)
			{
				// Added after the Fill rows, so it is docked first and sits above them.
				headerControl.Dock = DockStyle.Top;
				tabPage.Controls.Add(headerControl);
			}
			tabPage.AutoScroll = true;
			// In tab mode the box's height drops to header plus margin.
			RefreshHeight();
		}

		/// <summary>
		/// Takes the rows back from the tab page and drops the page.
		/// </summary>
		protected void removeTabPage()
		{
			// Needs a current tab page; the rows are taken out first so they are not disposed
			// along with the page.
			tabPage.Controls.Remove(contentPanel);
			contentPanel.Dock = DockStyle.Top;
			// Restores the visibility that the collapsed state calls for.
			contentPanel.Visible = !isCollapsed;
			this.Controls.Add(contentPanel);
			// Index 0 makes the rows dock after the header, so they sit below it again.
			this.Controls.SetChildIndex(contentPanel, 0);
			tabPage.Dispose();
			tabPage = null;
			RefreshHeight();
		}

		public void SetTabPageVisibility(bool visible)
		{
			if (tabPage != null)
				tabPage.Visible = visible;
		}

		public void ComputeLayoutInTabPage()
		{
			if (tabPage != null)
			{
				contentPanel.RefreshHeight();
				// Heights are refreshed before the layout is computed from them.
				contentPanel.ComputeLayout();
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// The tab page is not among the box's own controls, so it is disposed here explicitly.
			if (disposing && tabPage != null)
			{
				tabPage.Dispose();
				tabPage = null;
			}
			base.Dispose(disposing);
		}
	}
}
