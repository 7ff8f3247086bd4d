using System;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/dsetaWebService/")]
    public class ActionsMessage : ServerMessage
    {
        public SerializableActionsList SerializableNodeActionList;
        public ActionsMessage() { }

        public ActionsMessage(SerializableActionsList serializableActionList)
            : base()
        {
            SerializableNodeActionList = serializableActionList;
        }

        public override string ToString()
        {
            return "ActionsMessage(Id='" + (MessageId == -1 ? "NOT_SET" : MessageId.ToString()) + "'/#Actions=" + 
                SerializableNodeActionList.serializableActions.Length + ")";
        }
    }

}
