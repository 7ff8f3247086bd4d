/*
 * Holds static helpers that copy a Style, Font or HorizontalAlignment onto a DevExpress
 * AppearanceObject, either directly or through a RepositoryItem's Appearance, and that read a
 * Style back from an appearance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

using Norrizo.Ralvivia.RuleSetProcessor;

namespace Norrizo.Ralvivia.ClientControls
{
    static class DataGridTools
    {
        public static void SetStyle(Style style, RepositoryItem repositoryItem)
        {
            DataGridTools.SetStyle(style, repositoryItem.Appearance);
        }

        public static void SetStyle(Style style, AppearanceObject appearance)
        {
            appearance.BeginUpdate();

            DataGridTools.SetFont(style.Font, appearance);

            // With no back colour the appearance is reset to SystemColors.Window, so it does not
            // keep an earlier colour.
            if (style.BackColor.HasValue)
            {
                appearance.BackColor = style.BackColor.Value;
            }
            else
            {
                appearance.BackColor = SystemColors.Window;
            }

            appearance.ForeColor = style.ForeColor;
                       
            // The Use* flags make these values override the grid's defaults. UseTextOptions also
            // lets the HAlignment set by SetAlignment take effect.
            appearance.Options.UseFont = true;
            appearance.Options.UseForeColor = true;
            appearance.Options.UseBackColor = true;
            appearance.Options.UseTextOptions = true;

            appearance.EndUpdate();
        }

        public static void SetFont(Font font, RepositoryItem repositoryItem)
        {
            repositoryItem.BeginUpdate();

            DataGridTools.SetFont(font, repositoryItem.Appearance);

            repositoryItem.EndUpdate();
        }

        public static void SetFont(Font font, AppearanceObject appearance)
        {
            appearance.Font = font;
        }

        public static void SetAlignment(HorizontalAlignment alignment, RepositoryItem repositoryItem)
        {
            repositoryItem.BeginUpdate();

            DataGridTools.SetAlignment(alignment, repositoryItem.Appearance);

            repositoryItem.EndUpdate();
        }

        public static void SetAlignment(HorizontalAlignment alignment, AppearanceObject appearance)
        {
            // Maps Left to Near and Right to Far, DevExpress's start and end sides; every
            // HorizontalAlignment value has a case.
            switch (alignment)
            {
                case HorizontalAlignment.Center:
                    appearance.TextOptions.HAlignment = HorzAlignment.Center;
                    break;
                case HorizontalAlignment.Left:
                    appearance.TextOptions.HAlignment = HorzAlignment.Near;
                    break;
                case HorizontalAlignment.Right:
                    appearance.TextOptions.HAlignment = HorzAlignment.Far;
                    break;
            }
        }

        public static Style GetStyle(AppearanceObject appearance)
        {
            Style style = new Style();

            // Alignment is not read back. BackColor is always set, so SystemColors.Window comes
            // back as an explicit colour.
            style.BackColor = appearance.BackColor;
            style.ForeColor = appearance.ForeColor;
            style.Font = appearance.Font;

            return style;
        }

        private static Color darkenColor(Color color)
        {
            return Color.FromArgb(Math.Max(0, color.A - 25), Math.Max(0, color.R - 25), Math.Max(0, color.G - 25), Math.Max(0, color.B - 25));
        }

        public static void SetReadOnlyStyle(RepositoryItem repositoryItem)
        {
            // Copies the Appearance as it is now, so call this after styling; later changes to
            // Appearance are not mirrored.
            repositoryItem.AppearanceReadOnly.Assign(repositoryItem.Appearance);
        }
    }
}
