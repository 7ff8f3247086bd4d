using System;
using System.Windows.Forms;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Globals = Norrizo.Tools.Common.Globals;

namespace Norrizo.Ralvivia.ClientControls
{
    #region class FileBrowserColumnManager

    public class FileBrowserColumnManager : TextColumnManager
    {
        /// <summary>
        /// Initializes a new instance of the FileBrowserColumnManager class.</summary>
        /// <param name="column">the column that hosts this manager.</param>
        /// <param name="stringField">the kind of feature to bind the column manager to.</param>
        /// <param name="control">the control that follows the column behaviour.</param>
        public FileBrowserColumnManager(Column column, StringField stringField, ITextBoxControl control, BaseTransaction transaction)
            : base(column, stringField, control, transaction)
        {
            // The text box's extra button opens the file chooser.
            this.textBoxControl.AdditionalClick += new EventHandler(this.control_ButtonClick);
        }

        #region events handlers

        private void control_ButtonClick(object sender, EventArgs e)
        {
            #region open dialog

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = Norrizo.Ralvivia.Internationalization.Properties.Resources.AllFiles + " (*.*)|*.*";
                
                     //open file dialog                
                openFileDialog.InitialDirectory = FileTools.GetFolderName(this.Value);
                DialogResult result = openFileDialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // Only a confirmed choice replaces the value; cancelling keeps the current
                    // path.
                    this.Value = openFileDialog.FileName;
                }
            }

            #endregion
        }

        #endregion events handlers
    }

    #endregion
}
