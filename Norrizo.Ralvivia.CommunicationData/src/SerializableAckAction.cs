/*
 * Transport form of an acknowledgement, carrying a command id and, when present, the server's
 * exception in a serializable form. ToAction rebuilds an AckAction from it.
 */
using System;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Norrizo.Ralvivia.CommunicationData
{
  [Serializable()]
    [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(Namespace = "http://localhost/dsetaWebService/")]
  public class SerializableAckAction : SerializableAction
  {
    public int CommandId;
    public SerializableException ServerException;

    public SerializableAckAction()
    {
    }
    public SerializableAckAction(AckAction ackAction)
    {
      this.CommandId = ackAction.CommandId;
      // When there is no server exception, ServerException stays null instead of wrapping a null.
      if (ackAction.ServerException != null)
      {
        this.ServerException = SerializableException.New(ackAction.ServerException);
      }
    }

    public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
    {
      return new AckAction(nodeSet, this);
    }
  }
}
