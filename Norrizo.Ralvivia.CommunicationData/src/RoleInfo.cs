/*
 * Describes a role sent between client and server and finds its node in a NodeSet, by Guid or by
 * primary-key string.
 */
using System;

using Norrizo.Ralvivia.Data;
using Multithreading = Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable]
    public class RoleInfo
    {
        public string PkString;
        public Guid Guid;
        public string Name;
        public byte[] Icon;
        /// <summary>
        /// Category and Type start as empty strings rather than null.
        /// </summary>
        public string Category = "";
        public string Type = "";

        public RoleInfo()
        {
            this.Guid = Guid.Empty;
        }

        public RoleInfo(string pkString, Guid guid, string name)
        {
            PkString = pkString;
            Guid = guid;
            Name = name;
        }

        public override string ToString()
        {
            return "{" + (Name ?? "(No name)") + ";PkString=" + PkString + ";Guid=" + Guid.ToString() + "}";
        }

        /// <summary>
        /// Looks up by Guid when one is set and by PkString otherwise. Any failure, including a
        /// found node that is not a HeapNode, is replaced by an ApplicationErrorException carrying
        /// PkString.
        /// </summary>
        public HeapNode GetDRole(NodeSet nodeSet, Multithreading.BaseTransaction transaction)
        {
            try
            {
                if (Guid != Guid.Empty)
                    return (HeapNode)(object)nodeSet.FindNode(Guid, transaction);
                return (HeapNode)(object)nodeSet.FindNodeByPKString(PkString, transaction);
            }
            catch (Exception)
            {
                throw new ApplicationErrorException("ServerGivenRoleStringInvalid", PkString);
            }
        }
    }
}
