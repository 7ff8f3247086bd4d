/*
 * Transport form of an update that changes a tree key. It adds the new and old key values to the
 * fields kept by the base update action, and ToAction rebuilds an UpdateTreeKeyNodeAction from it.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Norrizo.Ralvivia.CommunicationData
{
  [Serializable]
  [XmlTypeAttribute(Namespace = "http://www.norrizo.com/dsetaWebService/")]
  [DesignerCategoryAttribute("code")]
  public class SerializableUpdateTreeKeyNodeAction : SerializableUpdateNodeAction
  {
    public object NewKeyValue;
    public object OldKeyValue;

    public SerializableUpdateTreeKeyNodeAction()
    {
    }
    internal SerializableUpdateTreeKeyNodeAction(UpdateTreeKeyNodeAction updateTreeKeyNodeAction, Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
      :
      base(updateTreeKeyNodeAction, knownStringIdentifiers, transaction)
    {
      this.NewKeyValue = updateTreeKeyNodeAction.NewKeyValue;
      this.OldKeyValue = updateTreeKeyNodeAction.OldKeyValue;
    }

    public override Action ToAction(NodeSet nodeSet, ActionsList actions, BaseTransaction transaction)
    {
      return new UpdateTreeKeyNodeAction(nodeSet, this, actions, transaction);
    }

    public override string ToString()
    {
      // Only the impacted node and the new key appear in the text; the old key is left out.
      return "UpdateTreeKey(Node='" + this.ImpactedNodeGuid.ToString() + "', Key='" + this.NewKeyValue + "')";
    }
  }
}
