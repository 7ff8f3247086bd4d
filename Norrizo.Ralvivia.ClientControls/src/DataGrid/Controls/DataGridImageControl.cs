/*
 * Adapts an ImageControl to act as a data grid column editor, backed by a DevExpress picture
 * editor that keeps cell values as byte arrays and zooms images to fit. Most properties forward to
 * the inner imageControl, while the repository item's ReadOnly flag is kept in step with
 * AllowUpdate. When the inner control reports a new image, its bytes are compared with the grid's
 * current cell value and written back only if they differ, and then ImageChanged is raised. A
 * static helper turns a file picked in a dialog into bytes.
 */
namespace Norrizo.Ralvivia.ClientControls.DataGrid.Controls {
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using Ralvivia.Internationalization.Properties;
  using DevExpress.XtraEditors.Repository;
  using DevExpress.XtraEditors.Controls;
  using Tools.Gui;
  using Ralvivia.RuleSetProcessor;
  using Tools.Common;

  public class DataGridImageControl: DataGridControl, IImageControl {

    #region private
    private ImageControl imageControl;
    #endregion

    #region init class
    public DataGridImageControl(MessageManager messageManager) {
      RepositoryItemPictureEdit riimg = new RepositoryItemPictureEdit();
      repositoryItem = riimg;
      // ByteArray mode makes the cell value a byte[], which matches the cast in
      // imageControl_ImageChanged and the type of Value.
      riimg.PictureStoreMode = PictureStoreMode.ByteArray;
      riimg.SizeMode         = PictureSizeMode.Zoom;
      imageControl           = new ImageControl();
      // Registration needs the imageControl instance, so it has to run after imageControl is
      // assigned.
      initEvents();
    }
    private void initEvents() {
      eventsManager.Register(imageControl,
                             "ImageChanged",
                             new EventHandler(imageControl_ImageChanged));
    }
    #endregion

    #region private events
    private void imageControl_ImageChanged(object sender, EventArgs e) {
      try {
        // A null cell casts to a null array, but a value of another type throws
        // InvalidCastException, which the catch below logs. Equal images return early, so the grid
        // is not written and no event is raised.
        if (!DrawingTools.ImageHasChanged((byte[])dataGrid.GetValue(this), imageControl.Value)) return;
        dataGrid.SetValue(this, imageControl.Value);
        // The inner control is passed as sender here, while onImageChanged passes this.
        if (ImageChanged != null) ImageChanged(sender, e);
      } catch (Exception ex)
      { Log.CodeError("Error on ImageChanged in DataGridImageControl", ex); }
    }
    #endregion

    #region ImageControl members
    public bool Visible { get { return imageControl.Visible; }
      set { imageControl.Visible = value; } }
    public void RefreshHeight()  { imageControl.RefreshHeight(); }
    public byte[] Value {
      get            { return imageControl.Value; }
      set            { imageControl.Value = value; }
    }
    public void Reinit() { imageControl.Reinit(); }
    #endregion

    #region IColumnControl Members
    public bool ColumnFocused           { get { return dataGrid.IsFocused(this); } }
    public bool Focus()                 { return dataGrid.Focus(this); }
    public Style HeaderStyle {
      get              { return imageControl.HeaderStyle; }
      set              {
        // BeginUpdate and EndUpdate bracket the header style change on the repository item.
        repositoryItem.BeginUpdate();
        imageControl.HeaderStyle = value;
        repositoryItem.EndUpdate();
      }
    }
    public HorizontalAlignment? Alignment {
      get              { return imageControl.Alignment; }
      set              { imageControl.Alignment = value; }
    }
    public bool AllowUpdate {
      get              { return imageControl.AllowUpdate; }
      set              {
        imageControl.AllowUpdate = value;
        repositoryItem.ReadOnly = !value;
      }
    }
    public string Label { set         { imageControl.Label = value; } }
    public bool AllowNull {
      set              {
        imageControl.AllowNull = value;
        // Changing AllowNull does not change the read-only state by itself; it only reapplies it
        // from AllowUpdate.
        repositoryItem.ReadOnly = !imageControl.AllowUpdate;
      }
    }
    

    public void SetWarningTag(MessageManager messageManager, string message, bool active) {
    }
    public void SetDescription(string caption, ExtendedToolTip toolTip) {
      imageControl.SetDescription(caption, toolTip);
    }
    #endregion

    #region Events
    public event EventHandler ImageFocused;
    public event EventHandler ImageLeave;
    public event EventHandler ImageChanged;

    private void onImageFocused() { if (ImageFocused != null) ImageFocused(this, EventArgs.Empty); }
    private void onImageLeave()   { if (ImageLeave != null) ImageLeave(this, EventArgs.Empty); }
    private void onImageChanged() {
      if (ImageChanged != null) ImageChanged(this, EventArgs.Empty);
    }
    #endregion

    #region Public members
    public override object GetValue() {
      return Value;
    }
    public bool ReadOnly            { get { return !AllowUpdate; } }

    public override int GetBestFitWidth() {
      // Returns -1 when there is no inner control, and otherwise returns its current width.
      return (imageControl == null ? -1 : imageControl.Width);
    }

    public void ShowPreview(IWin32Window owner) {
      Image img = imageControl.Image;
      // Without an image, no viewer is opened.
      if (img == null) return;
      SimpleImageViewer.ShowImage(img, owner);
    }

    public static byte[] ShowEditor(IWin32Window owner) {
      using (OpenFileDialog dialog = new OpenFileDialog()) {
        // Entries are alternating label and pattern parts separated by "|". The first entry groups
        // all the listed image extensions.
        dialog.Filter = Resources.ImageFiles +
          " |*.JPG;*.JPEG;*.BMP;*.GIF;*.EXIF;*.PNG;*.TIFF;*.PNG;*.ICO|JPEG files (*.jpg) |*.JPG;*.JPEG|BMP files (*.bmp) |*.BMP|GIF files (*.gif) |*.GIF|EXIF files (*.exif) |*.EXIF|PNG files (*.png) |*.PNG|TIFF files (*.tiff) |*.TIFF|"
          + Resources.IconFiles
          + " (*.ico) |*.ICO|"
          + Resources.AllFiles
          + " (*.*) |*.*";
        DialogResult result = dialog.ShowDialog();
        if (result == DialogResult.OK) {
          string fileName = dialog.FileName;

          if (!string.IsNullOrEmpty(fileName))
            if (fileName.EndsWith(".ico"))
              using (System.IO.MemoryStream iconStream = new System.IO.MemoryStream()) {
                new System.Drawing.Icon(fileName).Save(iconStream);
                // ToArray returns the whole stream contents, whatever the current position is.
                return iconStream.ToArray();
              } else {
              Image img = Image.FromFile(fileName);
              return DrawingTools.ImageToByteArray(img);
            }
        }
      }
      // Returns null when the dialog is cancelled or the file name is empty.
      return null;
    }
    #endregion
    protected override void Dispose(bool disposing) {
      // The isDisposed check guards the cleanup, and all of it, including base.Dispose, runs only
      // when disposing is true.
      if (!isDisposed && disposing) {
        if (imageControl != null)
          imageControl.Dispose();
        
        // Passes null for both the image and the owner to SimpleImageViewer.ShowImage.
        SimpleImageViewer.ShowImage(null, null);
        base.Dispose(disposing);
      }
    }
  }
}
