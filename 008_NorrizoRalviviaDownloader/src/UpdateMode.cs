namespace Norrizo.Ralvivia.Downloader {
    /// <summary>
    /// How updates are applied.
    /// </summary>
    public enum UpdateMode {
        AUTO,
        NOTIFY,
        OFF,
        DEFAULT
    }
}
