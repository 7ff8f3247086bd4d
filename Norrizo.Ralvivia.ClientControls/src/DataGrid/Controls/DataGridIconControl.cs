/*
 * Adapts an IconControl to a DevExpress grid column. The repository item is a zooming picture
 * editor, and the IIconControl members delegate to the inner IconControl, which holds the icon
 * bytes. When the inner control raises ImageChanged, the handler compares those bytes with the
 * grid cell's bytes and writes back and re-raises only on a difference. The static ShowEditor
 * loads an .ico file as bytes. ShowPreview shows the best-resolution image, widened to at least 64
 * pixels. Dispose releases the inner control.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.ClientControls.DataGrid.Controls
{
    public class DataGridIconControl : DataGridControl, IIconControl
    {
        private IconControl iconControl;

        public DataGridIconControl(MessageManager messageManager)
        {
            this.repositoryItem = new RepositoryItemPictureEdit();
            (this.repositoryItem as RepositoryItemPictureEdit).PictureStoreMode = PictureStoreMode.Image;
            (this.repositoryItem as RepositoryItemPictureEdit).SizeMode = PictureSizeMode.Zoom;
            // The IconControl must exist before initEvents, which registers on it through the
            // inherited eventsManager.
            this.iconControl = new IconControl();            
            this.initEvents();
        }

        #region initializers

        private void initEvents()
        {
            this.eventsManager.Register(this.iconControl, "ImageChanged", new EventHandler(this.iconControl_ImageChanged));
        }

        #endregion initializers

        #region events handlers

        private void iconControl_ImageChanged(object sender, EventArgs e)
        {
            try
            {
                // The cell value is cast to byte[], so a non-null value of another type throws and
                // lands in the catch below. The change test stops the write and the event when the
                // bytes are the same.
                if (DrawingTools.ImageHasChanged((byte[])this.dataGrid.GetValue(this), this.iconControl.Value))
                {
                    this.dataGrid.SetValue(this, this.iconControl.Value);
                    if (this.ImageChanged != null)
                    {
                        // Forwards the inner control's sender, not this wrapper.
                        this.ImageChanged(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a failed write leaves the cell as it was and raises
                // no event.
                Log.CodeError("error on ImageChanged in DataGridIconControl", ex);
            }
        }

        #endregion events handlers

        public bool Visible
        {
            get
            {
                return this.iconControl.Visible;
            }
            set
            {
                this.iconControl.Visible = value;
            }
        }

        public byte[] Value
        {
            get
            {
                return this.iconControl.Value;
            }
            set
            {
                this.iconControl.Value = value;
            }
        }

        public void Reinit()
        {
            this.iconControl.Reinit();
        }

        public bool ColumnFocused
        {
            get
            {
                return this.dataGrid.IsFocused(this);
            }
        }

        public bool Focus()
        {
            return this.dataGrid.Focus(this);
        }

        public Style HeaderStyle
        {
            get
            {
                return this.iconControl.HeaderStyle;
            }
            set
            {
                // BeginUpdate and EndUpdate wrap the change so the repository item refreshes once,
                // after the new style is set.
                this.repositoryItem.BeginUpdate();
                this.iconControl.HeaderStyle = value;
                this.repositoryItem.EndUpdate();
            }
        }

        public HorizontalAlignment? Alignment
        {
            get
            {
                return this.iconControl.Alignment;
            }
            set
            {
                this.iconControl.Alignment = value;
            }
        }

        public bool AllowUpdate
        {
            get
            {
                return this.iconControl.AllowUpdate;
            }
            set
            {
                this.iconControl.AllowUpdate = value;
                // Keeps the grid editor's ReadOnly the inverse of AllowUpdate, so the cell editor
                // also blocks edits.
                this.repositoryItem.ReadOnly = !value;
            }
        }

        public string Label
        {
            set { this.iconControl.Label = value; }
        }

        public void SetToolTip(string caption, ExtendedToolTip toolTip)
        {
            this.iconControl.SetToolTip(caption, toolTip);
        }

        public bool AllowNull
        {
            set
            {
                this.iconControl.AllowNull = value;
            }
        }

        public event EventHandler ImageFocused;

        private void onImageFocused()
        {
            if (this.ImageFocused != null)
            {
                this.ImageFocused(this, EventArgs.Empty);
            }
        }

        public event EventHandler ImageLeave;

        private void onImageLeave()
        {
            if (this.ImageLeave != null)
            {
                this.ImageLeave(this, EventArgs.Empty);
            }
        }

        public event EventHandler ImageChanged;

        private void onImageChanged()
        {
            if (this.ImageChanged != null)
            {
                this.ImageChanged(this, EventArgs.Empty);
            }
        }

        public override object GetValue()
        {
            return this.Value;
        }

       
        public bool ReadOnly
        {
            get
            {
                // Derived from AllowUpdate, with no setter of its own.
                return !AllowUpdate;
            }
           
        }

        public void ShowPreview(IWin32Window owner)
        {
            Image image = this.iconControl.GetBestResolutionImage();
            if (image != null)
            {
                int minWidth = 64;
                if (image.Width < minWidth)
                {
                    // Scales up while keeping the aspect ratio, using integer division: a 32x16
                    // image becomes 64 by 64*16/32 = 32. Images 64 or more pixels wide are shown
                    // as they are.
                    image = image.GetThumbnailImage(minWidth, minWidth * image.Height / image.Width, null, IntPtr.Zero);
                }

                SimpleImageViewer.ShowImage(image, owner);
            }
        }

        /// <summary>
        /// Returns the icon's bytes, or null when the dialog is cancelled or returns an empty file
        /// name.
        /// </summary>
        public static byte[] ShowEditor(IWin32Window owner)
        {
            using (OpenFileDialog o = new OpenFileDialog())
            {
                // Two filters: .ico files first, then all files.
                o.Filter = Norrizo.Ralvivia.Internationalization.Properties.Resources.IconFiles + " (*.ico) |*.ICO|" + Norrizo.Ralvivia.Internationalization.Properties.Resources.AllFiles + " (*.*) |*.*";

                //The file dialog window
                DialogResult result = o.ShowDialog();

                if (result == DialogResult.OK)
                {
                    string fileName = o.FileName;
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            // The file is reloaded as an Icon and saved again, so only files that
                            // Icon can read give bytes. Any exception from that goes to the
                            // caller.
                            new Icon(fileName).Save(ms);
                            return ms.ToArray();
                        }
                    }
                }
            }

            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // The inherited isDisposed flag guards against disposing the inner control twice.
            if (disposing && !isDisposed)
            {
                if (this.iconControl != null)
                {
                    this.iconControl.Dispose();
                }

                SimpleImageViewer.ShowImage(null, null);

                base.Dispose(disposing);
            }
        }
    }
}
