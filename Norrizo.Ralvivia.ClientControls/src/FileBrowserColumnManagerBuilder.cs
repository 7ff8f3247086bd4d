/*
 * Builds the manager for the "FileChooser" editor code. It accepts only StringField columns and
 * picks a text box with a file-browser button, as either a property-grid or a data-grid control,
 * depending on the factory type.
 */
using System;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.ClientControls
{
	public class FileBrowserColumnManagerBuilder : IColumnManagerBuilder
	{
        #region IColumnManagerBuilder Members


        public string EditorCode
		{
			get
			{
				return "FileChooser";
			}
		}
	   
		public ColumnManager CreateManager(Column column, ColumnFactory.FactoryType factoryType, MessageManager messageManager, IViewDisplayerIconManager viewDisplayerIconManager, BaseTransaction transaction)
        {
            // Checked first so the cast to StringField on return cannot fail.
            if (!(column.KindFeature is StringField))
            {
                throw new ArgumentException("A file chooser column manager applies on a StringField.");
            }
            ITextBoxControl control = null;

            if (factoryType == ColumnFactory.FactoryType.PropertyGrid)
            {
                control = new TextBoxControl(messageManager, ColumnNumericType.None,  false, TextBoxAdditionalFeature.FileBrowserButton);
            }
            else if (factoryType == ColumnFactory.FactoryType.DataGrid)
            {
                control = new DataGrid.Controls.DataGridTextBoxControl(messageManager, ColumnNumericType.None,  false, TextBoxAdditionalFeature.FileBrowserButton);
            }
            else
            {
                // Only the PropertyGrid and DataGrid factory types are handled; any other type
                // throws.
                throw new NotImplementedException("this factoryType '" + factoryType + "' is not implemented.");
            }

            return new FileBrowserColumnManager(column, (StringField)column.KindFeature, control, transaction);
		}
        public OnlyInsertorManager CreateManager(OnlyInsertor onlyInsertor, ColumnFactory.FactoryType factoryType, MessageManager messageManager, IViewDisplayerIconManager viewDisplayerIconManager, BaseTransaction transaction)
        {
            // This builder never creates only-insertor managers; this overload always throws.
            throw new ArgumentException("OnlyInsertorManager can't be created for a FileChooserColumnManagerBuilder");
        }
        #endregion
    }
}
