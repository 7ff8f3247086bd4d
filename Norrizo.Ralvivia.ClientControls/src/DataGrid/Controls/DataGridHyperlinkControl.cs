/*
 * Shows a grid cell value as a blue underlined link and, when the link is followed, raises
 * LinkClicked and then launches the cell's Value through Process.Start while a busy form covers
 * the grid's form. A failed launch is wrapped in an ApplicationErrorException keyed "CouldNotRun",
 * and a suggestion is added only when the control is editable. The style is applied only when the
 * incoming style differs from the last one applied.
 */
using System.Drawing;
using System.Diagnostics;

using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.RuleSetProcessor;
using System;

namespace Norrizo.Ralvivia.ClientControls.DataGrid.Controls
{
    public class DataGridHyperlinkControl : DataGridTextBoxControl, IHyperlinkControl
    {
        #region IHyperlinkControl Membres
        public event EventHandler LinkClicked;

        /// <summary>
        /// LinkClicked handlers run before the launch and inside the busy form's using block, so
        /// the busy form stays up across both and is disposed even when the wrapped exception
        /// propagates.
        /// </summary>
        public void FollowTheLink()
        {
            using (BusyForm busyForm = new BusyForm(dataGrid.FindForm(), String.Format(Internationalization.Properties.Resources.Running, Value)))
            {
                if (LinkClicked != null)
                {
                    LinkClicked(this, EventArgs.Empty);
                }

                if (Value != null)
                {
                    try
                    {
                        Process.Start(Value);
                    }
                    catch (Exception exception)
                    {
                        ApplicationErrorException exception2 = new ApplicationErrorException("CouldNotRun", exception, Value);
                        // An editable cell gets the extra suggestion, while a read-only one gets
                        // only the bare error.
                        if (!ReadOnly)
                        {
                            exception2.AddSuggestion("CouldNotRunSuggestion");
                        }
                        throw exception2;
                    }
                }
            }
        }
        #endregion

        #region Init
        public DataGridHyperlinkControl(MessageManager messageManager)
            : base(messageManager, ColumnNumericType.None, false)
        {
        }
        #endregion

        #region Style
        public override void SetStyle(Style style)
        {
            // Comparing with currentStyle skips the BeginUpdate/EndUpdate cycle when an equal
            // style is applied again.
            if (! style.Equals(currentStyle))
            {
                repositoryItem.BeginUpdate();

                // mettre le style en bleu. attention le style est partagé par toutes les lignes !
                style.ForeColor = Color.Blue;
                style.Font = FontManager.GetFont(style.Font, FontStyle.Underline);

                DataGridTools.SetStyle(style, repositoryItem);

                repositoryItem.EndUpdate();
                // The stored style is the one already changed to blue and underlined, so a later
                // call with that same object compares equal and returns early.
                currentStyle = style;
            }
        }
        #endregion
    }
}
