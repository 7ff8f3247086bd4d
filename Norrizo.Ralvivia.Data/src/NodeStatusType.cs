namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// Node status type determines whether a node exists in the underlying baase: Modified, Unmodified and Deleted nodes exists in the underlying base. Detached nodes are just instances of Node which have never been saved into the base.
    /// </summary>
    public enum NodeStatusType
    {
        /// <summary>
        /// Detached node status type, can be Detached and ToBeDeleted.
        /// </summary>
        Detached,
    }
}
