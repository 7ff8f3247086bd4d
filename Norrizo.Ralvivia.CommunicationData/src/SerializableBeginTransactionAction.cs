/*
 * Marks the start of a transaction in serializable form; it adds nothing to its base class.
 */
using System;
using System.Xml.Serialization;

namespace Norrizo.Ralvivia.CommunicationData
{
	[Serializable]
	public class SerializableBeginTransactionAction : SerializableTransactionAction
	{
	}
}
