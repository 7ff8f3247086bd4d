/*
 * Wraps a button-edit repository item as a grid cell trigger button. Click raises ButtonTrigged to
 * its subscribers. The enabled state is stored as the item's ReadOnly flag, inverted. InitCaption
 * keeps the column name and shows it as the item's NullText, and GetValue hands that caption back
 * as the cell value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.ClientControls.DataGrid.Controls
{
    /// <summary>
    /// Trigger button shown in a grid cell. The grid calls Click when the cell is clicked on an
    /// updatable row.
    /// </summary>
    public class DataGridButtonTriggerControl : DataGridControl, IButtonTriggerControl
    {
        private string caption;

        public DataGridButtonTriggerControl(MessageManager messageManager)
        {
            repositoryItem = new RepositoryItemButtonEdit();
        }

        /// <summary>
        /// Raises ButtonTrigged, as a click on the property grid's button does.
        /// </summary>
        public void Click()
        {
            // An event with no subscribers is null, so the check keeps Click from throwing when
            // nothing listens.
            if (ButtonTrigged != null)
                ButtonTrigged(this, EventArgs.Empty);
        }

        public bool Focus()
        {
            return dataGrid.Focus(this);
        }

        public bool Enabled
        {
            // Enabled is the inverse of ReadOnly: setting Enabled to false makes the item
            // read-only, and the other way round.
            get { return !repositoryItem.ReadOnly; }
            set { repositoryItem.ReadOnly = !value; }
        }

        public void SetVisible(bool visible)
        {
        }

        public Style Style
        {
            set
            {
                // BeginUpdate and EndUpdate enclose the style change so the item applies it as one
                // update.
                repositoryItem.BeginUpdate();
                DataGridTools.SetStyle(value, repositoryItem);
                repositoryItem.EndUpdate();
            }
        }

        public HorizontalAlignment? Alignment { set { } }

        public Image ButtonImage { get; set; }

        public void InitCaption(Column column)
        {
            caption = column.Name;
            // NullText is what the editor shows while the cell holds no edit value, so the button
            // reads as the column name.
            repositoryItem.NullText = caption;
        }

        public void SetToolTip(string caption, MessageManager messageManager)
        {
        }

        public override object GetValue()
        {
            // Returns null until InitCaption has run.
            return caption;
        }

        public event EventHandler ButtonTrigged;
        public event EventHandler Enter;
    }
}
