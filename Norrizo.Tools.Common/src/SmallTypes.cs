namespace Norrizo.Tools.Common
{
    /// <summary>
    /// How AppSettingTools treats a missing or empty application setting.
    /// </summary>
    public enum AppSettingMode
    {
        Optional,
        MandatoryAcceptEmpty,
        MandatoryForbidEmpty
    }

    /// <summary>
    /// How a search term joins the terms before it.
    /// </summary>
    public enum SearchQueryOperator
    {
        And,
        Or,
        Not
    }

    /// <summary>
    /// Branch settings of an installed client.
    /// </summary>
    public static class BranchInfo
    {
        /// <summary>
        /// Name of the updater configuration file in the client folder.
        /// </summary>
        public const string ConfigFileName = "DsetaUpdater.config";
    }
}
