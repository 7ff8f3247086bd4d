/*
 * Defines a void handler signature receiving a sender and NodeSetChangedArgs.
 */
namespace Norrizo.Ralvivia.CommunicationData
{
    public delegate void OnNodeSetChangedDelegate(object sender, NodeSetChangedArgs args);
}
