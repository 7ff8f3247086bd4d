/*
 * Declares what a node selector column control exposes to bindings: the selected node, visibility,
 * read-only state, height and the nodes it offers. Init takes the kind, primary key vertices, icon
 * manager, view and column baptizers, displayer, parser, combo box behavior, sorter, role node,
 * and the null and alphabetical sorting flags. Initialized and HasBeenFilled report the control's
 * setup state. UpdateNodes replaces the offered nodes, with one overload that also takes the
 * committed value and a transaction. Events report a selection change, gaining focus, leaving,
 * invalidated content and resizing.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;
using ComboBoxBehavior = Norrizo.Ralvivia.RuleSetProcessor.ComboBoxBehavior;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;

namespace Norrizo.Ralvivia.ClientControls {

    /// <summary>
    /// This interface contain only public method that can be called
    /// by an impression in a binding
    /// </summary>
    public interface INodeSelectorControl : IColumnControl {
        void Reinit();

        /// <summary>
        /// To use this property a visual impression wait to be computed
        /// in the views
        /// </summary>
        bool ColumnFocused { get; }

        Node SelectedNode { get; }

        /// <summary>
        /// Changing the selection needs a transaction, while reading SelectedNode does not.
        /// </summary>
        void SetSelectedNode(Node value, BaseTransaction transaction);

        void Focus();

        int Height { get; }

        bool Visible { get; set; }

        bool ReadOnly { set; }

        bool Initialized { get; }

        bool HasBeenFilled { get; }

        void UpdateNodes(params Node[] newNodes);
        void UpdateNodes(Node[] newNodes, Node committedValue, BaseTransaction transaction);

        bool FillItems { get; }

        event EventHandler SelectedNodeChanged;
        event EventHandler NodeSelectorGotFocus;
        event EventHandler NodeSelectorLeave;

        event EventHandler ContentInvalidated;
        event EventHandler Resize;

        void Init(
            Kind wKind,
            List<ISubVertex> pkVertices,
            IGenericIconManager iconManager,
            IWritableNodeBaptizer viewNodeBaptizer,
            IWritableNodeBaptizer columnNodeBaptizer,
            INodeDisplayer nodeDisplayer,
            ExpressionParser expressionParser,
            ComboBoxBehavior behavior,
            DataTypeGetter dataTypeGetterSorter,
            HeapNode roleNode,
            bool allowNull,
            bool alphabeticalSorting);

        void Show();

        void Hide();

        void SetStyle(Style style, BaseTransaction transaction);
    }
}
