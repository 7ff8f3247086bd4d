/*
 * Defines a void handler signature taking a Node and its NodeSetEventArgs.
 */
using Norrizo.Ralvivia.Data;
namespace Norrizo.Ralvivia.CommunicationData

{
    public delegate void AfterNodeActionDelegate(Node node, NodeSetEventArgs args);

}
