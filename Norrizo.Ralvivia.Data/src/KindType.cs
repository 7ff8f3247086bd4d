namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// Base is pinned to 0, so Mode is 1.
    /// </summary>
    public enum KindType
    {
        /// <summary>
        /// Base type of the Kind class.
        /// </summary>
        Base = 0,
        /// <summary>
        /// Mode type of the Kind class.
        /// </summary>
        Mode

    }
}
