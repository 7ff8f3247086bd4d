/*
 * Describes a service by name, numeric version, description and whether anonymous access is
 * allowed. The parameterless constructor lets serializers create an instance before filling the
 * public fields.
 */
using System;
using System.Xml.Serialization;

namespace Norrizo.Ralvivia.CommunicationData
{
  [Serializable]
  public class ServiceInfos
  {
    public string Name;
    public long Version;
    public string Description;
    public bool AnonymousAccessAllowed;
    
    public ServiceInfos() { }
    public ServiceInfos(string name, long version, bool anonymousAccessAllowed, string description)
    {
      Name = name;
      Version = version;
      AnonymousAccessAllowed = anonymousAccessAllowed;
      Description = description;
    }
  }
}
