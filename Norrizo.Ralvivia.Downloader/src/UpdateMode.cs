namespace Norrizo.Ralvivia.Downloader {
    /// <summary>
    /// How updates are applied.
    /// </summary>
    public enum UpdateMode {
        AUTO,
        NOTIFY,
        OFF,
        DEFAULT,
        /// <summary>
        /// Set by the client installer for the first update; handled as AUTO.
        /// </summary>
        Internet
    }
}
