/*
 * Shows, in a node selector and without editing, the node reached from the column's property node
 * through a given state. Both the buffered and the committed value are that same node, read live
 * each time. Nothing is written back, default and expression evaluation are switched off, and the
 * column is never mandatory.
 */
using System;
using System.Text;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Tools.Common;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;

namespace Norrizo.Ralvivia.ClientControls
{
  class ReadOnlyStateManager : RelationColumnManager
  {
    private readonly Data.State state;
    private readonly WritableNodeSet.State wState;
    /// <summary>
    /// Null when the column has no property node; otherwise the node reached from it through
    /// wState.
    /// </summary>
    private Node ParentNode
    {
      get
      {
        if (column.GetPropertyNode() != null)
          return column.GetPropertyNode()[wState];
        else
          return null;
      }
    }

    #region Construction, initialization
    public ReadOnlyStateManager(Column column, Data.State state, INodeSelectorControl nodeSelectorControl, BaseTransaction transaction)
      : base(column, false, nodeSelectorControl, transaction)
    {
      this.state = state;
      // Converts the data state to its writable-node-set counterpart, which ParentNode uses as the
      // indexer key.
      wState = (Norrizo.Ralvivia.WritableNodeSet.State)column.WritableNodeSet.Convert(state);
      this.allowNull = this.state.GetAllowNull(transaction);
    }

    protected override void initNodeSelectorControl(BaseTransaction transaction)
    {
      // The column's baptizer is passed only when the column asks for it; otherwise null goes to
      // the control.
      IWritableNodeBaptizer baptizer = column.UseColumnNodeBaptizer ? column.NodeBaptizer : null;
      nodeSelectorControl.Init(wState.StateKind,column.WrappingWayVertices,iconManager,
        viewNodeBaptizer,
        baptizer,
        column.ColumnContainer.NodeDisplayer,
        column.ExpressionParser,
        column.ComboBoxBehavior,
        column.DataTypeGetterSorter, column.ColumnContainer.RoleNode, allowNull, column.AlphabeticalSorting);

    }

    public override string NameIndexer(BaseTransaction transaction)
    {
      return state.Kind.GetCode(transaction) +"_" + state.GetCode(transaction);
    }

    #endregion

    /// <summary>
    /// Left empty because the value shown is read from the property node and is never edited here.
    /// </summary>
    protected override void setValueInBuffer(BaseTransaction transaction)
    {
    }

    /// <summary>
    /// The buffer and node-set evaluations both return ParentNode, so the two values always agree.
    /// </summary>
    protected override Node evaluateNodeValueInBuffer()
    {
      return ParentNode;
    }

    protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
    {
      return false;
    }

    protected override bool shouldEvaluateExpression(BaseTransaction transaction)
    {
      return false;
    }

    protected override Node evaluateNodeDefaultValue(BaseTransaction transaction)
    {
      throw new Exception("The method or operation is not implemented.");
    }

    protected override Node evaluateNodeExpression(BaseTransaction transaction)
    {
      if (column.ParsedFormula != null)
      {
        // The formula is evaluated against the container's role node and this column's property
        // node; without a formula the result is null.
        return ((NodeRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, 
          column.GetPropertyNode(), 
          transaction);
      }
      else
        return null;
    }

    protected override bool evaluateIsMandatory(BaseTransaction transaction)
    {
      return false;
    }

    protected override object evaluateValueInNodeSet(BaseTransaction transaction)
    {
      return ParentNode;
    }
  }
}
