/*
 * Event data for a transaction start that pairs the communication layer's own begin arguments with
 * the writable node set raising the event. Both are stored exactly as passed.
 */
using System;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class TransactionBeginEventArgs : EventArgs
    {
        public readonly CommunicationData.TransactionBeginEventArgs TransactionBeginEventArgs_;
        public readonly WritableNodeSet WritableNodeSet;

        public TransactionBeginEventArgs(CommunicationData.TransactionBeginEventArgs transactionBeginEventArgs, WritableNodeSet writableNodeSet)
        {
            this.TransactionBeginEventArgs_ = transactionBeginEventArgs;
            this.WritableNodeSet = writableNodeSet;

        }

    }
}
