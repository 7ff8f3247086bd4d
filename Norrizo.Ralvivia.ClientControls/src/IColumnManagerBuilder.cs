/*
 * Extends the rule-set column manager builder with two CreateManager overloads. One builds a
 * ColumnManager from a Column and the other an OnlyInsertorManager from an OnlyInsertor, each with
 * a factory type, message manager, icon manager and transaction.
 */
using System.Windows.Forms;

using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientControls {
    public interface IColumnManagerBuilder : RuleSetProcessor.IColumnManagerBuilder {
        ColumnManager CreateManager(
            Column column,
            ColumnFactory.FactoryType factoryType,
            MessageManager controlMessageManager,
            IViewDisplayerIconManager viewDisplayerIconManager,
            BaseTransaction transaction);

        OnlyInsertorManager CreateManager(
            OnlyInsertor onlyInsertor,
            ColumnFactory.FactoryType factoryType,
            MessageManager controlMessageManager,
            IViewDisplayerIconManager viewDisplayerIconManager,
            BaseTransaction transaction);
    }
}
