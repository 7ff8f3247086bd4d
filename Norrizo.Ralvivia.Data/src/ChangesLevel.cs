/*
 * Declares change levels in order, so NoChange is 0 and KindAndAllNodesInvalidated is 3.
 */
namespace Norrizo.Ralvivia.Data
{
    internal enum ChangesLevel
    {
        NoChange, MinorChanges, KindInvalidated, KindAndAllNodesInvalidated
    }
}
