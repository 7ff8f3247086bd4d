/*
 * Builds the manager for columns whose editor code is "Password", choosing a password control that
 * suits the property grid or data grid being built. The column's kind feature must be a string
 * field, and only-insertor managers cannot be created here.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using StringField = Norrizo.Ralvivia.Data.StringField;


namespace Norrizo.Ralvivia.ClientControls
{
  public class PasswordColumnManagerBuilder : IColumnManagerBuilder
  {
    public string EditorCode
    {
      get { return "Password"; }
    }

    public ColumnManager CreateManager(Column column, ColumnFactory.FactoryType factoryType, MessageManager messageManager, 
      IViewDisplayerIconManager viewDisplayerIconManager, BaseTransaction transaction)
    {
      // Rejects other kinds before the cast in the final return.
      if (!(column.KindFeature is StringField))
        throw new ArgumentException("A password column manager applies on a StringField.");

      IPasswordControl passwordControl = null;
      // The two control types get different constructor flags; any other factory type throws
      // NotImplementedException.
      if (factoryType == ColumnFactory.FactoryType.PropertyGrid)
      {
        passwordControl = new PasswordControl(messageManager,ColumnNumericType.None,true);

      }
      else if (factoryType == ColumnFactory.FactoryType.DataGrid)
      {
        passwordControl = new DataGrid.Controls.DataGridPasswordControl(messageManager, false, true);
      }
      else
        throw new NotImplementedException("this factoryType '" + factoryType + "' is not implemented.");

      return new PasswordColumnManager(column, (StringField)column.KindFeature, passwordControl, transaction);
    }

    public OnlyInsertorManager CreateManager(OnlyInsertor onlyInsertor, ColumnFactory.FactoryType factoryType, 
      MessageManager messageManager, IViewDisplayerIconManager viewDisplayerIconManager, BaseTransaction transaction)
    {
      // Always throws, so callers must not request only-insertor managers from this builder.
      throw new ArgumentException("OnlyInsertorManager can't be created for a passwordColumnManagerBuilder");
    }
  }
}
