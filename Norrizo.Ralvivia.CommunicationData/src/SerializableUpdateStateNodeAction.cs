using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/ralviviaWebService/")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class SerializableUpdateStateNodeAction : SerializableUpdateNodeAction
	{
		public ComStateNodeGuid StateNodeGuid;
		public ComNodeGuid OldValue;

		public SerializableUpdateStateNodeAction() : base()
		{
		}

		internal SerializableUpdateStateNodeAction(UpdateStateNodeAction updateStateNodeAction, Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction) : base(updateStateNodeAction, knownStringIdentifiers, transaction)
		{
			this.StateNodeGuid = new ComStateNodeGuid(updateStateNodeAction.StateNodeGuid, knownStringIdentifiers, transaction);
			this.OldValue = ComNodeGuid.FromNodeGuid(updateStateNodeAction.OldValue, knownStringIdentifiers, transaction);
		}

		public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
		{
			return new UpdateStateNodeAction(nodeSet, this, actions, transaction);
		}

		public override string ToString()
		{
			return "UpdateNode(" + StateNodeGuid.ToString() + ", OldValue='" + OldValue + "')";
		}
	}
}
