using System;
using System.Xml.Serialization;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ControlMessage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActionsMessage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AckMessage))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://localhost/dsetaWebService/")]
    public class ServerMessage
    {
        public int MessageId;
        public SerializableAckAction SerializedAckAction;

        public ServerMessage()
        {
            MessageId = -1;
        }

        public override string ToString()
        {
            return "ServerMessage(Id='" + (MessageId == -1 ? "NOT_SET" : MessageId.ToString()) + "')";
        }
    }
}
