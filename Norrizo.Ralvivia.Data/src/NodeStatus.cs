namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// Node status.
    /// </summary>
    public enum NodeStatus
    {
        /// <summary>
        /// The node is detached from the NodeSet.
        /// </summary>
        Detached,
        /// <summary>
        /// The node has been modified since load.
        /// </summary>
        Modified,
        /// <summary>
        /// The node has been lazy-loaded but not modified.
        /// </summary>
        Unmodified,
        /// <summary>
        /// The node will be deleted on next save.
        /// </summary>
        ToBeDeleted,
        /// <summary>
        /// The node has been deleted but is still referenced in NodeSet (for history purpose).
        /// </summary>
        Deleted
    }
}
