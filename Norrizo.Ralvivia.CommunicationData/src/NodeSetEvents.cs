/*
 * Declares where an action came from and the handler signature for acknowledgements received for a
 * node set.
 */
using Norrizo.Ralvivia.Data;
using Multithreading = Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    public enum ActionSource { BusinessLogic, Expander, Broadcast, NotSet }

    public delegate void AcknowledgementReceivedDelegate(object sender, NodeSetEventArgs args);
}
