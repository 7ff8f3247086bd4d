namespace Norrizo.Ralvivia.RuleSetProcessor
{
    /// <summary>
    /// indicate the mode for running the server
    /// </summary>
    public enum ServerMode
    {
        /// <summary>
        /// The server has to replace the internal connection mode (no network full speed)
        /// </summary>
        Local,
        
        /// <summary>
        /// Normal network mode
        /// </summary>
        Regular,
        
        /// <summary>
        /// The server has to recreate ruleset.rsf and restart
        /// </summary>
        NewSolution
    }
}
