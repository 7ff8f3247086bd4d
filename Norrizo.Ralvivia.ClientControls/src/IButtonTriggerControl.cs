using System;
using System.Drawing;
using System.Windows.Forms;

using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.ClientControls {
    /// <summary>
    /// Contract for a column shown as a button. Clicking it raises ButtonTrigged.
    /// </summary>
    internal interface IButtonTriggerControl : IColumnControl {
        /// <summary>
        /// To use this method a visual impression wait to be computed
        /// in the views
        /// </summary>
        bool Focus();

        bool Enabled { get; set; }

        void SetVisible(bool visible);

        Style Style { set; }

        /// <summary>
        /// A null alignment leaves the default placement in effect.
        /// </summary>
        HorizontalAlignment? Alignment { set; }

        Image ButtonImage { get; set; }

        void InitCaption(Column column);
        void SetToolTip(string caption, MessageManager messageManager);

        event EventHandler ButtonTrigged;
        event EventHandler Enter;
    }
}
