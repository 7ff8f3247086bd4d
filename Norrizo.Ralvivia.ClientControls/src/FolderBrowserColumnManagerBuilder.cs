/*
 * Builds the manager for a string column edited in a text box that carries a folder browser
 * button. CreateManager first checks that the column's kind feature is a StringField. It then
 * picks the text box variant that matches the factory type and passes the column, the feature, the
 * box and the transaction to a FolderBrowserColumnManager. The only-insertor overload always
 * throws, so this builder produces managers for ordinary columns only.
 */
using System;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.ClientControls.DataGrid;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.ClientControls.DataGrid.Controls;

namespace Norrizo.Ralvivia.ClientControls
{
    public class FolderBrowserColumnManagerBuilder: IColumnManagerBuilder
    {
        /// <summary>
        /// Returns the same constant code for every instance.
        /// </summary>
        public string EditorCode
        {
            get { return "DirectoryChooser"; }
        }

        #region IColumnManagerBuilder Members

        public ColumnManager CreateManager(
            Column column,
            ColumnFactory.FactoryType factoryType,
            MessageManager messageManager,
            IViewDisplayerIconManager viewDisplayerIconManager,
            BaseTransaction transaction)
        {
            // Any other kind feature, null included, fails here before a control is built, which
            // is what lets the later cast to StringField succeed.
            if (!(column.KindFeature is StringField))
                throw new ArgumentException("A directory chooser column manager applies on a StringField.");
            ITextBoxControl textBoxControl = null;
            // Property grids get a TextBoxControl and data grids get a DataGridTextBoxControl,
            // both with the folder browser button. Any other factory type throws
            // NotImplementedException, so a manager is never returned with a null control.
            if(factoryType == ColumnFactory.FactoryType.PropertyGrid )
            {
                textBoxControl = new TextBoxControl(
                    messageManager,
                    ColumnNumericType.None,
                    false,
                    TextBoxAdditionalFeature.FolderBrowserButton);
            }
            else
                if( factoryType == ColumnFactory.FactoryType.DataGrid)
                {
                    textBoxControl = new DataGridTextBoxControl(
                        messageManager,
                        ColumnNumericType.None,
                        false,
                        TextBoxAdditionalFeature.FolderBrowserButton);
                }
                else
                    throw new NotImplementedException("this factoryType '"+factoryType+"' is not implemented.");
            return new FolderBrowserColumnManager(
                column, (StringField)(object)column.KindFeature, textBoxControl, transaction);
        }

        public OnlyInsertorManager CreateManager(
            OnlyInsertor onlyInsertor,
            ColumnFactory.FactoryType factoryType,
            MessageManager messageManager,
            IViewDisplayerIconManager viewDisplayerIconManager,
            BaseTransaction transaction)
        {
            // Every call ends in ArgumentException, whatever the arguments, so OnlyInsertor
            // entries must not be routed to this builder.
            throw new ArgumentException(
                "OnlyInsertorManager can't be created for a DirectoryChooserColumnManagerBuilder");
        }

        #endregion
    }
}
