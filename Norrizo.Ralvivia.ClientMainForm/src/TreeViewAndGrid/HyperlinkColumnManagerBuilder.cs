/*
 * Supplies the column manager for the editor code Hyperlink. For a StringField column it picks a
 * HyperlinkControl for property grids or a DataGridHyperlinkControl otherwise, and wraps it in a
 * HyperlinkFieldManager. Only-insertor managers are always refused.
 */
using System;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Gui;
using StringField = Norrizo.Ralvivia.Data.StringField;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
	/// <summary>
	/// Builds the "Hyperlink" editor for StringField columns, with one control type for property grids
	/// and another for data grids.
	/// </summary>
	public class HyperlinkColumnManagerBuilder : ClientControls.IColumnManagerBuilder
	{
		public string EditorCode
		{
			get { return "Hyperlink"; }
		}

		public ColumnManager CreateManager(ClientControls.Column column, ColumnFactory.FactoryType factoryType, MessageManager messageManager,
			IViewDisplayerIconManager viewDisplayerIconManager, BaseTransaction transaction)
		{
			// Any column whose feature is not a StringField makes this throw, which also guards
			// the cast below.
			if (!(column.KindFeature is StringField))
				throw new ArgumentException("A hyperlink column manager applies on a StringField.");

			IHyperlinkControl hyperlinkControl;
			// Every factory type other than PropertyGrid gets the data grid control.
			if (factoryType == ColumnFactory.FactoryType.PropertyGrid)
				hyperlinkControl = new HyperlinkControl(messageManager);
			else
				hyperlinkControl = new ClientControls.DataGrid.Controls.DataGridHyperlinkControl(messageManager);

			return new HyperlinkFieldManager(column, (StringField)column.KindFeature, hyperlinkControl, transaction);
		}

		public OnlyInsertorManager CreateManager(OnlyInsertor onlyInsertor, ColumnFactory.FactoryType factoryType,
			MessageManager messageManager, IViewDisplayerIconManager viewDisplayerIconManager, BaseTransaction transaction)
		{
			// Always throws.
			throw new ArgumentException("OnlyInsertorManager can't be created for a hyperlinkColumnManagerBuilder");
		}
	}
}
