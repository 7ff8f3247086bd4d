using DevExpress.XtraTab;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using DevExpress.Utils;
using System.Windows.Forms;

namespace Norrizo.Ralvivia.ClientControls
{
	/// <summary>
	/// Tab control that exposes header geometry from its view info, for callers that draw markers
	/// between tab headers.
	/// </summary>
	public class ExtendedXtraTabControl : DevExpress.XtraTab.XtraTabControl
	{
		private System.ComponentModel.IContainer components = null;

		public ExtendedXtraTabControl() : base()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}



		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		public Rectangle HeaderBounds
		{
			get
			{
				// View info can be missing, for example before the first layout, so this returns
				// an empty rectangle instead of throwing.
				if(ViewInfo == null || ViewInfo.HeaderInfo == null)
					return Rectangle.Empty;

				return ViewInfo.HeaderInfo.Bounds;
			}
		}

		/// <summary>
		/// Unlike HeaderBounds this does not check for missing view info, and the page must belong
		/// to this control.
		/// </summary>
		public Rectangle GetTabPageHeaderBounds(XtraTabPage tabPage)
		{
			return ViewInfo.HeaderInfo.AllPages[tabPage].Bounds;
		}

		/// <summary>
		/// Returns a zero-width rectangle on the left or right edge of the tab page header.
		/// </summary>
		/// <param name="targetTabPage">If null it returns an empty rectangle</param>
		public Rectangle ComputeTabSeparatorRectangle(XtraTabPage targetTabPage, bool left)
		{
			// With headers hidden there is nothing to mark, so an empty rectangle is returned
			// before any header lookup.
			if(ShowTabHeader == DevExpress.Utils.DefaultBoolean.False)
				return Rectangle.Empty;

			if(targetTabPage != null)
			{
				if(left)
				{
					Rectangle rectangle = GetTabPageHeaderBounds(targetTabPage);
					return new Rectangle(rectangle.X,
						rectangle.Y,
						0,
						rectangle.Height);
				}
				else
				{
					Rectangle rectangle = GetTabPageHeaderBounds(targetTabPage);
					// The right edge is X + Width; a header at X 40 and width 80 gives a
					// zero-width line at X 120.
					return new Rectangle(rectangle.X + rectangle.Width,
						rectangle.Y,
						0,
						rectangle.Height);
				}
			}
			else
				return Rectangle.Empty;
		}
	}
}
