/*
 * A column manager that shows the node returned by a column's getter expression in a read-only
 * node selector. initControls passes the column's kind, sorting and parsing settings plus the
 * container's icon manager, baptizer and node displayer to the control, then shows the evaluated
 * node and initialises the row control. setDisplayedValue updates the control only once it is
 * initialised and the node actually differs. GetPrintableValue evaluates the expression again to
 * build text for either a single node or a list of nodes.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.ClientControls
{
	/// <summary>
	/// Summary description for GetterExpressionColumnManager_SingleNode.
	/// </summary>
	internal class GetterExpressionSingleNodeColumnManager : GetterExpressionColumnManager
	{
        private INodeSelectorControl control
        {
            // Casts on every access; this works because the constructor passes nodeSelectorControl
            // to the base as columnDisplayerControl.
            get { return (INodeSelectorControl)columnDisplayerControl; }
        }
        public GetterExpressionSingleNodeColumnManager    (
                                              Column column
                                            , INodeSelectorControl nodeSelectorControl
                                            , BaseTransaction transaction
                                          )
			: base(column, nodeSelectorControl, transaction)
		{
		}

		protected override void initControls(BaseTransaction transaction)
		{
            // The column's own baptizer is passed only when UseColumnNodeBaptizer is set,
            // otherwise null; the container's baptizer is always passed as a separate argument.
            IWritableNodeBaptizer nodeBaptizer = column.UseColumnNodeBaptizer ? column.NodeBaptizer : null;
            ColumnContainer columnContainer = (ColumnContainer) column.ColumnContainer;
            control.Init(column.GetterExpressionReturnedKind, 
                         column.WrappingWayVertices, 
                         columnContainer.iconManager, 
                         columnContainer.nodeBaptizer, 
                         nodeBaptizer, 
                         columnContainer.NodeDisplayer, 
                         column.ExpressionParser, 
                         column.ComboBoxBehavior,
                         column.DataTypeGetterSorter, 
                         column.ColumnContainer.RoleNode, 
                         allowNull,
						 column.AlphabeticalSorting);
            control.ReadOnly = true;
            // The expression result is shown before rowControl.Init runs.
            SetDisplayedValue(evaluateExpression(transaction), transaction);
            if (rowControl != null)
            {
                rowControl.Init();
            }
        }

        protected override object displayedValue
        {
            get
            {
                return control.SelectedNode;
            }
        }
    
		protected override void setDisplayedValue(object value, BaseTransaction transaction)
        {
            // Does nothing when the control is not yet initialised or already shows the same node;
            // a value that is not a Node becomes null through the as cast.
            if (control.Initialized && !Object.Equals(control.SelectedNode, value as Node))
            {
                control.UpdateNodes(value as Node);
                control.SetSelectedNode(value as Node, transaction);
            }
		}

        public override string GetPrintableValue(HeapNode roleNode, IWritableNodeBaptizer nodeBaptizer, BaseTransaction transaction)
        {
            // Each label is followed by a newline: two nodes labelled A and B give A, newline, B,
            // newline, and a null value gives an empty string.
            string resu = "";

            // The expression is evaluated again rather than read from the control, so the text
            // does not depend on what is currently displayed.
            object value = evaluateExpression(transaction);
            if (value is Node)
            {
                resu += nodeBaptizer.GetNodeLabel(roleNode, (Node)value, null, transaction) + "\n";
            }
            else if (value != null)
            {
                // A value that is not a single Node must be a UniqueList<Node> here.
                foreach (Node node in (UniqueList<Node>)value)
                {
                    // Any other non-null type fails this cast with InvalidCastException.
                    resu += nodeBaptizer.GetNodeLabel(roleNode, node, null, transaction) + "\n";
                }
            }

            return resu;
        }

        public override void Focus()
        {
            control.Focus();
        }

        protected override void resetMainControlStyle(BaseTransaction transaction)
        {
            resetStyle(control, transaction);
        }
        protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(Norrizo.Tools.Gui.GridPanelRow guiContainer)
        {
            // The control must also implement IPropertyGridControl and the container's GroupBox
            // must be a DsetaPropertyGroupBox, otherwise InvalidCastException is thrown.
            return new DsetaGroupBoxRowControl(columnHeaderControl, (IPropertyGridControl)control, false, (DsetaPropertyGroupBox)column.ColumnContainer.GroupBox, guiContainer);
        }

	}
}
