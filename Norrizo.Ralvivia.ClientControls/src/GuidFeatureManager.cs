/*
 * Displays the Guid of a column's property node as read-only text. Both buffer and node-set
 * evaluation read the Guid directly from the node, so the two never differ. There is no
 * expression, no default value and no mandatory check, and the index name is the feature kind's
 * code followed by "_Guid".
 */
#region 

using System;

using Norrizo.Tools.Common;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using WrNode = Norrizo.Ralvivia.WritableNodeSet.Node;
using Norrizo.Ralvivia.Multithreading;

#endregion


namespace Norrizo.Ralvivia.ClientControls
{
	/// <summary>
	/// Summary description for GuidFeatureManager.
	/// </summary>
	internal class GuidFeatureManager : TextBoxColumnManager
	{
		readonly private GuidFeature guidFeature;

		public GuidFeatureManager(Column column, 
		                          GuidFeature guidFeature,
                                  ITextBoxControl textBoxControl,
		                          BaseTransaction transaction)
			: base(column, null, textBoxControl, transaction)
		{
			this.guidFeature = guidFeature;
		}

		protected override object evaluateValueInBuffer()
		{
			WrNode node = column.GetPropertyNode();
			// A column with no property node shows an empty value instead of failing.
			if (node == null)
				return null;
			return node.Guid;
		}

		/// <summary>
		/// The Guid is read from the same node either way, so this reuses the buffer read.
		/// </summary>
		protected override object evaluateValueInNodeSet(BaseTransaction transaction)
		{
			return evaluateValueInBuffer();
		}
		
		protected override void InitTextBoxControl(BaseTransaction transaction)
		{
			textBox.ReadOnly = true;
		}

		public override string NameIndexer(BaseTransaction transaction)
		{
			return guidFeature.Kind.GetCode(transaction) + "_Guid";
		}

		protected override object displayedValue
		{
			get 
			{
                // The displayed value is the box's text, not a Guid object.
                return this.textBox.Value;
			}
		}

		protected override void setDisplayedValue(object value, BaseTransaction transaction)
		{
			if (value == null)
				this.textBox.Value = null;
			else
				this.textBox.Value = value.ToString();
		}

		protected override bool evaluateIsMandatory(BaseTransaction transaction)
		{
			return false;
		}

		protected override object evaluateExpression(BaseTransaction transaction)
		{
			return null;
		}

		protected override object evaluateDefaultValue(BaseTransaction transaction)
		{
			return null;
		}
	}
}
