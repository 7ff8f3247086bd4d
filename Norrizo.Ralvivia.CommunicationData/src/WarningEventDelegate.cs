/*
 * Defines a void handler signature receiving a sender and a ServerMessageArg.
 */
namespace Norrizo.Ralvivia.CommunicationData
{
    public delegate void WarningEventDelegate(object sender, ServerMessageArg args);
}
