using System;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientControls {
    /// <summary>
    /// Contract for a column that shows the child nodes linked to a row. Edits are reported as
    /// separate deleted and inserted node sets.
    /// </summary>
    public interface IChildLinkNodesControl : IColumnControl {
        IndexedCollection<Node> DisplayedValue { get; set; }

        IndexedCollection<Node> DeletedNodes { get; }

        IndexedCollection<Node> InsertedNodes { get; }

        int Height { get; }

        /// <summary>
        /// This setter allows callers to lock or unlock editing of the linked nodes.
        /// </summary>
        bool Enabled { set; }

        /// <summary>
        /// To use this method a visual impression wait to be computed
        /// in the views
        /// </summary>
        bool Focus();

        Style Style { set; }

        void Init(
            HeapNode roleNode,
            IGenericIconManager iconManager,
            IWritableNodeBaptizer nodeBaptizer);

        /// <summary>
        /// Used to regenerate column content
        /// </summary>
        void Reinit();

        /// <summary>
        /// To use this property a visual impression wait to be computed
        /// in the views
        /// </summary>
        bool Focused { get; }

        /// <summary>
        /// Gives the nodes that can be chosen and the nodes already committed, read within the
        /// given transaction.
        /// </summary>
        void UpdateNodes(
            IndexedCollection<Node> selectableNodes,
            IndexedCollection<Node> committedNodes,
            BaseTransaction transaction);

        event EventHandler ValueChanged;
        event EventHandler Enter;
        event EventHandler Leave;

        /// <summary>
        /// Raised when the control's height changes, so that the container can lay itself out
        /// again.
        /// </summary>
        event EventHandler HeightChanged;
    }
}
