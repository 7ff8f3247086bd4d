/*
 * Declares how a node's name, and its label given a HeapNode, are produced within a transaction.
 */
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
    public interface IDataNodeBaptizer
    {
        string GetNodeLabel(HeapNode dRoleNode, Node dNode, BaseTransaction transaction);
        string GetNodeName(Node dNode, BaseTransaction transaction);
    }
}
