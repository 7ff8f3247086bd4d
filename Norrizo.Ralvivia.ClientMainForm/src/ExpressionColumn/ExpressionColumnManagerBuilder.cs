/*
 * Creates managers for columns whose feature is a StringField edited as an expression. The rule
 * set and role node given at construction are passed, together with the column, its feature, a
 * control chosen by factory type and the transaction, into each ExpressionFieldManager it returns.
 * Insert-only managers are never built; that overload throws.
 */
using System;

using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Gui;

using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;
using Column = Norrizo.Ralvivia.ClientControls.Column;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using StringField = Norrizo.Ralvivia.Data.StringField;
namespace Norrizo.Ralvivia.ClientMainForm.ExpressionColumn
{
	public class ExpressionColumnManagerBuilder : Norrizo.Ralvivia.ClientControls.IColumnManagerBuilder,
		Norrizo.Ralvivia.RuleSetProcessor.IColumnManagerBuilder
	{
        public string EditorCode
        {
            get { return "Expression"; }
        }
		private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet ruleSet;
		private HeapNode roleNode;

		public ExpressionColumnManagerBuilder(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet ruleSet, HeapNode roleNode)
		{
			this.ruleSet = ruleSet;
			this.roleNode = roleNode;
		}

		public ColumnManager CreateManager(Column column, ColumnFactory.FactoryType factoryType, 
			MessageManager messageManager,IViewDisplayerIconManager viewDisplayerIconManager, BaseTransaction transaction)
		{
			// A missing or non-StringField feature is rejected with ArgumentException before any
			// control is built.
			IKindFeature feature=column.KindFeature;
			if(feature==null)
			{
				throw new ArgumentException("No Feature provided.");
			}
			if(!(feature is StringField))
			{
				throw new ArgumentException(feature.ToString()+" was provided where a StringField was expected.");
			}
			
			IExpressionControl control=null;

			// The property grid gets a control sized by the column's TextBoxLinesCount, the data
			// grid gets its own control, and any other factory type throws
			// NotImplementedException.
			if (factoryType == ColumnFactory.FactoryType.PropertyGrid)
			{
				control = new ExpressionControl(messageManager,column.TextBoxLinesCount);
			}
			else if (factoryType == ColumnFactory.FactoryType.DataGrid)
			{
                control = new DataGridExpressionControl(messageManager);
			}
			else
			{
				throw new NotImplementedException();
			}

            // This cast cannot fail, because the feature type was checked above.
            return new ExpressionFieldManager(this.ruleSet, roleNode, column,
                (StringField)feature, control, transaction);
		}

		public OnlyInsertorManager CreateManager(OnlyInsertor onlyInsertor, ColumnFactory.FactoryType factoryType, 
		MessageManager messageManager,IViewDisplayerIconManager viewDisplayerIconManager, BaseTransaction transaction)
		{
			throw new ArgumentException("OnlyInsertorManager can't be created for a ExpressionColumnManagerBuilder");
        }

	}
}
