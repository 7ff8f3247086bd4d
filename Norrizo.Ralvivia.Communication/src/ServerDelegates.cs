using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.Communication
{
    /// <summary>
    /// Gives the next chunk of the node set a role receives at login.
    /// </summary>
    public delegate LoginResponseChunk RetrieveNodeSet(LoginRequest loginRequest, TypedRuleSet.Role rsRole);

    /// <summary>
    /// Loads the nodes a client asks for lazily; preloadedSerializedNodes holds the nodes already
    /// serialized for the role session.
    /// </summary>
    public delegate SerializableReturnedLazyLoadingArgs GetLazyNodes(SerializableLazyLoadingArgs serializedArgs, Dictionary<Guid, FullComNode> preloadedSerializedNodes, UsableTransaction transaction);
}
