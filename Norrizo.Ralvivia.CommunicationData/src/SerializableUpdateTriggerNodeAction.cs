/*
 * Serializable form of UpdateTriggerNodeAction. It adds the trigger, converted through ComTrigger,
 * and the parameter strings to the data of the base update-node action. ToAction builds a live
 * UpdateTriggerNodeAction again from this object.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
	/// <summary>
	/// Serializable SerializableAction to execute a trigger
	/// </summary>
	[Serializable]
	public class SerializableUpdateTriggerNodeAction : SerializableUpdateNodeAction
	{
		public ComTrigger Trigger;
		public String[] Parameters;

		public SerializableUpdateTriggerNodeAction()
		{
		}
		public SerializableUpdateTriggerNodeAction(UpdateTriggerNodeAction updateTriggerNodeAction, Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
			: base(updateTriggerNodeAction, knownStringIdentifiers, transaction)
		{
			// The parameter array is assigned directly from the action.
			Parameters = updateTriggerNodeAction.Parameters;
			Trigger = ComTrigger.FromTrigger(updateTriggerNodeAction.Trigger, transaction);
		}

		public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
		{
			return new UpdateTriggerNodeAction(nodeSet, this, actions, transaction);
		}

		public override string ToString()
		{
			String parameters = "PerformTrigger(Button=" + Trigger.Name +
				"', Node='" + ImpactedNodeGuid.ToString() + "', Parameters={";

			if (Parameters != null)
			{
				// Parameters are separated by commas, so ["a","b"] gives {a,b}; a null array
				// leaves the braces empty.
				for (int i = 0; i < Parameters.Length; i++)
				{
					if (i != 0)
						parameters += ",";
					parameters += Parameters[i];
				}
			}
			parameters += "})";
			return parameters;
		}
	}
}
