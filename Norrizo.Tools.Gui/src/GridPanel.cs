using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Panel stacking rows from top to bottom; each row holds a header control left of the median
	/// line (a percentage of the width) and its main control right of it. In tab control mode the
	/// rows are hidden and given tab pages are shown instead.
	/// </summary>
	public class GridPanel : Panel, ISupportInitialize
	{
		private readonly List<GridPanelRow> rows = new List<GridPanelRow>();
		private readonly int rowSpacing;
		private int medianPosition = 50;
		private TabControl tabControl;

		public event EventHandler MedianPositionChangedEvent;

		public GridPanel() : this(2)
		{
		}

		public GridPanel(int rowSpacing)
		{
			this.rowSpacing = rowSpacing;
		}

		/// <summary>
		/// Position of the median line, in percent of the width.
		/// </summary>
		public int MedianPosition
		{
			get { return medianPosition; }
			set
			{
				medianPosition = Math.Max(0, Math.Min(100, value));
				ComputeLayout();
				if (MedianPositionChangedEvent != null)
					MedianPositionChangedEvent(this, EventArgs.Empty);
			}
		}

		public bool TabControlMode
		{
			get { return tabControl != null; }
		}

		public GridPanelRow AddEmptyRow()
		{
			GridPanelRow row = new GridPanelRow(this);
			rows.Add(row);
			this.Controls.Add(row);
			return row;
		}

		public void Clear()
		{
			foreach (GridPanelRow row in rows)
				row.Dispose();
			rows.Clear();
			HideTabControl();
		}

		/// <summary>
		/// Places the rows one under the other and sets the panel height to theirs; returns it.
		/// </summary>
		public int RefreshHeight()
		{
			if (TabControlMode)
				return this.Height;
			int top = 0;
			foreach (GridPanelRow row in rows)
			{
				if (!row.Visible)
					continue;
				row.Location = new Point(0, top);
				row.Width = this.ClientSize.Width;
				row.LayoutRow();
				top += row.Height + rowSpacing;
			}
			this.Height = top + this.Padding.Vertical;
			return this.Height;
		}

		public void ForceHeight(int height)
		{
			this.Height = height;
		}

		public void ComputeLayout()
		{
			foreach (GridPanelRow row in rows)
			{
				row.Width = this.ClientSize.Width;
				row.LayoutRow();
			}
		}

		/// <summary>
		/// Hides the rows and shows the given pages in a tab control filling the panel.
		/// </summary>
		public void ShowTabControl(List<TabPage> tabPages)
		{
			HideTabControl();
			tabControl = new TabControl();
			tabControl.Dock = DockStyle.Fill;
			tabControl.ImageList = new ImageList();
			foreach (TabPage page in tabPages)
				tabControl.TabPages.Add(page);
			foreach (GridPanelRow row in rows)
				row.Visible = false;
			this.Controls.Add(tabControl);
		}

		public void HideTabControl()
		{
			if (tabControl == null)
				return;
			tabControl.TabPages.Clear();
			this.Controls.Remove(tabControl);
			tabControl.Dispose();
			tabControl = null;
			foreach (GridPanelRow row in rows)
				row.Visible = true;
			RefreshHeight();
		}

		public void ChangeTabControlIcons(List<Image> images)
		{
			if (tabControl == null)
				return;
			tabControl.ImageList.Images.Clear();
			for (int i = 0; i < images.Count && i < tabControl.TabPages.Count; i++)
			{
				if (images[i] == null)
					continue;
				tabControl.ImageList.Images.Add(images[i]);
				tabControl.TabPages[i].ImageIndex = tabControl.ImageList.Images.Count - 1;
			}
		}

		public void BeginInit()
		{
			this.SuspendLayout();
		}

		public void EndInit()
		{
			this.ResumeLayout(false);
			RefreshHeight();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			ComputeLayout();
		}
	}

	/// <summary>
	/// Row of a GridPanel: a main control alone on the whole width, or a header control and a
	/// main control on each side of the median line. Its height follows the highest of them.
	/// </summary>
	public class GridPanelRow : Panel
	{
		private readonly GridPanel gridPanel;
		private Control header;
		private Control main;

		public GridPanelRow(GridPanel gridPanel)
		{
			this.gridPanel = gridPanel;
		}

		public void Init(Control main)
		{
			Init(null, main);
		}

		public void Init(Control header, Control main)
		{
			this.header = header;
			this.main = main;
			if (header != null)
				this.Controls.Add(header);
			this.Controls.Add(main);
			main.SizeChanged += delegate { if (this.Height != rowHeight()) gridPanel.RefreshHeight(); };
			LayoutRow();
		}

		public void EndInit()
		{
			LayoutRow();
		}

		private int rowHeight()
		{
			int height = main != null ? main.Height : 0;
			if (header != null)
				height = Math.Max(height, header.Height);
			return height;
		}

		internal void LayoutRow()
		{
			if (main == null)
				return;
			int median = header == null ? 0 : this.Width * gridPanel.MedianPosition / 100;
			if (header != null)
				header.SetBounds(0, 0, median, header.Height);
			main.SetBounds(median, 0, Math.Max(this.Width - median, 0), main.Height);
			this.Height = rowHeight();
		}
	}
}
