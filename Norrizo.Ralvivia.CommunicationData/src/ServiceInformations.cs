namespace Norrizo.Ralvivia.CommunicationData
{
    /// <summary>
    /// Store service informations of a logged connexion
    /// </summary>
    public struct ServiceInformations
    {
        /// <summary>
        /// Nodeset serialization numeric version
        /// </summary>
        public string SerializationVersion;
        /// <summary>
        /// Service name
        /// </summary>
        public string ServiceName;
        /// <summary>
        /// Service numeric version
        /// </summary>
        public string ServiceVersion;
        /// <summary>
        /// Nodeset rule set numeric version
        /// </summary>
        public string RuleSetVersion;
        /// <summary>
        /// Architect ways numeric version
        /// </summary>
        public string ArchitectWaysVersion;
        /// <summary>
        /// Nodeset branch numeric version
        /// </summary>
        public string BranchVersion;


        /// <summary>
        /// Return a string representing all members for debugging purpose.
        /// </summary>
        public override string ToString()
        {
            // Every member is written on its own line, null fields included, because null
            // concatenates as an empty string. The order here differs from the field declaration
            // order, with SerializationVersion listed fifth.
            string result = "";
            result += "ServiceName = " + ServiceName + System.Environment.NewLine;
            result += "ServiceVersion = " + ServiceVersion + System.Environment.NewLine;
            result += "RuleSetVersion = " + RuleSetVersion + System.Environment.NewLine;
            result += "ArchitectWaysVersion = " + ArchitectWaysVersion + System.Environment.NewLine;
            result += "SerializationVersion = " + SerializationVersion + System.Environment.NewLine;
            result += "BranchVersion = " + BranchVersion + System.Environment.NewLine;
            return result;
        }
    }
}
