namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// Parent children constraints Mode.
    /// </summary>
    public enum ConstraintsMode
    {
        /// <summary>
        /// No constraint check is performed. Using this mode can cause probmems when performing a DataOutputCommand.
        /// </summary>
        None,
        /// <summary>
        /// All constraints are checked in memory before performing a DataOutputCommand. 
        /// Checking constraints consumes CPU time but provides the best performances for DataOutputCommands.
        /// </summary>
        Full,
        /// <summary>
        /// Uses SQL queries to validate the Data Matrix and output the data. This mode can be used on large data sets.
        /// </summary>
        SQL
    }
}
