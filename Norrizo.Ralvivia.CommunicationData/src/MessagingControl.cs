/*
 * Serializable enum of five session outcomes with explicit values 0 to 4.
 */
using System;

namespace Norrizo.Ralvivia.CommunicationData

{
 [Serializable ] 
    public enum MessagingControl
    {
        SessionTimedOut = 0,
        SessionOverwritten = 1,
        SessionUnknown = 2,
        SessionClosedByUser = 3,
        SessionClosedByServer = 4

    }
}
