namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// Stream File Format
    /// </summary>
    public enum FileFormat
    {
        /// <summary>
        /// No restriction on stream format.
        /// </summary>
        Any,
        Icon,
        Image
    }
}
