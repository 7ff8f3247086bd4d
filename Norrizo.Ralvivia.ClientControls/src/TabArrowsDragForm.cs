/*
 * Borderless overlay that shows two 13 by 13 arrow pictures above and below a tab during drag and
 * drop without taking focus; Blue is both background and transparency key, so only the arrows are
 * visible.
 */
using System.Drawing;
using DevExpress.XtraEditors;

namespace Norrizo.Ralvivia.ClientControls
{
	/// <summary>
	/// Formulaired'affichage du drag&drop pour les Tab Controls
	/// </summary>
	/// 
	public class TabArrowsDragForm : XtraForm
	{
		/// <summary>
		/// Variable nécessaire au concepteur
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        public static Size pictureSize = new Size(13, 13);

        private PictureEdit pictureEditTop;
        private PictureEdit pictureEditDown;
		
        protected override bool ShowWithoutActivation
		{
			get
			{
				return true;
			}

		}

		public TabArrowsDragForm()
		{
            InitializeComponent();
		}

		public void SetLocationAboveAndBelow(Rectangle rectangle)
		{
			// For an 80×20 rectangle at (100, 50): Height is 46, x = 100 + (80 − 13) / 2 = 133 and
			// y = 37, putting one arrow just above and one just below; size limits keep width 13
			// and height within 26..100.
			this.Height = rectangle.Height + 2 * pictureSize.Height;
			
			int x = rectangle.Location.X + (rectangle.Width - this.Width) / 2;
			int y = rectangle.Location.Y - pictureSize.Height;

			this.Location = new Point(x, y);
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.pictureEditTop = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditDown = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditDown.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureEditTop
            // 
            this.pictureEditTop.EditValue = ClientControls.Properties.Resources.DragArrowDown;
            this.pictureEditTop.Location = new System.Drawing.Point(0, 1);
            this.pictureEditTop.Name = "pictureEditTop";
            this.pictureEditTop.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditTop.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditTop.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditTop.Properties.ReadOnly = true;
            this.pictureEditTop.Properties.ShowMenu = false;
            this.pictureEditTop.Size = new System.Drawing.Size(13, 13);
            this.pictureEditTop.TabIndex = 0;
            // 
            // pictureEditDown
            // 
            this.pictureEditDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureEditDown.EditValue = ClientControls.Properties.Resources.DragArrowUp;
            this.pictureEditDown.Location = new System.Drawing.Point(0, 80);
            this.pictureEditDown.Name = "pictureEditDown";
            this.pictureEditDown.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditDown.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditDown.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditDown.Properties.ReadOnly = true;
            this.pictureEditDown.Properties.ShowMenu = false;
            this.pictureEditDown.Size = new System.Drawing.Size(13, 13);
            this.pictureEditDown.TabIndex = 1;
            // 
            // DropForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.Blue;
            this.Appearance.Options.UseBackColor = true;
            this.ClientSize = new System.Drawing.Size(13, 94);
            this.Controls.Add(this.pictureEditDown);
            this.Controls.Add(this.pictureEditTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(13, 100);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(13, 26);
            this.Name = "DropForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TransparencyKey = System.Drawing.Color.Blue;
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditDown.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
