/*
 * Tags a secondary icon as Insert, Delete, or None.
 */
namespace Norrizo.Ralvivia.ClientControls {
    public enum SecondaryIconTag {
        Insert,
        Delete,
        None
    }
}
