/*
 * Serializable enum of nine implicitly numbered states, from Unknown at 0 to TimedOut at 8.
 */
using System;

namespace Norrizo.Ralvivia.CommunicationData

{
 [Serializable ] 
 
    public enum RoleSessionState
    {
        Unknown,
        Logging,
        Connecting,
        StandBy,
        Connected,
        Disconnected,
        ServerDisconnected,
        Overwritten,
        TimedOut
    }
}
