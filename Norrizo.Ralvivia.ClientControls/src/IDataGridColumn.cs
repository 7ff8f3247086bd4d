using System.Windows.Forms;

using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.ClientControls {
    /// <summary>
    /// A grid column that can be hidden and shown again without being removed from the grid.
    /// </summary>
    public interface IDataGridColumn {
        /// <summary>
        /// Show the column. The column can be hiden if it is used by an impression 
        /// that is not computed in the current view
        /// </summary>
        void Show();

        /// <summary>
        /// Hide the column. 
        /// </summary>
        void Hide();

        /// <summary>
        /// Visible can be changed directly, as well as through Show and Hide.
        /// </summary>
        bool Visible { set; get; }

        void SetToolTip(string description);

        string Caption { get; set; }

        string Name { get; set; }

        /// <summary>
        /// FieldName is the name the grid uses to bind the column to its data.
        /// </summary>
        string FieldName { get; set; }
    }
}
