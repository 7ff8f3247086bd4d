/*
 * Binds a getter-expression column that yields a list of nodes to a node-list control.
 * Initialisation sets up the control with the container's role node, icon manager and node
 * baptizer, then shows the expression's result. A concrete NodeListControl also gets its GUI and
 * row control initialised. Values pass to and from the control as node lists. The printable form
 * re-evaluates the expression and lists one node label per line.
 */
using Norrizo.Ralvivia.WritableNodeSet;



namespace Norrizo.Ralvivia.ClientControls
    {
    /// <summary>
    /// Manage a column of type NodeList, plus an IGuiPropertyColumn, that has a GetterExpression as source
    /// </summary>
    internal class GetterExpressionNodeListColumnManager : GetterExpressionColumnManager
        {
        public GetterExpressionNodeListColumnManager(Column column, INodeListControl nodeListControl,
            Multithreading.BaseTransaction transaction)
            : base(column, nodeListControl, transaction)
            {
            }

        /// <summary>
        /// Returns the displayer control passed to the constructor, typed as INodeListControl.
        /// </summary>
        private INodeListControl control
            {
            get
                {
                return (INodeListControl)this.columnDisplayerControl;
                }
            }

        protected override void initControls(Multithreading.BaseTransaction transaction)
            {
            ColumnContainer columnContainer = (ColumnContainer)column.ColumnContainer;

            control.Init(column.ColumnContainer.RoleNode,
                columnContainer.iconManager,
                columnContainer.nodeBaptizer);
            // The header is aligned to the top left, which matches a multi-line list. This is
            // skipped when there is no header control.
            if (columnHeaderControl != null)
                this.columnHeaderControl.SetContentAlignment(System.Drawing.ContentAlignment.TopLeft);

            // The value is set before the concrete control's GUI initialisation below.
            this.SetDisplayedValue(this.evaluateExpression(transaction), transaction);

            // Only the concrete NodeListControl receives the group box through InitGui, and only
            // then is the row control initialised.
            if (this.control is NodeListControl)
                {
                ((NodeListControl)this.control).InitGui(
                    (DsetaPropertyGroupBox) column.ColumnContainer.GroupBox);
                this.rowControl.Init();
                }
            }

        protected override object displayedValue
            {
            get
                {
                return control.Value;
                }
            }

        protected override void setDisplayedValue(object value, Multithreading.BaseTransaction transaction)
            {
            // Any value that is not a UniqueLinkedList<Node> is passed to the control as null.
            control.SetValue(value as Tools.Common.UniqueLinkedList<Node>, transaction);
            }

        public override void Focus()
            {
            this.control.Focus();
            }

        /// <summary>
        /// Works from the expression's current result rather than from the control, and casts it to
        /// UniqueList&lt;Node&gt;. Each label is followed by a newline, so nodes labelled a and b
        /// give "a\nb\n". A null result gives an empty string.
        /// </summary>
        public override string GetPrintableValue(HeapNode roleNode, IWritableNodeBaptizer nodeBaptizer, Multithreading.BaseTransaction transaction)
            {
            string text = "";
            object value = evaluateExpression(transaction);
            if (value != null)
                {
                foreach (Node node in (Tools.Common.UniqueList<Node>)value)
                    text += nodeBaptizer.GetNodeLabel(roleNode, node, null, transaction) + "\n";
                }
            return text;
            }

        protected override void resetMainControlStyle(Multithreading.BaseTransaction transaction)
            {
            this.control.SetStyle(this.column.GetStyle(transaction));

            // Visibility is assigned only when it actually changes.
            bool newVisible = this.column.ComputeVisible(transaction);
            if (this.control.Visible != newVisible)
                this.control.Visible = newVisible;
            }

        public override void ResetDisplayedValue(Multithreading.BaseTransaction transaction)
            {
            // Reinit runs only after the GUI has been initialised.
            if (this.guiInitialized)
                this.control.Reinit();
            // 2> set value (after reinit for dynamic combobox choice)
            base.ResetDisplayedValue(transaction);
            }

        protected override DsetaGroupBoxRowControl createRowControlForPropertyGrid(
            Tools.Gui.GridPanelRow guiContainer)
            {
            // The row pairs the header control with the main control, cast to
            // IPropertyGridControl, inside the column container's group box.
            DsetaGroupBoxRowControl c = new DsetaGroupBoxRowControl(this.columnHeaderControl,
                (IPropertyGridControl) this.control, false,
                (DsetaPropertyGroupBox)this.column.ColumnContainer.GroupBox,
                guiContainer
                );
            return c;
            }
        } // class GetterExpressionNodeListColumnManager : GetterExpressionColumnManager
    }
