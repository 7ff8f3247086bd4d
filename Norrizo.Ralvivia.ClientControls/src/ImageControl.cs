/*
 * A WinForms user control edits one image held as a byte array. It shows a header label, a picture
 * box, an open-file button and, when nulls are allowed, a null-state check box with a placeholder
 * picture for the empty state. The Value setter decodes bytes into a bitmap, plus an Icon when the
 * bytes parse as one. The getter re-encodes, preferring the Icon. The Image setter keeps the
 * placeholder, check box, height and ImageChanged in step. Every user edit path runs through
 * button_Click, which detaches the check box handler so its own state changes don't re-enter it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.ClientControls
{
   public class ImageControl : UserControl, IImageControl, IPropertyGridControl, IColumnControl
   {
      /// <summary>
      /// Background images for the placeholder are looked up in this list by key: "BackroundNull",
      /// "BackroundNullReadOnly" and "BackroundNullClicked".
      /// </summary>
      private ImageList imageList = ImagesRessourcesManager.ImageListForImageControl;

      /// <summary>
      /// In pixels, this is both the height with no image and the lowest height RefreshHeight will
      /// set.
      /// </summary>
      private const int cstDefaultHeight=128;
      /// <summary>
      /// Set only when the current image came from icon data, so the Value getter can return icon
      /// bytes instead of a re-encoded bitmap. This control disposes it when it is replaced and in
      /// Dispose.
      /// </summary>
      private Icon imageAsIcon = null;

      private Color columnBackColor = SystemColors.Window;

      /// <summary>
      /// Holds handlers by control and event name, so beginValueUpdate and endValueUpdate can
      /// detach and reattach the check box handler.
      /// </summary>
      private EventsManager eventsManager;

      private bool allowNull;

      /// <summary>
      /// The eventsManager must exist before initNullCheckBoxAndPictureBox, which registers a
      /// handler through it.
      /// </summary>
      public ImageControl()
      {
         SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
         UpdateStyles();
         InitializeComponent();

         eventsManager = new EventsManager();
         initNullCheckBoxAndPictureBox();

      }

      /// <summary>
      /// The check box is anchored top-right beside the picture box, so it follows resizing. The
      /// placeholder is brought in front of the picture box, 2 px smaller than it, and starts
      /// hidden.
      /// </summary>
      private void initNullCheckBoxAndPictureBox()
      {
         checkBoxIsNull.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         checkBoxIsNull.Location = new Point(Right - checkBoxIsNull.Width - checkBoxIsNull.Margin.Horizontal, pictureBox.Top);
         checkBoxIsNull.Size = new Size(20,85);
         Controls.Add(checkBoxIsNull);
         // The state is set before the handler is registered, so this first assignment cannot
         // trigger the open-file flow.
         checkBoxIsNull.NullValueState = NullValueState.Null;
         eventsManager.Register(checkBoxIsNull, "NullValueStateChanged", new EventHandler(checkBoxIsNull_NullValueStateChanged));

         pictureBoxNullValue.BringToFront();
         pictureBoxNullValue.BackgroundImage = imageList.Images["BackroundNull"];
         pictureBoxNullValue.Height = pictureBox.Height-2;
         pictureBoxNullValue.Width = pictureBox.Width-2;
         pictureBoxNullValue.Hide();
         
      }

      /// <summary>
      /// The check box is created here rather than in InitializeComponent, so it is not in
      /// components and Dispose frees it explicitly.
      /// </summary>
      private NullValueCheckBox checkBoxIsNull = new NullValueCheckBox();

      /// <summary>
      /// Use it paired with endValueUpdate in try/finally. While the handler is detached, setting
      /// NullValueState in code does not run checkBoxIsNull_NullValueStateChanged, which could open
      /// the file dialog.
      /// </summary>
      private void beginValueUpdate()
      {
         eventsManager.Unregister(checkBoxIsNull, "NullValueStateChanged");
      }

      private void endValueUpdate()
      {
         eventsManager.Register(checkBoxIsNull, "NullValueStateChanged", new EventHandler(checkBoxIsNull_NullValueStateChanged));
      }

      #region IImageControl Membres

      public string Label
      {
         get
         {
            return labelHeader.Text;
         }
         set
         {
            labelHeader.Text=value;
         }
      }

      /// <summary>
      /// Null clears both the icon and the image. Other bytes are first tried as an Icon; an
      /// ArgumentException means they are not icon data. The inner finally always loads the bitmap.
      /// Any other exception from the icon parse reaches the outer catch after that load, which
      /// then clears the image.
      /// </summary>
      public byte[] Value
      {
         set
         {
            beginValueUpdate();
            try
            {
               if(value==null)
               {
                  imageAsIcon=null;
                  Image=null;
   	            return;
               }
               // The stream is left open, since Image.FromStream needs its source stream for the
               // lifetime of the returned image.
               MemoryStream m = new MemoryStream(value);
               {
		            try
		            {
                     try
   		            {
                        if(imageAsIcon!=null)
                        {
                           imageAsIcon.Dispose();
                        }
		                  imageAsIcon=new Icon(m);
		               }
		               catch(ArgumentException)
		               {
		                  imageAsIcon = null;
		               }
		            }
		            finally
		            {
		               // The Image setter does not dispose the image it replaces, so the previous
		               // one is disposed here first.
		               if(Image != null)
		               {
		                  Image.Dispose();
		               }
		               // The Icon constructor may have advanced the stream, so it is rewound
		               // before the bitmap is read from the same bytes.
		               m.Position=0;
		               Image=Image.FromStream(m);
		            }
               }
            }
            catch(Exception e)
            {
               Log.Warning(e);
               if (Image != null)
               {
                  Image.Dispose();
               }
               Image=null;
            }
            finally
            {
               endValueUpdate();
            }
         }
         // This returns null when no image is shown. After an icon load it returns the icon's
         // saved bytes, which may differ from the exact input. Otherwise it returns the bitmap
         // converted by DrawingTools.ImageToByteArray.
         get
         {
            if(Image==null)
            {
               return null;
            }
            else
            {
               if(imageAsIcon!=null)
               {
                  using(MemoryStream memoryStream=new MemoryStream())
                  {
                     imageAsIcon.Save(memoryStream);
                     return memoryStream.ToArray();
                  }
               }
               else
               {
                  return DrawingTools.ImageToByteArray(Image);
               }
            }
         }
      }

      /// <summary>
      /// The placeholder is visible exactly when value is null, and the check box follows only when
      /// AllowNull. Height, button position, control states and ImageChanged are then updated. The
      /// caller owns disposal of the previous image.
      /// </summary>
      public Image Image
      {
         get
         {
            return pictureBox.Image;
         }
         set
         {
            if(value == null)
            {
               pictureBoxNullValue.Show();
            }
            else
            {
               pictureBoxNullValue.Hide();
            }
            if((AllowNull))
            {
               if(value==null)
               {
                  checkBoxIsNull.NullValueState=NullValueState.Null;
               }
               else
               {
                  checkBoxIsNull.NullValueState=NullValueState.NotNull;
               }
            }
            pictureBox.Image=value;
            RefreshHeight();
            updateNullManagementControlsStates();
            onImageChanged();
         }
      }

      /// <summary>
      /// The value must not be null, because its Font is read. Layout is recomputed only when the
      /// font changes. With the header bottom at 30 and a 108 px picture box, the picture box moves
      /// to top 30, Height becomes 138 and the picture box height is reset to 138 − 30 = 108,
      /// undoing the stretch its bottom anchor picks up from the Height change.
      /// </summary>
      public RuleSetProcessor.Style HeaderStyle
      {
         set
         {
            bool fontChanged=labelHeader.Font!=value.Font;
            labelHeader.Style=value;
            if(fontChanged)
            {
               checkBoxIsNull.Location=new Point(checkBoxIsNull.Left,labelHeader.Bottom+2);
               pictureBox.Location=new Point(pictureBox.Left,labelHeader.Bottom);
               pictureBoxNullValue.Location = new Point(pictureBox.Left+1,pictureBox.Top+1);
               Height=pictureBox.Bottom;
               pictureBox.Height=Height-pictureBox.Top;
               pictureBoxNullValue.Height = pictureBox.Height-2;
               labelHeader.Width=buttonOpenFile.Left-labelHeader.Left-4;
            }
         }
         get
         {
            return labelHeader.Style;
         }
      }

      public HorizontalAlignment? Alignment
      {
         set
         {
            labelHeader.Alignment=value;
         }
         get
         {
            return labelHeader.Alignment;
         }
      }

      /// <summary>
      /// SetWarningTag and GetControlForMessages both target this button, so warnings attach to it
      /// rather than to the picture.
      /// </summary>
      public Control MainControl
      {
         get
         {
            return buttonOpenFile;
         }
      }

      /// <summary>
      /// There is no backing field; the button cursor is the state. Cursors.No means read-only, so
      /// the getter only stays correct while the cursor is changed solely here.
      /// </summary>
      public bool AllowUpdate
      {
         set
         {
            if(value)
            {
               pictureBoxNullValue.BackColor = SystemColors.Window;
               pictureBoxNullValue.BackgroundImage = imageList.Images["BackroundNull"];
               buttonOpenFile.Cursor = Cursors.Hand;
               setButtonStyleRegular();  
            }
            else
            {
               pictureBoxNullValue.BackColor = SystemColors.Control;
               pictureBoxNullValue.BackgroundImage = imageList.Images["BackroundNullReadOnly"];
               buttonOpenFile.Cursor = Cursors.No;
               setButtonStyleReadonly();
            }
         }
         get
         {
            return buttonOpenFile.Cursor!=Cursors.No;
         }
      }

      /// <summary>
      /// Turning this on with no image shows the placeholder; turning it off does not hide it,
      /// because the Image setter shows it for any null image.
      /// </summary>
      public bool AllowNull
      {
         set
         {
            if (((value) && (Image == null)))
            {
               pictureBoxNullValue.Show();
            }
            
            allowNull=value;
            checkBoxIsNull.Visible=value;
         }
         get
         {
            return allowNull;
         }
      }

      /// <summary>
      /// Only direct children are checked, not nested ones.
      /// </summary>
      public bool ColumnFocused
      {
         get
         {
            if(base.Focused)
            {
               return true;
            }
            foreach(Control ctrl in Controls)
            {
               if(ctrl.Focused)
               {
                  return true;
               }
            }
            return false;
         }
      }

      /// <summary>
      /// These events use explicit accessors over private delegate fields; onImageFocused,
      /// onImageLeave and onImageChanged raise them.
      /// </summary>
      private EventHandler imageChanged;
      public event EventHandler ImageChanged
      {
         add
         {
            imageChanged+=value;
         }
         remove
         {
            imageChanged-=value;
         }
      }

      private EventHandler imageFocused;
      public event EventHandler ImageFocused
      {
         add
         {
            imageFocused+=value;
         }
         remove
         {
            imageFocused-=value;
         }
      }

      private EventHandler imageLeave;
      public event EventHandler ImageLeave
      {
         add
         {
            imageLeave+=value;
         }
         remove
         {
            imageLeave-=value;
         }
      }

      private void onImageFocused()
      {
         setButtonStyleHot();
         if(imageFocused!=null)
         {
            imageFocused(this,EventArgs.Empty);
         }
      }

      private void onImageLeave()
      {
         setButtonStyleRegular();
         if(imageLeave!=null)
         {
            imageLeave(this,EventArgs.Empty);
         }
      }

      private void onImageChanged()
      {
         if(imageChanged!=null)
         {
            imageChanged(this,EventArgs.Empty);
         }
      }

      #endregion

      /// <summary>
      /// This clears through the Value setter, so the icon is dropped and the placeholder shown.
      /// </summary>
      public void Reinit()
      {
         Value=null;
      }

      /// <summary>
      /// This is the shared edit path for the button, both double clicks, the key shortcut and the
      /// check box handler. A read-only return still reattaches the handler in finally. If the
      /// state is Null it flips to NotNull before the dialog. A cancel with no image is turned back
      /// to Null by refreshNullCheckBox. Errors are shown to the user.
      /// </summary>
      private void button_Click(object sender,EventArgs e)
      {
         beginValueUpdate();
         try
         {
            if(!AllowUpdate)
            {
               return;
            }
            if((AllowNull))
            {
               if(checkBoxIsNull.NullValueState == NullValueState.Null)
               {
                  pictureBoxNullValue.Hide();
                  checkBoxIsNull.NullValueState=NullValueState.NotNull;
               }
            }
            onImageFocused();
            using(OpenFileDialog dlg=new OpenFileDialog())
            {
               // The filter alternates description and pattern. The first entry combines every
               // image type, and three descriptions come from localized resources.
               dlg.Filter=Internationalization.Properties.Resources.ImageFiles+" |*.JPG;*.JPEG;*.BMP;*.GIF;*.EXIF;*.PNG;*.TIFF;*.PNG;*.ICO|JPEG files (*.jpg) |*.JPG;*.JPEG|BMP files (*.bmp) |*.BMP|GIF files (*.gif) |*.GIF|EXIF files (*.exif) |*.EXIF|PNG files (*.png) |*.PNG|TIFF files (*.tiff) |*.TIFF|"+Internationalization.Properties.Resources.IconFiles+ " (*.ico) |*.ICO|"+Internationalization.Properties.Resources.AllFiles+ " (*.*) |*.*";
               if(dlg.ShowDialog()==DialogResult.OK)
               {
                  string fileName=dlg.FileName;
                  if(!string.IsNullOrEmpty(fileName))
                  {
                     // The icon is captured before the bitmap is loaded, so it is already set when
                     // ImageChanged fires from the load.
                     storeImageAsIcon(fileName);
                     changeDisplayedImage(fileName);
                  }
               }
            }
            refreshNullCheckBox();
            onImageLeave();
            updateNullManagementControlsStates();
          }
          catch (Exception exn)
          {
             MessageForm.Show(FindForm(), null, exn);
          }
          finally
          {
             endValueUpdate();
          }
      }

      /// <summary>
      /// This forwards to button_Click; errors that escape are logged rather than shown.
      /// </summary>
      private void pictureBox_DoubleClick(object sender,EventArgs e)
      {
         try
         {
            button_Click(sender,e);
         }
         catch(Exception exn)
         {
            Log.CodeError(exn);
         }
      }

      /// <summary>
      /// NotNull runs the open-file flow; Null clears the image and raises focus, change and leave.
      /// Either way the check box and placeholder are then re-synced with the actual Image, so
      /// cancelling the dialog leaves the state at Null.
      /// </summary>
      private void checkBoxIsNull_NullValueStateChanged(object sender,EventArgs e)
      {
         try
         {
            if (checkBoxIsNull.NullValueState == NullValueState.NotNull)
            {
               button_Click(sender,e);
            }
            else
            {
               onImageFocused();
               Image = null;
               RefreshHeight();
               onImageChanged();
               onImageLeave();
               updateNullManagementControlsStates();
            }
            if(Image == null)
            {
               checkBoxIsNull.NullValueState=NullValueState.Null;
               pictureBoxNullValue.Show();
            }
            else
            {
               checkBoxIsNull.NullValueState=NullValueState.NotNull;
               pictureBoxNullValue.Hide();
            }
            updateNullManagementControlsStates();
         }
         catch(Exception exn)
         {
            Log.CodeError(exn);
         }
      }

      private void pictureBoxNullValue_DoubleClick(object sender,EventArgs e)
      {
         try
         {
            button_Click(sender,e);
         }
         catch(Exception exn)
         {
            Log.CodeError(exn);
         }
      }

      /// <summary>
      /// While editable, a single click only swaps in the clicked background; MouseLeave restores
      /// the normal one, and a double click opens the dialog.
      /// </summary>
      private void pictureBoxNullValue_Click(object sender,EventArgs e)
      {
         try
         {
            if (AllowUpdate)
            {
               pictureBoxNullValue.BackgroundImage = imageList.Images["BackroundNullClicked"];
            }
         }
         catch (Exception exn)
         {
            Log.CodeError(exn);
         }
      }

      private void pictureBoxNullValue_MouseLeave(object sender,EventArgs e)
      {
         try
         {
            if (AllowUpdate)
            {
               pictureBoxNullValue.BackgroundImage = imageList.Images["BackroundNull"];
               updateNullManagementControlsStates();
            }
         }
         catch (Exception exn)
         {
            Log.CodeError(exn);
         }
      }

      /// <summary>
      /// This is wired to both the button and the whole control. It acts only when Control is the
      /// sole modifier and KeyChar is 9.
      /// </summary>
      private void onKeyPress(object sender,KeyPressEventArgs e)
      {
         try
         {
            if(ModifierKeys==Keys.Control)
            {
               switch(e.KeyChar)
               {
                  case (char)9:
                     button_Click(sender,EventArgs.Empty);
                     break;
               }
            }
         }
         catch(Exception exn)
         {
            Log.CodeError(exn);
         }
      }

      private void onEnter(object sender,EventArgs e)
      {
         try
         {
            onImageFocused();
         }
         catch(Exception exn)
         {
            Log.CodeError(exn);
         }
      }

      /// <summary>
      /// The hot image appears only when editable; MouseLeave picks the regular or read-only image.
      /// </summary>
      private void buttonOpenFile_MouseHover(object sender, EventArgs e)
      {
         if (AllowUpdate)
         {
            setButtonStyleHot();
         }
      }

      private void buttonOpenFile_MouseLeave(object sender, EventArgs e)
      {
         if (AllowUpdate)
         {
            setButtonStyleRegular();
         }
         else
         {
            setButtonStyleReadonly();
         }
      }

      /// <summary>
      /// This does nothing unless AllowNull, because the check box is hidden otherwise.
      /// </summary>
      private void refreshNullCheckBox()
      {
         if ((AllowNull))
         {
            if (Image == null)
            {
               checkBoxIsNull.NullValueState = NullValueState.Null;
            }
            else
            {
               checkBoxIsNull.NullValueState = NullValueState.NotNull;
            }
         }
      }

      /// <summary>
      /// Image.FromFile keeps the file open until the image is disposed. On failure a warning is
      /// logged and any current image is disposed and cleared.
      /// </summary>
      private void changeDisplayedImage(string fileName)
      {
         try
         {
            Image=Image.FromFile(fileName);
            RefreshHeight();
            // The Image setter has already raised ImageChanged, so handlers see it twice on this
            // path.
            onImageChanged();
         }
         catch(Exception exn)
         {
            Log.Warning(exn);
            if (Image != null)
            {
               Image.Dispose();
            }
            Image=null;
         }
      }

      /// <summary>
      /// The decision rests only on the extension, compared case-insensitively: "a.ICO" loads an
      /// Icon, "a.png" sets null. A failed icon load still leaves the bitmap to
      /// changeDisplayedImage.
      /// </summary>
      private void storeImageAsIcon(string fileName)
      {
         if(fileName.EndsWith(".ico", StringComparison.OrdinalIgnoreCase))
         {
            try
            {
               if(imageAsIcon!=null)
               {
                  imageAsIcon.Dispose();
               }
               imageAsIcon=new Icon(fileName);
            }
            catch(Exception exn)
            {
               Log.CodeError(exn);
               imageAsIcon=null;
            }
         }
         else
         {
            imageAsIcon=null;
         }
      }

      private void setButtonStyleRegular()
      {
         buttonOpenFile.Image=Properties.Resources.folder;
      }

      private void setButtonStyleHot()
      {
         buttonOpenFile.Image=Properties.Resources.folder_hot;
      }

      private void setButtonStyleReadonly()
      {
         buttonOpenFile.Image=Properties.Resources.folder_dis;
      }

      /// <summary>
      /// The warning is attached to MainControl, the open-file button.
      /// </summary>
      public void SetWarningTag(MessageManager messageManager,string message,bool active)
      {
         messageManager.SetWarningTag(MainControl,message,active);
      }

      /// <summary>
      /// The header shows the caller's caption, while the button always gets the fixed text.
      /// </summary>
      public void SetDescription(string caption, Norrizo.Tools.Gui.ExtendedToolTip toolTip)
      {
         toolTip.SetToolTip(labelHeader, caption);
         toolTip.SetToolTip(buttonOpenFile, "Change image");
         checkBoxIsNull.UseToolTip(toolTip);
       }

      /// <summary>
      /// The image height is scaled to the picture box width and header and margins are added, with
      /// a floor of 128. For a 328×200 image in a 164 px box: 200·164/328 = 100, plus header and
      /// margins of 42 gives 142, so Zoom is used. A 50×40 image gives 82, so the height is raised
      /// to 128 with CenterImage.
      /// </summary>
      public void RefreshHeight()
      {
         if(Image!=null)
         {
            bool forceZoom=false;
            int height=Image.Height;
            if(pictureBox.Width<Image.Width)
            {
               // Multiplying before dividing keeps integer precision.
               height=height*pictureBox.Width/Image.Width;
               forceZoom=true;
            }
            height+=labelHeader.Height+labelHeader.Margin.Vertical+pictureBox.Margin.Vertical;
            if(height<cstDefaultHeight)
            {
               height=cstDefaultHeight;
            }
            else
            {
               // Any result at or above the default height also forces Zoom, even when the image
               // fits the width.
               forceZoom=true;
            }
            if(forceZoom)
            {
               pictureBox.SizeMode=PictureBoxSizeMode.Zoom;
            }
            else
            {
               pictureBox.SizeMode=PictureBoxSizeMode.CenterImage;
            }
            if(Height!=height)
            {
               Height=height;
            }
         }
         else
         {
            if(Height!=cstDefaultHeight)
            {
               Height=cstDefaultHeight;
            }
            pictureBox.SizeMode=PictureBoxSizeMode.CenterImage;
         }
         // The button sits just above the picture box's top-right corner.
         buttonOpenFile.Location=new Point(pictureBox.Right-buttonOpenFile.Width,pictureBox.Top-buttonOpenFile.Height);
      }

      /// <summary>
      /// When read-only, the button moves left of the check box position and the check box is
      /// disabled. When editable, the check box is enabled and its state refreshed.
      /// </summary>
      private void updateNullManagementControlsStates()
      {
         if(!AllowUpdate)
         {
            // When read-only, the button is placed 5 px left of the check box's X.
            buttonOpenFile.Location=new Point(checkBoxIsNull.Location.X -5,pictureBox.Top-buttonOpenFile.Height);
            if (AllowNull)
            {
               checkBoxIsNull.Enabled=false;
            }
         }
         else
         {
            checkBoxIsNull.Enabled=true;
            refreshNullCheckBox();
         }
      }

      public bool AlwaysReadOnly
      {
         get { return false; }
      }

      /// <summary>
      /// The Value getter runs on each call, so the image is re-encoded every time.
      /// </summary>
      public object GetValue()
      {
         return Value;
      }

      public Control GetControl()
      {
         return this;
      }

      public Control GetControlForMessages()
      {
         return buttonOpenFile;
      }

      /// <summary>
      /// The icon, the current image, the check box and eventsManager are owned here and released
      /// only when disposing is true.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if(disposing)
         {
            if (components != null) 
            {
               components.Dispose();
            }
            eventsManager.Dispose();
            if(imageAsIcon!=null)
            {
               imageAsIcon.Dispose();
            }
            if(Image!=null)
            {
               Image.Dispose();
            }
            checkBoxIsNull.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.labelErrorMessage = new System.Windows.Forms.Label();
         this.buttonOpenFile = new System.Windows.Forms.Button();
         this.pictureBox = new PictureBox();
         this.pictureBoxNullValue = new System.Windows.Forms.PictureBox();
         this.labelHeader = new ColumnHeaderControl();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNullValue)).BeginInit();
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
         // buttonOpenFile
         // 
         this.buttonOpenFile.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
         this.buttonOpenFile.BackColor = System.Drawing.Color.Transparent;
         this.buttonOpenFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         this.buttonOpenFile.FlatAppearance.BorderSize = 0;
         this.buttonOpenFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.buttonOpenFile.ForeColor = System.Drawing.Color.WhiteSmoke;
         this.buttonOpenFile.Image = Properties.Resources.folder;
         this.buttonOpenFile.Location = new System.Drawing.Point(144, -1);
         this.buttonOpenFile.Name = "buttonOpenFile";
         this.buttonOpenFile.Size = new System.Drawing.Size(21, 21);
         this.buttonOpenFile.TabIndex = 13;
         this.buttonOpenFile.UseVisualStyleBackColor = false;
         this.buttonOpenFile.MouseLeave += new EventHandler(buttonOpenFile_MouseLeave);
         this.buttonOpenFile.Click += new System.EventHandler(button_Click);
         this.buttonOpenFile.KeyPress += new KeyPressEventHandler(onKeyPress);
         this.buttonOpenFile.Enter += new EventHandler(onEnter);
         this.buttonOpenFile.MouseHover += new EventHandler(buttonOpenFile_MouseHover);
         // 
         // pictureBox
         // 
         this.pictureBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
         this.pictureBox.BackColor = System.Drawing.SystemColors.ControlLight;
         this.pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
         this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.pictureBox.Cursor = System.Windows.Forms.Cursors.Arrow;
         this.pictureBox.Location = new System.Drawing.Point(2, 20);
         this.pictureBox.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
         this.pictureBox.Name = "pictureBox";
         this.pictureBox.Size = new System.Drawing.Size(164, 108);
         this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
         this.pictureBox.TabIndex = 7;
         this.pictureBox.TabStop = false;
         this.pictureBox.DoubleClick += new System.EventHandler(this.pictureBox_DoubleClick);
         // 
         // pictureBoxNullValue
         // 
         this.pictureBoxNullValue.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
         this.pictureBoxNullValue.BackColor = System.Drawing.SystemColors.ControlLight;
         this.pictureBoxNullValue.Location = new System.Drawing.Point(3, 21);
         this.pictureBoxNullValue.Name = "pictureBoxNullValue";
         this.pictureBoxNullValue.Size = new System.Drawing.Size(100, 50);
         this.pictureBoxNullValue.TabIndex = 14;
         this.pictureBoxNullValue.TabStop = false;
         this.pictureBoxNullValue.DoubleClick += new System.EventHandler(this.pictureBoxNullValue_DoubleClick);
         this.pictureBoxNullValue.MouseLeave += new System.EventHandler(this.pictureBoxNullValue_MouseLeave);
         this.pictureBoxNullValue.Click += new System.EventHandler(this.pictureBoxNullValue_Click);
         // 
         // labelHeader
         //
         this.labelHeader.Alignment = HorizontalAlignment.Left;
         this.labelHeader.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
         this.labelHeader.BackColor = System.Drawing.SystemColors.ControlLight;
         this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
         this.labelHeader.ForeColor = System.Drawing.SystemColors.ControlText;
         this.labelHeader.Location = new System.Drawing.Point(3, 4);
         this.labelHeader.Name = "labelHeader";
         this.labelHeader.Size = new System.Drawing.Size(121, 30);
         RuleSetProcessor.Style labelHeaderStyle=new RuleSetProcessor.Style();
         labelHeaderStyle.FontSize=13;
         this.labelHeader.Style = labelHeaderStyle;
         this.labelHeader.TabIndex = 10;
         this.labelHeader.Text = "...";
         this.labelHeader.TextAlign = ContentAlignment.MiddleLeft;
         // 
         // ImageControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.SystemColors.ControlLight;
         this.Controls.Add(this.buttonOpenFile);
         this.Controls.Add(this.pictureBoxNullValue);
         this.Controls.Add(this.labelErrorMessage);
         this.Controls.Add(this.pictureBox);
         this.Controls.Add(this.labelHeader);
         this.Name = "ImageControl";
         this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.Size = new System.Drawing.Size(192, 128);
         this.KeyPress += new KeyPressEventHandler(onKeyPress);
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNullValue)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      private System.Windows.Forms.Label labelErrorMessage;
      private System.Windows.Forms.PictureBox pictureBox;
      private ColumnHeaderControl labelHeader;
      private System.Windows.Forms.Button buttonOpenFile;
      private System.Windows.Forms.PictureBox pictureBoxNullValue;
      private System.ComponentModel.IContainer components = null;
      #endregion

      #region IImageControl Membres

      /// <summary>
      /// This forwards to the base Visible property.
      /// </summary>
      bool IImageControl.Visible
      {
          get
          {
              return base.Visible;
          }
          set
          {
              base.Visible = value;
          }
      }

      /// <summary>
      /// This forwards to Control.Focus and returns its result.
      /// </summary>
      bool IImageControl.Focus()
      {
          return Focus();
      }

      #endregion
   }
}
