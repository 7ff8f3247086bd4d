/*
 * Dialog that exposes the typed comment and the save-before-changes checkbox; its designer part
 * builds the controls and wires OK and Cancel as accept and cancel.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.ClientControls.FormTools
{
public partial class BackupForm : Form
{
  public String Comment
  {
    get
    {
      return(textBoxComment.Text);
    }
  }

  public bool SaveBeforeChanges
  {
    get
    {
      return(checkBoxSaveBeforeChanges.Checked);
    }
  }

  public BackupForm()
  {
    InitializeComponent();
  }
}
}
