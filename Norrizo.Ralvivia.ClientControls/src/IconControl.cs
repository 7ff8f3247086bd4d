using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.ClientControls
{
	/// <summary>
	/// Contrôle d'icône.
	/// Ce contrôle, utilisé par le contrôle <see cref="PropertyGridEditor"/>, affiche les différentes résolutions
	/// (16x16, 24x24, 32x32 et 48x48) d'une icône. Le bouton permettant de sélectionner un fichier s'affiche en haut à droite du contrôle.
	/// </summary>
	public class IconControl : UserControl, IIconControl, IPropertyGridControl, IColumnControl
	{
		private const int cstDefaultHeight = 250;
		private System.ComponentModel.IContainer components = null;
		
		private ImageList imageList = ImagesRessourcesManager.ImageListForImageControl;


		private System.Windows.Forms.Label labelErrorMessage;
        private System.Windows.Forms.Button buttonOpenFile;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.PictureBox pictureBox32;
        private System.Windows.Forms.PictureBox pictureBox48;
        private System.Windows.Forms.PictureBox pictureBoxNullValue16;
        private System.Windows.Forms.PictureBox pictureBoxNullValue24;
        private System.Windows.Forms.PictureBox pictureBoxNullValue32;
        private System.Windows.Forms.PictureBox pictureBoxNullValue48;
		
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelIcon;
		private ColumnHeaderControl labelIconInfo16;
		private ColumnHeaderControl labelIconInfo32;
		private ColumnHeaderControl labelIconInfo48;
		private ColumnHeaderControl labelIconInfo24;

		private ColumnHeaderControl labelHeader;
		private NullValueCheckBox nullValueCheckBoxIconControl;

		private bool isInit = false;
		private EventsManager eventsManager;
		private Icon masterIcon = null;
		/// <summary>
		/// <code>true</code> seulement si on autorise le champ à reçevoir la valeur nulle.
		/// </summary>
		private bool allowNull = false;

		private Color columnBackColor = SystemColors.Window;

		#region --------------- Code généré par le Concepteur ---------------

		private void InitializeComponent()
		{
			Style styleIconInfo32 = new Style();
			Style styleIconInfo16 = new Style();
			Style styleIconInfo24 = new Style();
			Style styleIconInfo48 = new Style();
			Style styleHeader = new Style();
			this.labelErrorMessage = new System.Windows.Forms.Label();
			this.tableLayoutPanelIcon = new System.Windows.Forms.TableLayoutPanel();
			this.buttonOpenFile = new System.Windows.Forms.Button();
			this.labelIconInfo32 = new ColumnHeaderControl();
			this.labelIconInfo16 = new ColumnHeaderControl();
			this.pictureBox16 = new System.Windows.Forms.PictureBox();
			this.pictureBox32 = new System.Windows.Forms.PictureBox();
			this.labelIconInfo24 = new ColumnHeaderControl();
			this.pictureBox24 = new System.Windows.Forms.PictureBox();
			this.pictureBox48 = new System.Windows.Forms.PictureBox();
			this.labelIconInfo48 = new ColumnHeaderControl();
			this.nullValueCheckBoxIconControl = new NullValueCheckBox();
			this.labelHeader = new ColumnHeaderControl();
			this.pictureBoxNullValue24 = new System.Windows.Forms.PictureBox();
			this.pictureBoxNullValue48 = new System.Windows.Forms.PictureBox();
			this.pictureBoxNullValue32 = new System.Windows.Forms.PictureBox();
			this.pictureBoxNullValue16 = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanelIcon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox48)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNullValue24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNullValue48)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNullValue32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNullValue16)).BeginInit();
			this.SuspendLayout();
			// 
			// labelErrorMessage
			// 
			this.labelErrorMessage.AutoSize = true;
			this.labelErrorMessage.Location = new System.Drawing.Point(16, 0);
			this.labelErrorMessage.Name = "labelErrorMessage";
			this.labelErrorMessage.Size = new System.Drawing.Size(0, 13);
			this.labelErrorMessage.TabIndex = 6;
			// 
			// tableLayoutPanelIcon
			// 
			this.tableLayoutPanelIcon.ColumnCount = 3;
			this.tableLayoutPanelIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelIcon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutPanelIcon.Controls.Add(this.buttonOpenFile, 1, 0);
			this.tableLayoutPanelIcon.Controls.Add(this.labelIconInfo32, 0, 4);
			this.tableLayoutPanelIcon.Controls.Add(this.labelIconInfo16, 0, 2);
			this.tableLayoutPanelIcon.Controls.Add(this.pictureBox16, 0, 1);
			this.tableLayoutPanelIcon.Controls.Add(this.pictureBox32, 0, 3);
			this.tableLayoutPanelIcon.Controls.Add(this.labelIconInfo24, 1, 2);
			this.tableLayoutPanelIcon.Controls.Add(this.pictureBox24, 1, 1);
			this.tableLayoutPanelIcon.Controls.Add(this.pictureBox48, 1, 3);
			this.tableLayoutPanelIcon.Controls.Add(this.labelIconInfo48, 1, 4);
			this.tableLayoutPanelIcon.Controls.Add(this.nullValueCheckBoxIconControl, 2, 1);
			this.tableLayoutPanelIcon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelIcon.Location = new System.Drawing.Point(3, 0);
			this.tableLayoutPanelIcon.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
			this.tableLayoutPanelIcon.Name = "tableLayoutPanelIcon";
			this.tableLayoutPanelIcon.RowCount = 5;
			this.tableLayoutPanelIcon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutPanelIcon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanelIcon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutPanelIcon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanelIcon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutPanelIcon.Size = new System.Drawing.Size(394, 272);
			this.tableLayoutPanelIcon.TabIndex = 25;
			// 
			// buttonOpenFile
			// 
			this.buttonOpenFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOpenFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.buttonOpenFile.FlatAppearance.BorderSize = 0;
			this.buttonOpenFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOpenFile.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.buttonOpenFile.Image = Ralvivia.ClientControls.Properties.Resources.folder;
			this.buttonOpenFile.Location = new System.Drawing.Point(346, 3);
			this.buttonOpenFile.Name = "buttonOpenFile";
			this.buttonOpenFile.Size = new System.Drawing.Size(21, 18);
			this.buttonOpenFile.TabIndex = 13;
			this.buttonOpenFile.UseVisualStyleBackColor = true;
			this.buttonOpenFile.MouseLeave += new System.EventHandler(this.buttonOpenFile_MouseLeave);
			this.buttonOpenFile.Click += new System.EventHandler(this.openFile_Click);
			this.buttonOpenFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.onKeyPress);
			this.buttonOpenFile.Enter += new System.EventHandler(this.onEnter);
			this.buttonOpenFile.MouseHover += new System.EventHandler(this.buttonOpenFile_MouseHover);
			// 
			// labelIconInfo32
			// 
			this.labelIconInfo32.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.labelIconInfo32.BackColor = System.Drawing.SystemColors.ControlLight;
			this.labelIconInfo32.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelIconInfo32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelIconInfo32.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelIconInfo32.Location = new System.Drawing.Point(4, 252);
			this.labelIconInfo32.Margin = new System.Windows.Forms.Padding(4);
			this.labelIconInfo32.Name = "labelIconInfo32";
			this.labelIconInfo32.Size = new System.Drawing.Size(177, 16);
			styleIconInfo32.FontSize = 8.25F;
			this.labelIconInfo32.Style = styleIconInfo32;
			this.labelIconInfo32.TabIndex = 29;
			this.labelIconInfo32.Text = "32x32";
			this.labelIconInfo32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelIconInfo16
			// 
			this.labelIconInfo16.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.labelIconInfo16.BackColor = System.Drawing.SystemColors.ControlLight;
			this.labelIconInfo16.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelIconInfo16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelIconInfo16.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelIconInfo16.Location = new System.Drawing.Point(4, 128);
			this.labelIconInfo16.Margin = new System.Windows.Forms.Padding(4);
			this.labelIconInfo16.Name = "labelIconInfo16";
			this.labelIconInfo16.Size = new System.Drawing.Size(177, 16);
			styleIconInfo16.FontSize = 8.25F;
			this.labelIconInfo16.Style = styleIconInfo16;
			this.labelIconInfo16.TabIndex = 26;
			this.labelIconInfo16.Text = "16x16";
			this.labelIconInfo16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox16
			// 
			this.pictureBox16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictureBox16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox16.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.pictureBox16.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox16.Location = new System.Drawing.Point(0, 27);
			this.pictureBox16.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.pictureBox16.Name = "pictureBox16";
			this.pictureBox16.Size = new System.Drawing.Size(182, 94);
			this.pictureBox16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox16.TabIndex = 7;
			this.pictureBox16.TabStop = false;
			// 
			// pictureBox32
			// 
			this.pictureBox32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox32.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox32.Location = new System.Drawing.Point(0, 151);
			this.pictureBox32.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.pictureBox32.Name = "pictureBox32";
			this.pictureBox32.Size = new System.Drawing.Size(182, 94);
			this.pictureBox32.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox32.TabIndex = 16;
			this.pictureBox32.TabStop = false;
			// 
			// labelIconInfo24
			// 
			this.labelIconInfo24.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.labelIconInfo24.BackColor = System.Drawing.SystemColors.ControlLight;
			this.labelIconInfo24.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelIconInfo24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelIconInfo24.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelIconInfo24.Location = new System.Drawing.Point(189, 128);
			this.labelIconInfo24.Margin = new System.Windows.Forms.Padding(4);
			this.labelIconInfo24.Name = "labelIconInfo24";
			this.labelIconInfo24.Size = new System.Drawing.Size(177, 16);
			styleIconInfo24.FontSize = 8.25F;
			this.labelIconInfo24.Style = styleIconInfo24;
			this.labelIconInfo24.TabIndex = 27;
			this.labelIconInfo24.Text = "24x24";
			this.labelIconInfo24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox24
			// 
			this.pictureBox24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox24.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox24.Location = new System.Drawing.Point(188, 27);
			this.pictureBox24.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.pictureBox24.Name = "pictureBox24";
			this.pictureBox24.Size = new System.Drawing.Size(182, 94);
			this.pictureBox24.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox24.TabIndex = 15;
			this.pictureBox24.TabStop = false;
			// 
			// pictureBox48
			// 
			this.pictureBox48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox48.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox48.Location = new System.Drawing.Point(188, 151);
			this.pictureBox48.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.pictureBox48.Name = "pictureBox48";
			this.pictureBox48.Size = new System.Drawing.Size(182, 94);
			this.pictureBox48.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox48.TabIndex = 17;
			this.pictureBox48.TabStop = false;
			// 
			// labelIconInfo48
			// 
			this.labelIconInfo48.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.labelIconInfo48.BackColor = System.Drawing.SystemColors.ControlLight;
			this.labelIconInfo48.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelIconInfo48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelIconInfo48.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelIconInfo48.Location = new System.Drawing.Point(189, 252);
			this.labelIconInfo48.Margin = new System.Windows.Forms.Padding(4);
			this.labelIconInfo48.Name = "labelIconInfo48";
			this.labelIconInfo48.Size = new System.Drawing.Size(177, 13);
			styleIconInfo48.FontSize = 8.25F;
			this.labelIconInfo48.Style = styleIconInfo48;
			this.labelIconInfo48.TabIndex = 28;
			this.labelIconInfo48.Text = "48x48";
			this.labelIconInfo48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// nullValueCheckBoxIconControl
			// 
			this.nullValueCheckBoxIconControl.BackColor = System.Drawing.Color.Transparent;
			this.nullValueCheckBoxIconControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.nullValueCheckBoxIconControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nullValueCheckBoxIconControl.Location = new System.Drawing.Point(380, 27);
			this.nullValueCheckBoxIconControl.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.nullValueCheckBoxIconControl.MinimumSize = new System.Drawing.Size(14, 14);
			this.nullValueCheckBoxIconControl.Name = "nullValueCheckBoxIconControl";
			this.nullValueCheckBoxIconControl.NullValueState = NullValueState.NotNull;
			this.nullValueCheckBoxIconControl.Size = new System.Drawing.Size(14, 94);
			this.nullValueCheckBoxIconControl.TabIndex = 30;
			this.nullValueCheckBoxIconControl.TabStop = false;
			// 
			// labelHeader
			// 
			this.labelHeader.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
			this.labelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.labelHeader.BackColor = System.Drawing.SystemColors.ControlLight;
			this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
			this.labelHeader.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelHeader.Location = new System.Drawing.Point(3, 3);
			this.labelHeader.Name = "labelHeader";
			this.labelHeader.Size = new System.Drawing.Size(325, 30);
			styleHeader.FontSize = 13F;
			this.labelHeader.Style = styleHeader;
			this.labelHeader.TabIndex = 10;
			this.labelHeader.Text = "...";
			this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBoxNullValue24
			// 
			this.pictureBoxNullValue24.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxNullValue24.Location = new System.Drawing.Point(194, 28);
			this.pictureBoxNullValue24.Name = "pictureBoxNullValue24";
			this.pictureBoxNullValue24.Size = new System.Drawing.Size(93, 31);
			this.pictureBoxNullValue24.TabIndex = 18;
			this.pictureBoxNullValue24.TabStop = false;
			this.pictureBoxNullValue24.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxNullValue24_MouseDoubleClick);
			// 
			// pictureBoxNullValue48
			// 
			this.pictureBoxNullValue48.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxNullValue48.Location = new System.Drawing.Point(194, 152);
			this.pictureBoxNullValue48.Name = "pictureBoxNullValue48";
			this.pictureBoxNullValue48.Size = new System.Drawing.Size(82, 41);
			this.pictureBoxNullValue48.TabIndex = 20;
			this.pictureBoxNullValue48.TabStop = false;
			this.pictureBoxNullValue48.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxNullValue48_MouseDoubleClick);
			// 
			// pictureBoxNullValue32
			// 
			this.pictureBoxNullValue32.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxNullValue32.Location = new System.Drawing.Point(7, 152);
			this.pictureBoxNullValue32.Name = "pictureBoxNullValue32";
			this.pictureBoxNullValue32.Size = new System.Drawing.Size(154, 83);
			this.pictureBoxNullValue32.TabIndex = 19;
			this.pictureBoxNullValue32.TabStop = false;
			this.pictureBoxNullValue32.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxNullValue32_MouseDoubleClick);
			// 
			// pictureBoxNullValue16
			// 
			this.pictureBoxNullValue16.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxNullValue16.Location = new System.Drawing.Point(7, 28);
			this.pictureBoxNullValue16.Name = "pictureBoxNullValue16";
			this.pictureBoxNullValue16.Size = new System.Drawing.Size(72, 50);
			this.pictureBoxNullValue16.TabIndex = 14;
			this.pictureBoxNullValue16.TabStop = false;
			this.pictureBoxNullValue16.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxNullValue16_MouseDoubleClick);
			// 
			// IconControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.Controls.Add(this.labelHeader);
			this.Controls.Add(this.pictureBoxNullValue24);
			this.Controls.Add(this.pictureBoxNullValue48);
			this.Controls.Add(this.pictureBoxNullValue32);
			this.Controls.Add(this.pictureBoxNullValue16);
			this.Controls.Add(this.labelErrorMessage);
			this.Controls.Add(this.tableLayoutPanelIcon);
			this.Name = "IconControl";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.Size = new System.Drawing.Size(400, 272);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.onKeyPress);
			this.tableLayoutPanelIcon.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNullValue24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNullValue48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNullValue32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxNullValue16)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// Constructeur d'image control.
		/// </summary>
		public IconControl()
		{
			// Set before InitializeComponent so the user-paint and double-buffer styles are in
			// force before any child control is created or laid out.
			SetStyle(ControlStyles.UserPaint|ControlStyles.AllPaintingInWmPaint|ControlStyles.OptimizedDoubleBuffer, true);
			UpdateStyles();
			
			InitializeComponent();

			this.eventsManager = new EventsManager();
	
			// Must run after the EventsManager exists, since it registers the checkbox handler
			// through it; it also forces the checkbox to Null although the designer set NotNull.
			initNullCheckBox();
			initPictureBoxes();

			// Set only now so that ImageChanged is not raised while the constructor is still
			// building the control.
			isInit = true;

			// Registered last so that initPictureBoxes is not triggered by layout changes during
			// construction.
			eventsManager.Register(this, "Resize", new EventHandler(IconControl_Resize));
		}

		private void initNullCheckBox()
		{
			nullValueCheckBoxIconControl.NullValueState = NullValueState.Null;
			eventsManager.Register(nullValueCheckBoxIconControl, "NullValueStateChanged", new EventHandler(nullValueCheckBoxIconControl_NullValueStateChanged));
		}

		private void initPictureBoxes()
		{
            // Each null overlay is brought above its picture box and sized 2 pixels smaller,
            // offset 4 to the right and 1 down. With a 182x94 box at (0,27) the overlay becomes
            // 180x92 at (4,28).
            pictureBoxNullValue16.BringToFront();
            pictureBoxNullValue16.BackgroundImage = imageList.Images["BackroundNullReadOnly"];
            pictureBoxNullValue16.Height = pictureBox16.Height - 2;
            pictureBoxNullValue16.Width = pictureBox16.Width - 2;
            pictureBoxNullValue16.Location = new Point(pictureBox16.Location.X + 4, pictureBox16.Location.Y + 1);

            pictureBoxNullValue24.BringToFront();
            pictureBoxNullValue24.BackgroundImage = imageList.Images["BackroundNullReadOnly"];
            pictureBoxNullValue24.Height = pictureBox24.Height - 2;
            pictureBoxNullValue24.Width = pictureBox24.Width - 2;
            pictureBoxNullValue24.Location = new Point(pictureBox24.Location.X + 4, pictureBox24.Location.Y + 1);

            pictureBoxNullValue32.BringToFront();
            pictureBoxNullValue32.BackgroundImage = imageList.Images["BackroundNullReadOnly"];
            pictureBoxNullValue32.Height = pictureBox32.Height - 2;
            pictureBoxNullValue32.Width = pictureBox32.Width - 2;
            pictureBoxNullValue32.Location = new Point(pictureBox32.Location.X + 4, pictureBox32.Location.Y + 1);

            pictureBoxNullValue48.BringToFront();
            pictureBoxNullValue48.BackgroundImage = imageList.Images["BackroundNullReadOnly"];
            pictureBoxNullValue48.Height = pictureBox48.Height - 2;
            pictureBoxNullValue48.Width = pictureBox48.Width - 2;
            pictureBoxNullValue48.Location = new Point(pictureBox48.Location.X + 4, pictureBox48.Location.Y + 1);
		}
	
		/// <summary>
		/// Renvoi l'icône affiché de la meilleure résolution.
		/// </summary>
		/// <returns>L'icône de la meilleure résolution disponible parmis les icônes affichés.</returns>
		public Image GetBestResolutionImage()
		{
			// Checked from largest to smallest, so a 48 pixel image wins over any smaller one;
			// returns null when no box holds an image.
			foreach( PictureBox pictureBox in new PictureBox[] { pictureBox48, pictureBox32,pictureBox24,pictureBox16 })
			{	if( pictureBox.Image != null )
				{	return pictureBox.Image;
				}
			}

			return null;
		}

		/// <summary>
		/// Titre de la colonne.
		/// </summary>
		public string Label
		{	
			get
			{	return labelHeader.Text;
			}
			set
			{	labelHeader.Text = value;
			}
		}

		/// <summary>
		/// Affiche le message d'info sur le champ.
		/// </summary>
		/// <param name="caption">Message à afficher.</param>
		/// <param name="toolTip">ToolTip à utiliser.</param>
		public void SetToolTip(string caption, ExtendedToolTip toolTip)
		{	
			toolTip.SetToolTip(labelHeader, caption);
			// This tooltip text is fixed and is not taken from resources, unlike the caption.
			toolTip.SetToolTip(buttonOpenFile, "Change icon");
			nullValueCheckBoxIconControl.UseToolTip(toolTip);
		}
		
		#region --------------- Gestion de la valeur d'image ---------------

		/// <summary>
		/// Retourne l'icône courante sous forme de tableau d'octets.
		/// <code>null</code> si aucune icône n'est affichée.
		/// </summary>
		public byte[] Value
		{
			get
			{	
				// Si on a pas d'image de défini, on retourne null.
				if( masterIcon == null ) return null;
				
				// The stream is disposed before returning, so ToArray is taken inside the using
				// block.
				using( MemoryStream stream = new MemoryStream() )
				{
					masterIcon.Save(stream);

					return stream.ToArray();
				}
			}
			set
			{
				// The checkbox handler is unregistered while the value is set, so a programmatic
				// change does not reopen the file dialog or clear the icon again.
				beginValueUpdate();
				
				try
				{
					setMasterIconAndImages(value);
				}
				finally
				{
					// Re-registered in finally so the checkbox stays wired even if setting the
					// value throws.
					endValueUpdate();
				}
			}
		}
		
		private void setMasterIconAndImages(byte[] value)
		{
			// Si on set la valeur à null.
			if( value == null )
			{	
				// On enlève les valeur d'icône
				masterIcon = null;
				
				// On affiche les pictures box nullValue.
				showPictureBoxesNullValue(true);
				
				// La checkBox fixe doit apparaître coché.
				nullValueCheckBoxIconControl.SetAppearanceNull();
			}
			else
			{	
				// La checkbox nulle doit être décochée
				nullValueCheckBoxIconControl.SetAppearanceNotNull();
				// Et les nullValueBoxes ne sont pas affichées
				showPictureBoxesNullValue(false);
				
				// Load failures are only logged; the control then shows whatever state
				// insertImagesInPictureBoxes left, and masterIcon may keep its previous icon.
				try
				{	
					// The stream is created from a non-null array here, so the null test below
					// never succeeds.
					using( MemoryStream stream = new MemoryStream(value) )
					{
						// Si on a pas le flux
						if( stream == null )
						{	// On affiche les images pas défaut en tant que valeur nulle
							showPictureBoxesNullValue(true);
						}
						else
						{	// On a pas de valeur nulle
							showPictureBoxesNullValue(false);
							// On met à jour les images qu'on a récupéré de l'image, en validant que l'on ait bien une image du bon type.
							insertImagesInPictureBoxes(stream);
							
							// On se remet au début du flux
							stream.Position = 0;
						
							// L'icône courante est changée
							if( masterIcon != null ) masterIcon.Dispose();
							// The stream is rewound first because insertImagesInPictureBoxes has
							// already read it to the end.
							masterIcon = new Icon(stream);
							
							onImageChanged();
						}
					} //using
				}
				catch(ApplicationErrorException e)
				{	
					Log.DsetaError(e);
				}
				catch(Exception e)
				{	
					Log.CodeError(e);
				}			
			}
		}
		
		/// <summary>
		/// Unlike the byte[] overload, a load failure here is shown to the user, who may retry
		/// through the file dialog.
		/// </summary>
		private void setMasterIconAndImages(string fileName)
		{
			// Si le nom de fichier est null.
			if( fileName == null )
			{	
				// On enlève les valeur d'icône
				masterIcon = null;
				
				// On affiche les pictures box nullValue.
				showPictureBoxesNullValue(true);
				
				// La checkBox fixe doit apparaître coché.
				nullValueCheckBoxIconControl.SetAppearanceNull();
			}
			else
			{	// La checkbox nulle doit être décochée
				// The display is switched to not-null before loading; if loading fails, the
				// previous masterIcon stays set.
				nullValueCheckBoxIconControl.SetAppearanceNotNull();
				// Et les nullValueBoxes ne sont pas affichées
				showPictureBoxesNullValue(false);
				
				try
				{
					// On met à jour les images qu'on a récupéré de l'image, en validant que l'on ait bien une image du bon type.
					insertImagesInPictureBoxes(fileName);
					
					// L'icône courante est changée
					if( masterIcon != null ) masterIcon.Dispose();
					masterIcon = new Icon(fileName);
					
					onImageChanged();
				}
				// Si on tente un import invalide.
				catch(Exception e)
				{	
					Exception ex;
				
					// An ArgumentException is read as a file that is not a valid icon and is
					// replaced by a localized error with a suggestion to pick an .ico file.
					if(e is ArgumentException)
					{	ApplicationErrorException exception = new ApplicationErrorException("InvalidIconFile", Path.GetFileName(fileName));
						exception.AddSuggestion("SuggestionChooseIcoFile");
						ex = exception;
					}
					else ex = e;

					MessageFormDialogResult result = MessageForm.Show(this.FindForm(), Resources.ErrorLoadingIcon, ex, Resources.QuestionTryAgain, MessageFormButtons.YesNo);
							
					// Answering Yes opens the file dialog again, recursively, from inside the
					// current handler.
					if( result == MessageFormDialogResult.Yes )
						openFile_Click(this, EventArgs.Empty);
				}
			}
		}

		private void insertImagesInPictureBoxes(string filePath)
		{
			try
			{
				// Any read failure is logged and handled as an empty result, so
				// subInsertImagesInPictureBoxes then clears every size and throws
				// ErrorNotBasicIcon.
				System.Collections.Generic.Dictionary<GuiSize, Icon> returnedIcons = DrawingTools.FileToIcons(filePath);
				
				subInsertImagesInPictureBoxes(returnedIcons);
			}
			catch(Exception e)
			{
				Log.Warning(e);

				subInsertImagesInPictureBoxes(new System.Collections.Generic.Dictionary<GuiSize, Icon>());
			}
		}

		private void insertImagesInPictureBoxes(MemoryStream stream)
		{
			try
			{
				System.Collections.Generic.Dictionary<GuiSize, Icon> returnedIcons = DrawingTools.StreamToIcons(stream);

				subInsertImagesInPictureBoxes(returnedIcons);
			}
			catch(Exception e)
			{
				Log.Warning(e);

				subInsertImagesInPictureBoxes(new System.Collections.Generic.Dictionary<GuiSize, Icon>());
			}
		}

		private void subInsertImagesInPictureBoxes(System.Collections.Generic.Dictionary<GuiSize, Icon> returnedIcons)
		{
			// Every GuiSize value is visited, so sizes missing from the result are cleared rather
			// than keeping an image from an earlier icon.
			foreach(GuiSize iconSize in Enum.GetValues(typeof(GuiSize)) )
			{
				if( returnedIcons.ContainsKey(iconSize) )
				{
					fillPicturesAndInfos(iconSize, returnedIcons[iconSize]);
				}
				else
				{
					fillPicturesAndInfos(iconSize, null);
				}
			}

			// Si aucune icône n'a été trouvée, on jète une exception de haut niveau.
			if( returnedIcons.Count == 0 )
			{	
				ApplicationErrorException ex = new ApplicationErrorException("ErrorNotBasicIcon");
				ex.AddSuggestion("SuggestionIconHeightWidth");
				ex.AddSuggestion("SuggestionIconSizeSupported");
				
				throw ex;
			}
		}

		private void fillPicturesAndInfos(GuiSize iconSize, Icon icon)
		{
			// Sizes outside the four handled GuiSize values are ignored.
			if( icon != null )
			{
				if( iconSize == GuiSize.Tiny )
				{	
					pictureBox16.Image = icon.ToBitmap();
					labelIconInfo16.Text = "16x16";
				}
				else if( iconSize == GuiSize.Small )
				{	
					pictureBox24.Image = icon.ToBitmap();
					labelIconInfo24.Text = "24x24";
				}
				else if( iconSize == GuiSize.Medium )
				{
					pictureBox32.Image = icon.ToBitmap();
					labelIconInfo32.Text = "32x32";
				}
				else if( iconSize == GuiSize.Large )
				{	
					pictureBox48.Image = icon.ToBitmap();
					labelIconInfo48.Text = "48x48";
				}
			}
			else
			{
				if( iconSize == GuiSize.Tiny )
				{	
					pictureBoxNullValue16.Show();
					labelIconInfo16.Text = "";
				}
				else if( iconSize == GuiSize.Small )
				{	
					pictureBoxNullValue24.Show();
					labelIconInfo24.Text = "";
				}
				else if( iconSize == GuiSize.Medium )
				{
					pictureBoxNullValue32.Show();
					labelIconInfo32.Text = "";
				}
				else if( iconSize == GuiSize.Large )
				{	
					pictureBoxNullValue48.Show();
					labelIconInfo48.Text = "";
				}
			}
		}
		#endregion

		/// <summary>
		/// Le Style à appliquer à l'entête du contrôle.
		/// </summary>
		/// <remarks>
		/// Dans ce cas la largeur par defaut sera rétrécie de 16 pixel.
		/// </remarks>
		public Style HeaderStyle
		{
			get
			{	return labelHeader.Style;
			}
			set
			{	labelHeader.Style = value;
				labelIconInfo16.Style = value;
				labelIconInfo24.Style = value;
				labelIconInfo32.Style = value;
				labelIconInfo48.Style = value;

				// The header stops 16 pixels before the open button's left edge.
				labelHeader.Width = buttonOpenFile.Left - labelHeader.Left - 16;
				this.tableLayoutPanelIcon.RowStyles[0].Height = labelHeader.Height + 4;
				// The label rows are twice the font size, truncated to an integer; a FontSize of
				// 8.25 gives 8 * 2 = 16 pixels.
				this.tableLayoutPanelIcon.RowStyles[2].Height = Convert.ToInt16(labelIconInfo16.Style.FontSize) * 2;
				this.tableLayoutPanelIcon.RowStyles[4].Height = Convert.ToInt16(labelIconInfo32.Style.FontSize) * 2;
				
				float totalHeight = 0;

				foreach(RowStyle rowStyle in tableLayoutPanelIcon.RowStyles)
				{	totalHeight += rowStyle.Height;
				}

				// The control height is the sum of all five row heights; by default 24 + 100 + 24
				// + 100 + 24 = 272.
				this.Height = Convert.ToInt16(totalHeight);

				// The overlays follow the picture boxes, so they are repositioned after the rows
				// change size.
				initPictureBoxes();
			}
		}

		/// <summary>
		/// Alignement du libellé.
		/// </summary>
		public System.Windows.Forms.HorizontalAlignment? Alignment
		{
			get
			{	return labelHeader.Alignment;
			}
			set
			{	labelHeader.Alignment = value;
			}
		}

		/// <summary>
		/// Le contrôle principale de la colonne.
		/// </summary>
		public Control MainControl
		{
			get
			{	return buttonOpenFile;
			}
		}

		/// <summary>
		/// Le champ doit-il être mis à jour ?
		/// <code>true</code> pour autoriser la mise à jour ; <code>false</code> pour la lecture seule.
		/// </summary>
		/// <remarks>
		/// Cette propriété gère le curseur et l'image du bouton d'ouverture de fichier,
		/// ainsi que l'activation de la case des valeurs nulles.
		/// </remarks>
		public bool AllowUpdate
		{
			get
			{	return buttonOpenFile.Cursor != Cursors.No;
			}
			set
			{	if( value )
				{	pictureBoxNullValue16.BackColor = SystemColors.Window;
					pictureBoxNullValue16.BackgroundImage = imageList.Images["BackroundNull"];
					buttonOpenFile.Cursor = Cursors.Hand;
					setButtonStyleRegular();
					// In update mode the null checkbox is enabled only when null values are
					// allowed.
					nullValueCheckBoxIconControl.Enabled = allowNull;
					
					
				}
				else
				{	pictureBoxNullValue16.BackColor = SystemColors.Control;
					pictureBoxNullValue16.BackgroundImage = imageList.Images["BackroundNullReadOnly"];
					buttonOpenFile.Cursor = Cursors.No;
					setButtonStyleReadonly();
					nullValueCheckBoxIconControl.Enabled = false;
				}
			}
		}


		/// <summary>
		/// <code>true</code> si le champ à le droit de reçevoir la valeur <code>null</code>.
		/// </summary>
		public bool AllowNull
		{
			get
			{	return allowNull;
			}
			set
			{	if( value && masterIcon == null )
				{	showPictureBoxesNullValue(true);
				}
				
				// Enregistrement.
				allowNull = value;
			}
		}

		/// <summary>
		/// Vrai dès lors que le controle de saisie ou l'un de ses enfants à le focus.
		/// </summary>
		public bool ColumnFocused
		{
			get
			{	// Si le focus est sur le contrôle, on renvoi true directement.
				// Focus on a control nested inside a child, such as the table layout panel, is
				// also detected.
				if( this.Focused ) return true;
				
				// On parcours chaque contrôle enfant, récupéré dans la collection de Controls de la classe UserControl.
				foreach( Control control in this.Controls )
				{	// Si l'un des contrôle enfant possède le focus, alors on renvoi true.
					if( control.ContainsFocus ) return true;
				}
				
				// Si le controle ainsi que l'un de ses enfant ne possède pas le focus, on retourne false.
				return false;
			}
		}
		#region -------------------- Gestion des evenements --------------------

		private void beginValueUpdate()
		{	eventsManager.Unregister(nullValueCheckBoxIconControl, "NullValueStateChanged");
		}

		private void endValueUpdate()
		{	eventsManager.Register(nullValueCheckBoxIconControl, "NullValueStateChanged", new EventHandler(nullValueCheckBoxIconControl_NullValueStateChanged));
		}
		
		/// <summary>
		/// Evenement lancé lorsque l'image est changée au cours de la sélection, ou est modifiée.
		/// </summary>
		public event EventHandler ImageChanged;
		
		/// <summary>
		/// Evenement lancé dès lors que l'image, ou le bouton 'modifier' reçois le Focus.
		/// </summary>
		public event EventHandler ImageFocused;
		
		/// <summary>
		/// Evenement lancé dès lors que l'image ou le bouton 'modifier' perds le focus.
		/// </summary>
		public event EventHandler ImageLeave;
		
		/// <summary>
		/// Evenement lancé dès que l'image ou le bouton 'modifier' reçois le Focus.
		/// </summary>
		private void onImageFocused()
		{	
			// On active le surlignement de la ressource.
			setButtonStyleHot();
			
			// On envoi l'événement à l'utilisateur.
			if( ImageFocused != null )
			{
				ImageFocused(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Evenement lancé dès lors que l'image, ou le bouton 'modifier' perds le focus.
		/// </summary>
		private void onImageLeave()
		{	
			// On désactive le surlignement de la ressource.
			setButtonStyleRegular();
			
			// On envoi l'événement à l'utilisateur.
			if( ImageLeave != null )
			{
				ImageLeave(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Méthode lançant l'événement ImageChanged.
		/// </summary>
		private void onImageChanged()
		{	if( isInit && ImageChanged != null )
			{	ImageChanged(this, EventArgs.Empty);
			}
		}

		private void openFile_Click(object sender, EventArgs e)
		{
			// The checkbox handler is unregistered for the whole dialog so that
			// refreshNullCheckBox below cannot re-enter this method.
			beginValueUpdate();
			
			try
			{
				// Si la mise à jour n'est pas autorisée, on quitte.
				if( ! AllowUpdate ) return;
				
				// On suprime le background null readOnly.
				if( AllowNull )
				{	if( nullValueCheckBoxIconControl.NullValueState == NullValueState.Null )
					{	showPictureBoxesNullValue(false);
					}
				}
				
				// On sélecetionne le contrôle où l'on a cliqué.
				onImageFocused();
				
				// Création du fileDialog où l'on choisit le fichier.
				using( System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog() )
				{
					dialog.Filter = Resources.IconFiles + " (*.ico) |*.ICO|" + Resources.AllFiles + " (*.*) |*.*"; 
					
					// Validation de la bonne fermeture de l'OpenFileDialog.
					DialogResult result = dialog.ShowDialog();
					if (result == DialogResult.OK)
					{	
						//Devrait toujours être le cas.
						string fileName = dialog.FileName;
						// Cancelling the dialog leaves the current icon unchanged.
						if( fileName != null && fileName.Length > 0 )
						{	
							// On sauvegarde le l'image choisie.
							changeDisplayedIcon(fileName);
						}
					}
				} //using

				refreshNullCheckBox();
				// On désélectionne le contrôle où l'on a fini
				onImageLeave();
				updateNullManagementControlsStates();
			}
			// Cas problématiques.
    		catch(Exception ex)
    		{	MessageForm.Show(FindForm(), null, ex);
    		}
    		finally
    		{
    			endValueUpdate();
    		}
		}

		private void pictureBoxNullValue16_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			openFile_Click(sender, e);
		}

		private void pictureBoxNullValue24_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			openFile_Click(sender, e);
		}

		private void pictureBoxNullValue32_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			openFile_Click(sender, e);
		}

		private void pictureBoxNullValue48_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			openFile_Click(sender, e);
		}

		private void nullValueCheckBoxIconControl_NullValueStateChanged(object sender, EventArgs e)
		{	// Si on initialise l'image à la valeur d'une Icône.
			// Switching to NotNull opens the file dialog; if the user cancels, masterIcon stays
			// null and the state is set back to Null below.
			if( nullValueCheckBoxIconControl.NullValueState == NullValueState.NotNull )
			{	
				// On donne au nullValueUpdate la "main" afin de faire le travail nécessaire.
				openFile_Click(sender, e);
			}
			else
			{
				onImageFocused();

				// On met le pictureBox à vide seulement si on force, par le clic utilisateur,
				// la valeur à null.
				setMasterIconAndImages((byte[])null);
				
				// On spécifie qu'il y a bien eut un changement.
				onImageChanged();
				
				// On désélectionne la ressource si on seclose mais qu'il n'y a pas eu d'update.
				onImageLeave();
				
				// On met à jour les nullValueControls
				updateNullManagementControlsStates();
			}
			
			// On met à jour l'icône d'affichage des valeurs nulles.
			if( masterIcon == null )
			{
				// The checkbox state always ends up matching masterIcon, whatever the user chose.
				nullValueCheckBoxIconControl.NullValueState = NullValueState.Null;
			}
			else
			{
				nullValueCheckBoxIconControl.NullValueState = NullValueState.NotNull;
			}
			
			// On met à jour les nullValueControls
			updateNullManagementControlsStates();
		}

		private void onKeyPress(object sender, KeyPressEventArgs e)
		{	// On test si on a pas de raccourci annexe ou principal
			// Only Control alone counts; Control with Shift or Alt does not trigger the shortcut.
			if( Control.ModifierKeys == Keys.Control )
			{	switch( e.KeyChar )
				{	
					// En principal :
					case '\u0009':	// Control-I (pour insert).
						openFile_Click(sender, EventArgs.Empty);
						break;
				}
			}
		}

		private void IconControl_Resize(object sender, EventArgs e)
		{
			initPictureBoxes();
		}
		private void onEnter(object sender, EventArgs e)
		{
			try
			{	onImageFocused();
			}
			catch(Exception ex)
			{	Log.CodeError(ex);
			}
		}

		#endregion

		/// <summary>
		/// Méthode de changement de l'image affichée.
		/// </summary>
		private void changeDisplayedIcon(string fileName)
		{
			// Errors are handled inside setMasterIconAndImages, so ImageChanged is raised even
			// when loading failed.
			setMasterIconAndImages(fileName);
			
			onImageChanged();
		}

		/// <summary>
		/// Net la valeur de l'icône.
		/// </summary>
		public void Reinit()
		{	Value = null;
		}
		

		
		private void showPictureBoxesNullValue(bool show)
		{	
			if( show )
			{
				pictureBoxNullValue16.Show();
				pictureBoxNullValue24.Show();
				pictureBoxNullValue32.Show();
				pictureBoxNullValue48.Show();
				
				labelIconInfo16.Text = "";
				labelIconInfo24.Text = "";
				labelIconInfo32.Text = "";
				labelIconInfo48.Text = "";
			}
			else
			{
				// Hiding the overlays also clears every picture box, so the images must be filled
				// in after this call.
				pictureBox16.Image = null;
				pictureBox24.Image = null;
				pictureBox32.Image = null;
				pictureBox48.Image = null;
				
				pictureBoxNullValue16.Hide();
				pictureBoxNullValue24.Hide();
				pictureBoxNullValue32.Hide();
				pictureBoxNullValue48.Hide();
			}
		}
		/// <summary>
		/// Méthode servant à remettre la hauteur du composant à 500.
		/// </summary>
		public void RefreshHeight()
		{	Height = 500;
		}

		private void refreshNullCheckBox()
		{
			if( AllowNull )
			{	// L'image est à null.
				if( masterIcon == null )
				{	nullValueCheckBoxIconControl.NullValueState = NullValueState.Null;
				}
				else
				{	nullValueCheckBoxIconControl.NullValueState = NullValueState.NotNull;
				}
			}
		}
		
		private void updateNullManagementControlsStates()
		{	
			if( ! AllowUpdate )
			{
				// In read-only mode the open button is moved to 5 pixels left of the null
				// checkbox.
				buttonOpenFile.Location = new Point(nullValueCheckBoxIconControl.Location.X - 5, buttonOpenFile.Location.Y);
				
				if( AllowNull )
				{	// L'image est à null.
					nullValueCheckBoxIconControl.Enabled = false;
				}
			}
			else
			{
				refreshNullCheckBox();
			}
		}
		
		
		private void setButtonStyleRegular()
		{
			buttonOpenFile.Image = Ralvivia.ClientControls.Properties.Resources.folder;
		}
		
		private void setButtonStyleHot()
		{
			buttonOpenFile.Image = Ralvivia.ClientControls.Properties.Resources.folder_hot;
		}
		
		private void setButtonStyleReadonly()
		{
			buttonOpenFile.Image = Ralvivia.ClientControls.Properties.Resources.folder_dis;
		}
		
		
		private void buttonOpenFile_MouseHover(object sender, EventArgs e)
		{	
			if( AllowUpdate )
			{
				setButtonStyleHot();
			}
		}

		private void buttonOpenFile_MouseLeave(object sender, EventArgs e)
		{	
			if( AllowUpdate )
			{	
				setButtonStyleRegular();
			}
			else
			{
				setButtonStyleReadonly();
			}
		}

		#region IIconControl Members

		bool IIconControl.Visible 
		{	
			get
			{	return Visible;
			}
			set
			{
				Visible = value;
			}
		}

		bool IIconControl.Focus()
		{
			return Focus();
		}

		#endregion

		#region --------------- Implémentation de l'interface IPropertyGridControl ---------------
		/// <summary>
		/// Définit si ce contrôle peut être mis à jour ou non lors de son affichage conditionnel.
		/// Si cette propriété retourne <c>true</c>, le contrôle sera forcément en lecture seule.
		/// Si cette propriété retourne <c>false</c>, le contrôle pourra être mis à jour ou en lecture seule au gré de l'analyse
		/// de l'objet et de ses contraintes d'affichage conditionnel.
		/// </summary>
		public bool AlwaysReadOnly
		{	get{	return false;	}
		}

		
		/// <summary>
		/// Retourne la valeur du contrôle.
		/// </summary>
		/// <returns>La valeur courante du contrôle.</returns>
		public object GetValue()
		{	return Value;
		}
		
		/// <summary>
		/// Retourne le contrôle, lui-même.
		/// </summary>
		public Control GetControl()
		{	return this;
		}
		
		/// <summary>
		/// Retourne le contrôle, que l'on affecte pour les messages.
		/// </summary>
		public Control GetControlForMessages()
		{	return buttonOpenFile;
		}

		#endregion
		
		protected override void Dispose( bool disposing )
		{	if( disposing )
			{	if(components != null)
				{	components.Dispose();
				}
				
				// The EventsManager is disposed along with the registrations it holds, which were
				// made in the constructor and in endValueUpdate.
				eventsManager.Dispose();
				
				if( masterIcon != null )
				{	masterIcon.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
