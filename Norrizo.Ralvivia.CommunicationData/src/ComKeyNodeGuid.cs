/*
 * Carries a key node reference across the wire as plain fields. The constructor converts the node
 * guid using the caller's known string identifiers, and reads the key kind's parenthood code and
 * version within the same transaction.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
  [Serializable]
  public class ComKeyNodeGuid
  {
    public string ParentKind;
    public string Version;
    public ComNodeGuid NodeGuid;

    internal ComKeyNodeGuid()
    {
    }
    internal ComKeyNodeGuid(KeyNodeGuid keyNodeGuid, Dictionary<Guid, string> knownStringIdentifiers, BaseTransaction transaction)
    {
      this.NodeGuid = ComNodeGuid.FromNodeGuid(keyNodeGuid.NodeGuid, knownStringIdentifiers, transaction);
      this.ParentKind = keyNodeGuid.KeyKind.ParenthoodKind.GetCode(transaction);
      this.Version = keyNodeGuid.KeyKind.GetVersion(transaction);
    }
  }
}
