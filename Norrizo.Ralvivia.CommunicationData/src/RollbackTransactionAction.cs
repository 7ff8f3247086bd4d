/*
 * Describes a rollback of a transaction as a response flag, a command id and a reason. Its text
 * form shows all three, but the serializable form built from it keeps only the reason.
 */
using System;
using Norrizo.Ralvivia.Data;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{

	/// <summary>
	/// Action of rolling back a transaction
	/// </summary>
	public class RollbackTransactionAction : TransactionAction
	{
		#region Properties
		public bool IsResponse;

		public long CommandId;

		public string Reason;
		#endregion
		
		#region Methods
		protected override Node execute(BaseTransaction transaction, NodeChangeEvents events, NodeSetEventArgs args)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override SerializableAction ToSerializableAction(Dictionary<Guid,string> knownStringIdentifiers, BaseTransaction transaction)
		{
			// IsResponse and CommandId are left out here, so they are lost once the action is
			// turned into its serializable form.
			return new SerializableRollbackTransactionAction(Reason);
		}

		public override string ToString(BaseTransaction transaction)
		{

			return "Rollback(IsResponse="+IsResponse.ToString()+",CommandId="+CommandId+",Reason="+Reason+")";
		}

		public override string ToStringShort(BaseTransaction transaction)
		{
			// The short form gives exactly the same text as the full form.
			return ToString(transaction);
		}
		#endregion
	}
}
