using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// Sizes the user can choose for icons and fonts of the GUI (values run from 0 without gaps).
    /// </summary>
    public enum GuiSize
    {
        Tiny,
        Small,
        Medium,
        Large
    }

    /// <summary>
    /// Icon, image, color and window placement helpers.
    /// </summary>
    public static class DrawingTools
    {
        #region Sizes

        /// <summary>
        /// Icon side in pixels: 16, 24, 32 or 48.
        /// </summary>
        public static int GetIconSize(GuiSize guiSize)
        {
            switch (guiSize)
            {
                case GuiSize.Tiny: return 16;
                case GuiSize.Small: return 24;
                case GuiSize.Medium: return 32;
                default: return 48;
            }
        }

        /// <summary>
        /// Font size in points going with the GUI size.
        /// </summary>
        public static int GetFontSize(GuiSize guiSize)
        {
            switch (guiSize)
            {
                case GuiSize.Tiny: return 8;
                case GuiSize.Small: return 9;
                case GuiSize.Medium: return 10;
                default: return 12;
            }
        }

        /// <summary>
        /// The largest GUI size whose icons are not bigger than iconSize (Tiny below 16).
        /// </summary>
        public static GuiSize GetGuiSizeFromIconSize(int iconSize)
        {
            GuiSize result = GuiSize.Tiny;
            foreach (GuiSize guiSize in Enum.GetValues(typeof(GuiSize)))
                if (GetIconSize(guiSize) <= iconSize)
                    result = guiSize;
            return result;
        }

        #endregion

        #region Icons and images

        public static Icon ByteArrayToIcon(this byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
                return new Icon(stream);
        }

        /// <summary>
        /// The image of the icon file closest to the size.
        /// </summary>
        public static Icon ByteArrayToIcon(this byte[] bytes, GuiSize guiSize)
        {
            return ByteArrayToIcon(bytes, GetIconSize(guiSize));
        }

        public static Icon ByteArrayToIcon(byte[] bytes, int iconSize)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
                return new Icon(stream, iconSize, iconSize);
        }

        public static byte[] IconToByteArray(Icon icon)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                icon.Save(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// The image as PNG bytes.
        /// </summary>
        public static byte[] ImageToByteArray(Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// True unless both arrays are null or hold the same bytes.
        /// </summary>
        public static bool ImageHasChanged(byte[] oldImage, byte[] newImage)
        {
            if (oldImage == null || newImage == null)
                return oldImage != newImage;
            if (oldImage.Length != newImage.Length)
                return true;
            for (int i = 0; i < oldImage.Length; i++)
                if (oldImage[i] != newImage[i])
                    return true;
            return false;
        }

        /// <summary>
        /// One icon per GUI size, each the image of the icon file closest to that size.
        /// </summary>
        public static Dictionary<GuiSize, Icon> StreamToIcons(Stream stream)
        {
            byte[] bytes = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(bytes, 0, bytes.Length);
            Dictionary<GuiSize, Icon> icons = new Dictionary<GuiSize, Icon>();
            foreach (GuiSize guiSize in Enum.GetValues(typeof(GuiSize)))
                icons[guiSize] = ByteArrayToIcon(bytes, guiSize);
            return icons;
        }

        public static Dictionary<GuiSize, Icon> FileToIcons(string filePath)
        {
            using (FileStream stream = File.OpenRead(filePath))
                return StreamToIcons(stream);
        }

        #endregion

        #region Colors and placement

        /// <summary>
        /// Weighted mean of two colors: MergeColors(a, 3, b, 1) is three quarters a.
        /// </summary>
        public static Color MergeColors(Color color1, int weight1, Color color2, int weight2)
        {
            int total = weight1 + weight2;
            return Color.FromArgb(
                (color1.A * weight1 + color2.A * weight2) / total,
                (color1.R * weight1 + color2.R * weight2) / total,
                (color1.G * weight1 + color2.G * weight2) / total,
                (color1.B * weight1 + color2.B * weight2) / total);
        }

        /// <summary>
        /// Puts form in the middle of owner, or of the screen without owner, inside the working area.
        /// </summary>
        public static void CenterForm(Form form, Form owner)
        {
            Rectangle area = owner != null ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(
                NormalizeLeftBound(area.Left + (area.Width - form.Width) / 2, form),
                NormalizeTopBound(area.Top + (area.Height - form.Height) / 2, form));
        }

        /// <summary>
        /// The nearest left position at which control lies within the working area of its screen.
        /// </summary>
        public static int NormalizeLeftBound(int left, Control control)
        {
            Rectangle area = Screen.FromControl(control).WorkingArea;
            return Math.Max(area.Left, Math.Min(left, area.Right - control.Width));
        }

        /// <summary>
        /// The nearest top position at which control lies within the working area of its screen.
        /// </summary>
        public static int NormalizeTopBound(int top, Control control)
        {
            Rectangle area = Screen.FromControl(control).WorkingArea;
            return Math.Max(area.Top, Math.Min(top, area.Bottom - control.Height));
        }

        #endregion
    }
}
