using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// Describes an object used to apply features on a Kind.
    /// </summary>
    public interface IKindFeature
    {
        /// <summary>
        /// Gets the Kind to which the Feature is applied.
        /// </summary>
        Kind Kind { get; }
        /// <summary>
        /// Gets the Code associated to the Feature.
        /// </summary>
        /// <param name="transaction">The transaction to use.</param>
        string GetCode(BaseTransaction transaction);
    }
}
