using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// Describes an object used to associate a value (generally of type System.String) to the calling Node.
    /// Needed for Atrributesets, or any other use.
    /// </summary>
    public interface INodeValueIndexer : IKindFeature
    {
        /// <summary>
        /// Returns node value 
        /// </summary>
        object GetValue(Node node, BaseTransaction transaction);
    }
}
