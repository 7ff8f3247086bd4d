/*
 * Declares the serializable action type for transactions, a SerializableAction that overrides the
 * conversion back into an Action.
 */
using System;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
	/// <summary>
	/// Serializable action for transactions.
	/// </summary>
	[Serializable]
	public class SerializableTransactionAction : SerializableAction
	{
		public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
