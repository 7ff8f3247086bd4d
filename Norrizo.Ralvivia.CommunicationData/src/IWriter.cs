/*
 * Interface exposing a NodeSet and its change events. Execute runs an ActionsList synchronously,
 * optionally under a BaseTransaction, or asynchronously through an EndExecuteList callback.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
namespace Norrizo.Ralvivia.CommunicationData
{
    public interface IWriter
    {
        NodeChangeEvents NodeChangeEvents { get; }
        NodeSet NodeSet { get; }
        bool IsNetwork { get; }
        List <Node> Execute(ActionsList actionsList);
        List<Node> Execute(ActionsList actionsList, BaseTransaction transaction);
        void ExecuteAsync(ActionsList actionsList, EndExecuteList callback);
    }
}
