/*
 * Interface that begins, commits or rolls back a BaseTransaction and applies actions within it.
 */
using System;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
  public interface IExternalWriter
  {
    void BeginTransaction(BaseTransaction transaction);
    void RollBackTransaction(BaseTransaction transaction);
    void CommitTransaction(BaseTransaction transaction);
    void IsConstraintChecked();
    void Apply(Action action, BaseTransaction transaction);
  }
}
