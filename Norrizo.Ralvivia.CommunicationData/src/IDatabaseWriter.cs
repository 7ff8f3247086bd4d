/*
 * Extends IDatabaseTransactional with one Apply method that takes an action and a BaseTransaction.
 */
using System;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData

{
    public interface IDatabaseWriter:
        IDatabaseTransactional
    {
        void Apply(Action action, BaseTransaction transaction);
    }
}
