/*
 * Pairs a display string with any tag object; list controls show Display because ToString returns
 * it.
 */
namespace Norrizo.Ralvivia.ClientControls
{
    public class ComboBoxItem
    {
        public object Tag;
        public string Display;

        public ComboBoxItem(string display, object tag)
        {
            this.Display = display;
            this.Tag = tag;
        }

        public override string ToString()
        {
            return this.Display;
        }
    }
}
