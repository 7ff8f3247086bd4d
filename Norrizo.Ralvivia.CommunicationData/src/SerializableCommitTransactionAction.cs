/*
 * Serializable form of a commit transaction action. It adds nothing to what
 * SerializableTransactionAction defines.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
	[Serializable]
	public class SerializableCommitTransactionAction : SerializableTransactionAction
	{
		public SerializableCommitTransactionAction() : base()
		{
		}
	}
}
