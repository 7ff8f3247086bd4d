/*
 * Void handler taking a Node and NodeSetEventArgs, with the same parameters as the other
 * node-action delegates.
 */
using Norrizo.Ralvivia.Data;
namespace Norrizo.Ralvivia.CommunicationData
{
    public delegate void BeforeNodeActionDelegate(Node node, NodeSetEventArgs args);
}
