/*
 * Wraps a single server message action so it can be passed around as one argument object.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
  public class ServerMessageArg
  {
    public ServerMessageAction MessageAction;

    public ServerMessageArg(ServerMessageAction _wa)
    {
      this.MessageAction = _wa;
    }
  } // ServerMessageArg
} // CommunicationData namespace
