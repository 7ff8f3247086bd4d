/*
 * Event data holding a NodeSet and a BaseTransaction, both set once by the constructor and
 * readonly afterwards.
 */
using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
    public class TransactionBeginEventArgs :EventArgs
    {
        public readonly NodeSet NodeSet;
        public readonly BaseTransaction Transaction;

        public TransactionBeginEventArgs(NodeSet nodeSet, BaseTransaction transaction)
        {
            NodeSet = nodeSet;
            Transaction = transaction;
        }
    }
}
