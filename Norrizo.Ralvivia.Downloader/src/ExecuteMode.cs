/*
 * Declares the two execution modes, Normal and OnlyOne.
 */
namespace Norrizo.Ralvivia.Downloader {
    public enum ExecuteMode {
        Normal,
        OnlyOne
    }
}
