/*
 * Defines the lazy-loading switch, how a node came to be loaded, and the units a loading threshold
 * uses.
 */
namespace Norrizo.Ralvivia.Data
{
    public enum LazyLoadingMode
    {
        On,
        Off
    }

    public enum LazyLoadingStatus
    {
        AlwaysPresent,
        LazyLoaded,
        LateLoaded,
        LoadedAtStartUp
    }

    public enum LazyLoadingThresholdType
    {
        Megabytes,
        Kilobytes,
        Nodes
    }
}
