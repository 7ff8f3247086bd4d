using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientControls {
    /// <summary>
    /// This interface contain only public method that can be called
    /// by an impression in a binding
    /// </summary>
    public interface INodeListControl : IColumnControl {
        /// <summary>
        /// The value is a list in which each node appears only once, so a node cannot be listed
        /// twice.
        /// </summary>
        UniqueLinkedList<Node> Value { get; }

        /// <summary>
        /// Setting the value needs a transaction so the node labels can be read.
        /// </summary>
        void SetValue(UniqueLinkedList<Node> value, BaseTransaction transaction);

        bool Focus();

        /// <summary>
        /// The role and baptizer passed here are the ones used to label the nodes.
        /// </summary>
        void Init(
            HeapNode roleNode,
            IGenericIconManager iconManager,
            IWritableNodeBaptizer nodeBaptizer);

        /// <summary>
        /// useful for DataGridNodeListControlProxy only
        /// </summary>
        void SetStyle(Style style);

        /// <summary>
        /// useful for DataGridNodeListControlProxy only
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// Used to regenerate column content
        /// </summary>
        void Reinit();
    }
}
