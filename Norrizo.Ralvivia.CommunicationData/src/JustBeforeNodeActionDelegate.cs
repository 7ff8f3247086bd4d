/*
 * Defines a void handler signature taking the impacted Node and NodeSetEventArgs.
 */
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData

{
    public delegate void JustBeforeNodeActionDelegate(Norrizo.Ralvivia.Data.Node impactedNode, NodeSetEventArgs args);
}
