/*
 * Stores a trigger's code as a single XML attribute. Instances are built through FromTrigger,
 * which reads the code through the given transaction. The parameterless constructor is there only
 * for XML deserialization.
 */
using System;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable()]
    public class ComTrigger
    {
        [XmlAttribute]
        public string Name;

        internal static ComTrigger FromTrigger(Trigger trigger, BaseTransaction transaction)
        {
            return new ComTrigger(trigger, transaction);
        }

        [Obsolete("Needed for deserialization only")]
        private ComTrigger()
        {
        }

        private ComTrigger(Trigger trigger, BaseTransaction transaction)
        {
            Name = trigger.GetCode(transaction);
        }

    }
}
