/*
 * Event data pairing the nodes an asynchronous action touched with the exception it raised; both
 * references are stored exactly as passed.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class AsyncActionsArgs : EventArgs
    {
        public readonly List<Data.Node> ImpactedNode;
        public readonly Exception Error;


        public AsyncActionsArgs(List<Data.Node> impactedNode, Exception error)
        {
            ImpactedNode = impactedNode;
            Error = error;
        }
    }
}
