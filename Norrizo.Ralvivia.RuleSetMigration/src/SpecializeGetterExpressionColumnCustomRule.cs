/*
 * Re-kinds migrated getter expression column links in the target nodeset according to the kind of
 * getter they belong to. finalize walks every DataTypeGetterExpressionColumn node in the target
 * and inspects the kind of its second parent. It moves the node to
 * SingleNodeGetterExpressionColumn or NodeListGetterExpressionColumn and sets ShowIcon to true on
 * those; nodes under a DataTypeGetter keep their kind. Any exception is reported as a Critical
 * message instead of propagating.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.RuleSetMigration
{
	/// <summary>
	/// Custom rule specializing the GetterExpressionColumn nodes according to the kind of their getter
	/// </summary>
	[System.Serializable]
	public class SpecializeGetterExpressionColumnCustomRule : CustomRule
	{
		#region Constructor

		/// <summary>
		/// The standard constructor
		/// </summary>
		public SpecializeGetterExpressionColumnCustomRule()
			: base("Specialize GetterExpressionColumn nodes to SingleNode, NodeList or DataType")
		{
		}

		#endregion

		#region Public methods

		/// <summary>
		/// No preparation is needed, so init returns an empty list.
		/// </summary>
		public override List<ProgressionInformationsEventArgs> init(NodeSet sourceNodeSet, NodeSet targetNodeSet,
			BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
		{
			List<ProgressionInformationsEventArgs> result = new List<ProgressionInformationsEventArgs>();
			return result;
		}

		/// <summary>
		/// Applies the rule
		/// </summary>
		/// <param name="sourceNodeSet">The source nodeSet</param>
		/// <param name="targetNodeSet">The target nodeSet</param>
		/// <param name="dictionary">The mapped dictionary</param>
		/// <param name="sourceTransaction">The source transaction</param>
		/// <param name="targetTransaction">The target transaction</param>
		public override List<ProgressionInformationsEventArgs> finalize(NodeSet sourceNodeSet, NodeSet targetNodeSet, UpdatingRulesDictionary dictionary,
			BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
		{
			List<ProgressionInformationsEventArgs> result = new List<ProgressionInformationsEventArgs>();

			try
			{                
                Kind getterExpressionColumn = sourceNodeSet.FindKind("GetterExpressionColumn", sourceTransaction);

                LinkKind getterExpressionColumnSingleNode = (LinkKind)targetNodeSet.FindKind("SingleNodeGetterExpressionColumn", targetTransaction);
                LinkKind getterExpressionColumnNodeList = (LinkKind)targetNodeSet.FindKind("NodeListGetterExpressionColumn", targetTransaction);
                LinkKind getterExpressionColumnDataType = (LinkKind)targetNodeSet.FindKind("DataTypeGetterExpressionColumn", targetTransaction);

                // ShowIcon is looked up only on the two kinds that receive it.
                Field fieldGetterExpressionColumnSingleNode = getterExpressionColumnSingleNode.Fields["ShowIcon", targetTransaction];
                Field fieldGetterExpressionColumnNodeList = getterExpressionColumnNodeList.Fields["ShowIcon", targetTransaction];

                Kind getterSingleNode = targetNodeSet.FindKind("SingleNodeGetter", targetTransaction);
                Kind getterNodeList = targetNodeSet.FindKind("NodeListGetter", targetTransaction);
                Kind getterDataType = targetNodeSet.FindKind("DataTypeGetter", targetTransaction);


                // The loop starts from DataTypeGetterExpressionColumn, so only nodes found under
                // that kind are candidates, and each one changes only when its getter is of
                // another kind.
                foreach (LinkNode linkNodeGetterExpressionColumn in getterExpressionColumnDataType.GetAllNodes( targetTransaction))
                {
                    LinkKind newKind = null;
                    // GetParents()[1] is treated as the getter the column belongs to; the three Is
                    // tests run in order and the first match wins. For example, a column whose
                    // second parent is a NodeListGetter becomes a NodeListGetterExpressionColumn
                    // with ShowIcon set to true.
                    if (linkNodeGetterExpressionColumn.GetParents( targetTransaction)[1].GetKind( targetTransaction).Is(getterSingleNode, targetTransaction))
                    {
                        newKind = getterExpressionColumnSingleNode;
                    }
                    else if (linkNodeGetterExpressionColumn.GetParents( targetTransaction)[1].GetKind( targetTransaction).Is(getterNodeList, targetTransaction))
                    {
                        newKind = getterExpressionColumnNodeList;
                    }
                    else if (linkNodeGetterExpressionColumn.GetParents( targetTransaction)[1].GetKind( targetTransaction).Is(getterDataType, targetTransaction))
                    {
                        // Columns under a DataTypeGetter already have the right kind, so they skip
                        // both SetKind and the ShowIcon writes.
                        continue;
                    }

                    // ShowIcon is written after the kind change, using the Field looked up from
                    // the new kind.
                    linkNodeGetterExpressionColumn.SetKind(newKind, targetTransaction);
                    if (newKind == getterExpressionColumnSingleNode)
                    {
                        linkNodeGetterExpressionColumn.SetValue(fieldGetterExpressionColumnSingleNode,true, targetTransaction);
                    }
                    if (newKind == getterExpressionColumnNodeList)
                    {
                        linkNodeGetterExpressionColumn.SetValue(fieldGetterExpressionColumnNodeList,true, targetTransaction);
                    }
                    // no ShowIcon with DataType
                }                
			}
			catch (System.Exception e)
			{
				// One failing node aborts the rest of the loop; its exception message becomes a
				// single Critical entry, and the method still returns normally.
				result.Add(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Critical, e.Message));
			}
			return result;
		}

		#endregion

		#region Cloneable Members

		/// <summary>
		/// Clones the rule
		/// </summary>
		/// <returns>The cloned rule</returns>
		public override object Clone()
		{
			return new SpecializeGetterExpressionColumnCustomRule();
		}

		#endregion
	}
}
