/*
 * Puts a banded-grid band behind the IDataGridBand interface. Header text, tooltip and icon go to
 * the band's Caption, ToolTip and Image. Style goes to AppearanceHeader and is read back from it,
 * with the conversion done by DataGridTools in both directions.
 */
using System.Drawing;
using DevExpress.XtraGrid.Views.BandedGrid;
using Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.ClientControls.DataGrid
{
    /// <summary>
    /// Band of the node grid grouping the columns of one column group; its header shows the
    /// group's caption, icon and style.
    /// </summary>
    public class DsetaGridBand : GridBand, IDataGridBand
    {
        #region Implement IDataGridBand
        public void SetToolTip(string caption)
        {
            ToolTip = caption;
        }

        public Font HeaderFont
        {
            get { return AppearanceHeader.Font; }
        }

        public Color BackColor
        {
            get { return AppearanceHeader.BackColor; }
        }

        public string Header
        {
            // Header is write-only and sets the band's Caption.
            set { Caption = value; }
        }

        public string HeaderShort
        {
            set { }
        }

        public Icon Icon
        {
            // The band's Image takes a bitmap, so the icon is converted; null clears the image.
            set { Image = value == null ? null : value.ToBitmap(); }
        }

        public Style Style
        {
            get { return DataGridTools.GetStyle(AppearanceHeader); }
            set { DataGridTools.SetStyle(value, AppearanceHeader); }
        }
        #endregion

        public override string ToString()
        {
            // Gives the band's Name in a readable form, for example GridBand 'Main'.
            return "GridBand '" + Name + "'";
        }
    }
}
