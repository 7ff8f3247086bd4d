/*
 * Relays a transaction factory's lifecycle events to subscribers as NodeSet-aware events, and
 * holds node-change and server-message events that other code raises through the public Invoke
 * methods. The constructor stores the NodeSet and subscribes four private handlers to the factory.
 * Each handler casts the sender to BaseTransaction, wraps it in event args and calls the matching
 * Invoke method. Every event has explicit add and remove accessors that update its delegate field
 * with a compare-and-swap retry loop instead of a lock. Invoke methods skip the call when the
 * field is null, meaning nobody is subscribed.
 */
using System;
using System.Threading;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
  /// <summary>
  /// Contains events thrown during modifications in a NodeSet. 
  /// </summary>
  public sealed class NodeChangeEvents
  {
    // Fields
    private NodeSet nodeSet;

    /// <summary>
    /// Gets the NodeSet monitored by this NodeChangeEvents.
    /// </summary>   
    public NodeSet NodeSet
    {
      get
      {
        // The backing field is assigned only in the constructor, so this is the NodeSet passed at
        // construction for the whole life of the instance.
        return this.nodeSet;
      }
    }

    // Events
    private BeforeNodeActionDelegate beforeNodeAction;
    /// <summary>
    /// Triggered just before each modification in a NodeSet.
    /// </summary>
    public event BeforeNodeActionDelegate BeforeNodeAction
    {
      // Lock-free subscribe: take a snapshot of the current list, build a combined list from it,
      // and publish it only if the field still holds the snapshot. Delegates are immutable, so
      // Combine returns a new object and the snapshot itself never changes. Example: threads A and
      // B both read list L. A publishes L+a. B's CompareExchange then finds L+a instead of L,
      // fails, returns L+a, and B retries with L+a, ending with L+a+b, so neither handler is lost.
      add
      {
        BeforeNodeActionDelegate init1;
        BeforeNodeActionDelegate init2;
        // Initial snapshot; the loop below refreshes it from CompareExchange's return value after
        // each failed attempt.
        init2 = this.beforeNodeAction;
        do
        {
          init1 = init2;
          // Combine treats a null side as empty, so the first subscriber on a null field just
          // becomes the whole list.
          BeforeNodeActionDelegate comb = (BeforeNodeActionDelegate)Delegate.Combine(init1, value);
          // CompareExchange returns the value the field held before the call; that equals init1
          // only when the swap actually happened, which ends the loop.
          init2 = Interlocked.CompareExchange<BeforeNodeActionDelegate>(ref this.beforeNodeAction, comb, init1);
        }
        while ((init2 != init1));
      }
      // Lock-free unsubscribe with the same retry loop as add, using Delegate.Remove to build the
      // new list.
      remove
      {
        BeforeNodeActionDelegate init1;
        BeforeNodeActionDelegate init2;
        init2 = this.beforeNodeAction;
        do
        {
          init1 = init2;
          // Remove drops only the last occurrence of value, so a handler added twice needs two
          // removals. Removing a handler that is not subscribed yields the same list. Removing the
          // only handler yields null, and the Invoke method then skips the call.
          BeforeNodeActionDelegate rem = (BeforeNodeActionDelegate)Delegate.Remove(init1, value);
          init2 = Interlocked.CompareExchange<BeforeNodeActionDelegate>(ref this.beforeNodeAction, rem, init1);
        }
        while ((init2 != init1));
      }
    }

    /// <summary>
    /// Invokes the BeforeNodeAction event.
    /// </summary>
    /// <param name="impactedNode"></param>
    /// <param name="args"></param>
    public void BeforeNodeActionInvoke(Node impactedNode, NodeSetEventArgs args)
    {
      // Handlers run synchronously on the caller's thread in subscription order. An exception from
      // one handler propagates to the caller, and later handlers do not run.
      if (beforeNodeAction != null)
        beforeNodeAction(impactedNode, args);
    }


    /// <summary>
    /// Backing list for AfterNodeAction, null when there are no subscribers; updated only through
    /// the compare-and-swap accessors below.
    /// </summary>
    private AfterNodeActionDelegate afterNodeAction;
    /// <summary>
    /// Triggered just after each modification in a NodeSet.
    /// </summary>
    public event AfterNodeActionDelegate AfterNodeAction
    {
      // Same retry loop as BeforeNodeAction's add, applied to afterNodeAction.
      add
      {
        AfterNodeActionDelegate init1;
        AfterNodeActionDelegate init2;
        init2 = this.afterNodeAction;
        do
        {
          init1 = init2;
          AfterNodeActionDelegate comb = (AfterNodeActionDelegate)Delegate.Combine(init1, value);
          init2 = Interlocked.CompareExchange<AfterNodeActionDelegate>(ref this.afterNodeAction, comb, init1);
        }
        while ((init2 != init1));
      }
      // Same retry loop as BeforeNodeAction's remove; the field returns to null once the last
      // handler is removed.
      remove
      {
        AfterNodeActionDelegate init1;
        AfterNodeActionDelegate init2;
        init2 = this.afterNodeAction;
        do
        {
          init1 = init2;
          AfterNodeActionDelegate rem = (AfterNodeActionDelegate)Delegate.Remove(init1, value);
          init2 = Interlocked.CompareExchange<AfterNodeActionDelegate>(ref this.afterNodeAction, rem, init1);
        }
        while ((init2 != init1));
      }
    }

    /// <summary>
    /// Invokes the AfterNodeAction event.
    /// </summary>
    /// <param name="impactedNode"></param>
    /// <param name="args"></param>
    public void AfterNodeActionInvoke(Node impactedNode, NodeSetEventArgs args)
    {
      // Raised by callers, not by this class; runs the same way as BeforeNodeActionInvoke.
      if (afterNodeAction != null)
        afterNodeAction(impactedNode, args);
    }

    /// <summary>
    /// Backing list for JustAfterNodeAction, kept apart from afterNodeAction so its subscribers can
    /// be raised at a separate point by the caller.
    /// </summary>
    private JustAfterNodeActionDelegate justAfterNodeAction;
    /// <summary>
    /// Triggered just after each modification in a NodeSet, but before any Trigger triggers or RepresentationChange. 
    /// Used by RemoteTransactionActionsPool.RemoteTransactionActionList to track the list of executed actions during the transaction.
    /// </summary>
    public event JustAfterNodeActionDelegate JustAfterNodeAction
    {
      // Same compare-and-swap subscribe loop as the other events.
      add
      {
        JustAfterNodeActionDelegate init1;
        JustAfterNodeActionDelegate init2;
        init2 = this.justAfterNodeAction;
        do
        {
          init1 = init2;
          JustAfterNodeActionDelegate comb = (JustAfterNodeActionDelegate)Delegate.Combine(init1, value);
          init2 = Interlocked.CompareExchange<JustAfterNodeActionDelegate>(ref this.justAfterNodeAction, comb, init1);
        }
        while ((init2 != init1));
      }
      // Same compare-and-swap unsubscribe loop as the other events.
      remove
      {
        JustAfterNodeActionDelegate init1;
        JustAfterNodeActionDelegate init2;
        init2 = this.justAfterNodeAction;
        do
        {
          init1 = init2;
          JustAfterNodeActionDelegate rem = (JustAfterNodeActionDelegate)Delegate.Remove(init1, value);
          init2 = Interlocked.CompareExchange<JustAfterNodeActionDelegate>(ref this.justAfterNodeAction, rem, init1);
        }
        while ((init2 != init1));
      }
    }

    /// <summary>
    /// Invokes the JustAfterNodeAction event.
    /// </summary>
    /// <param name="impactedNode"></param>
    /// <param name="args"></param>
    public void JustAfterNodeActionInvoke(Node impactedNode, NodeSetEventArgs args)
    {
      // Caller decides when this runs relative to AfterNodeActionInvoke; this method only forwards
      // the node and args.
      if (justAfterNodeAction != null)
        justAfterNodeAction(impactedNode, args);
    }

    /// <summary>
    /// Raised from transactionFactory_TransactionBegin when the factory's TransactionBegin event
    /// fires.
    /// </summary>
    private AfterTransactionBeginDelegate afterTransactionBegin;
    /// <summary>
    /// Triggered just after (well, in) a Transaction begin.
    /// </summary>
    public event AfterTransactionBeginDelegate AfterTransactionBegin
    {
      // Same compare-and-swap subscribe loop as the other events.
      add
      {
        AfterTransactionBeginDelegate init1;
        AfterTransactionBeginDelegate init2;
        init2 = this.afterTransactionBegin;
        do
        {
          init1 = init2;
          AfterTransactionBeginDelegate comb = (AfterTransactionBeginDelegate)Delegate.Combine(init1, value);
          init2 = Interlocked.CompareExchange<AfterTransactionBeginDelegate>(ref this.afterTransactionBegin, comb, init1);
        }
        while ((init2 != init1));
      }
      // Same compare-and-swap unsubscribe loop as the other events.
      remove
      {
        AfterTransactionBeginDelegate init1;
        AfterTransactionBeginDelegate init2;
        init2 = this.afterTransactionBegin;
        do
        {
          init1 = init2;
          AfterTransactionBeginDelegate rem = (AfterTransactionBeginDelegate)Delegate.Remove(init1, value);
          init2 = Interlocked.CompareExchange<AfterTransactionBeginDelegate>(ref this.afterTransactionBegin, rem, init1);
        }
        while ((init2 != init1));
      }
    }

    /// <summary>
    /// Invokves the AfterTransactionBegin event.
    /// </summary>
    /// <param name="args"></param>
    public void AfterTransactionBeginInvoke(TransactionBeginEventArgs args)
    {
      // Also reached from the factory handler, so subscribers run inside the factory's own
      // TransactionBegin dispatch.
      if (afterTransactionBegin != null)
        afterTransactionBegin(args);
    }

    /// <summary>
    /// Raised from transactionFactory_BeforeTransactionCommit.
    /// </summary>
    private BeforeTransactionCommitDelegate beforeTransactionCommit;
    /// <summary>
    /// Triggered just before a Transaction commits.
    /// </summary>
    public event BeforeTransactionCommitDelegate BeforeTransactionCommit
    {
      // Same compare-and-swap subscribe loop as the other events.
      add
      {
        BeforeTransactionCommitDelegate init1;
        BeforeTransactionCommitDelegate init2;
        init2 = this.beforeTransactionCommit;
        do
        {
          init1 = init2;
          BeforeTransactionCommitDelegate comb = (BeforeTransactionCommitDelegate)Delegate.Combine(init1, value);
          init2 = Interlocked.CompareExchange<BeforeTransactionCommitDelegate>(ref this.beforeTransactionCommit, comb, init1);
        }
        while ((init2 != init1));
      }
      // Same compare-and-swap unsubscribe loop as the other events.
      remove
      {
        BeforeTransactionCommitDelegate init1;
        BeforeTransactionCommitDelegate init2;
        init2 = this.beforeTransactionCommit;
        do
        {
          init1 = init2;
          BeforeTransactionCommitDelegate rem = (BeforeTransactionCommitDelegate)Delegate.Remove(init1, value);
          init2 = Interlocked.CompareExchange<BeforeTransactionCommitDelegate>(ref this.beforeTransactionCommit, rem, init1);
        }
        while ((init2 != init1));
      }
    }

    /// <summary>
    /// Invokes the BeforeTransactionCommit event.
    /// </summary>
    /// <param name="args"></param>
    public void BeforeTransactionCommitInvoke(TransactionCommitEventArgs args)
    {
      // An exception thrown by a subscriber propagates back through the factory handler to
      // whatever raised the factory's BeforeTransactionCommit.
      if (beforeTransactionCommit != null)
        beforeTransactionCommit(args);
    }

    /// <summary>
    /// Raised from transactionFactory_AfterTransactionCommit.
    /// </summary>
    private AfterTransactionCommitDelegate afterTransactionCommit;
    /// <summary>
    /// Triggered just after a Transaction commits.
    /// </summary>
    public event AfterTransactionCommitDelegate AfterTransactionCommit
    {
      // Same compare-and-swap subscribe loop as the other events.
      add
      {
        AfterTransactionCommitDelegate init1;
        AfterTransactionCommitDelegate init2;
        init2 = this.afterTransactionCommit;
        do
        {
          init1 = init2;
          AfterTransactionCommitDelegate comb = (AfterTransactionCommitDelegate)Delegate.Combine(init1, value);
          init2 = Interlocked.CompareExchange<AfterTransactionCommitDelegate>(ref this.afterTransactionCommit, comb, init1);
        }
        while ((init2 != init1));
      }
      // Same compare-and-swap unsubscribe loop as the other events.
      remove
      {
        AfterTransactionCommitDelegate init1;
        AfterTransactionCommitDelegate init2;
        init2 = this.afterTransactionCommit;
        do
        {
          init1 = init2;
          AfterTransactionCommitDelegate rem = (AfterTransactionCommitDelegate)Delegate.Remove(init1, value);
          init2 = Interlocked.CompareExchange<AfterTransactionCommitDelegate>(ref this.afterTransactionCommit, rem, init1);
        }
        while ((init2 != init1));
      }
    }
    /// <summary>
    /// Invokes the AfterTransactionCommit event.
    /// </summary>
    /// <param name="args"></param>
    public void AfterTransactionCommitInvoke(TransactionCommitEventArgs args)
    {
      // Receives a separate args object from the one passed to BeforeTransactionCommitInvoke for
      // the same commit.
      if (afterTransactionCommit != null)
        afterTransactionCommit(args);
    }

    /// <summary>
    /// Raised from transactionFactory_AfterTransactionRollback.
    /// </summary>
    private AfterTransactionRollbackDelegate afterTransactionRollback;
    /// <summary>
    /// Triggered just after a Transaction is rolled back.
    /// </summary>
    public event AfterTransactionRollbackDelegate AfterTransactionRollback
    {
      // Same compare-and-swap subscribe loop as the other events.
      add
      {
        AfterTransactionRollbackDelegate init1;
        AfterTransactionRollbackDelegate init2;
        init2 = this.afterTransactionRollback;
        do
        {
          init1 = init2;
          AfterTransactionRollbackDelegate comb = (AfterTransactionRollbackDelegate)Delegate.Combine(init1, value);
          init2 = Interlocked.CompareExchange<AfterTransactionRollbackDelegate>(ref this.afterTransactionRollback, comb, init1);
        }
        while ((init2 != init1));
      }
      // Same compare-and-swap unsubscribe loop as the other events.
      remove
      {
        AfterTransactionRollbackDelegate init1;
        AfterTransactionRollbackDelegate init2;
        init2 = this.afterTransactionRollback;
        do
        {
          init1 = init2;
          AfterTransactionRollbackDelegate rem = (AfterTransactionRollbackDelegate)Delegate.Remove(init1, value);
          init2 = Interlocked.CompareExchange<AfterTransactionRollbackDelegate>(ref this.afterTransactionRollback, rem, init1);
        }
        while ((init2 != init1));
      }
    }

    /// <summary>
    /// Invokes the AfterTransactionRollback event.
    /// </summary>
    /// <param name="args"></param>
    public void AfterTransactionRollbackInvoke(TransactionRollbackEventArgs args)
    {
      // Runs with args that carry the NodeSet and the rolled-back transaction.
      if (afterTransactionRollback != null)
        afterTransactionRollback(args);
    }

    /// <summary>
    /// Not connected to the factory in this class; only callers of OnWarningReceivedInvoke raise
    /// it.
    /// </summary>
    private WarningEventDelegate onWarningReceived;
    /// <summary>
    /// Triggered when we receive, upon commit request, a warning from the server.
    /// </summary>
    public event WarningEventDelegate OnWarningReceived
    {
      // Same compare-and-swap subscribe loop as the other events.
      add
      {
        WarningEventDelegate init1;
        WarningEventDelegate init2;
        init2 = this.onWarningReceived;
        do
        {
          init1 = init2;
          WarningEventDelegate comb = (WarningEventDelegate)Delegate.Combine(init1, value);
          init2 = Interlocked.CompareExchange<WarningEventDelegate>(ref this.onWarningReceived, comb, init1);
        }
        while ((init2 != init1));
      }
      // Same compare-and-swap unsubscribe loop as the other events.
      remove
      {
        WarningEventDelegate init1;
        WarningEventDelegate init2;
        init2 = this.onWarningReceived;
        do
        {
          init1 = init2;
          WarningEventDelegate rem = (WarningEventDelegate)Delegate.Remove(init1, value);
          init2 = Interlocked.CompareExchange<WarningEventDelegate>(ref this.onWarningReceived, rem, init1);
        }
        while ((init2 != init1));
      }
    }

    /// <summary>
    /// Invokes the OnWarningReceived event.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public void OnWarningReceivedInvoke(Object sender, ServerMessageArg args)
    {
      // The sender is passed to subscribers unchanged, so they see whatever object the caller
      // supplied.
      if (onWarningReceived != null)
        onWarningReceived(sender, args);
    }

    /// <summary>
    /// Not connected to the factory in this class; only callers of OnAcknowledgementReceivedInvoke
    /// raise it.
    /// </summary>
    private AcknowledgementReceivedDelegate onAcknowledgementReceived;
    /// <summary>
    /// Triggered when we receive, upon commit request, an acknowledgement of all the processed NodeActions from the server.
    /// </summary>
    public event AcknowledgementReceivedDelegate OnAcknowledgementReceived
    {
      // Same compare-and-swap subscribe loop as the other events.
      add
      {
        AcknowledgementReceivedDelegate init1;
        AcknowledgementReceivedDelegate init2;
        init2 = this.onAcknowledgementReceived;
        do
        {
          init1 = init2;
          AcknowledgementReceivedDelegate comb = (AcknowledgementReceivedDelegate)Delegate.Combine(init1, value);
          init2 = Interlocked.CompareExchange<AcknowledgementReceivedDelegate>(ref this.onAcknowledgementReceived, comb, init1);
        }
        while ((init2 != init1));
      }
      // Same compare-and-swap unsubscribe loop as the other events.
      remove
      {
        AcknowledgementReceivedDelegate init1;
        AcknowledgementReceivedDelegate init2;
        init2 = this.onAcknowledgementReceived;
        do
        {
          init1 = init2;
          AcknowledgementReceivedDelegate rem = (AcknowledgementReceivedDelegate)Delegate.Remove(init1, value);
          init2 = Interlocked.CompareExchange<AcknowledgementReceivedDelegate>(ref this.onAcknowledgementReceived, rem, init1);
        }
        while ((init2 != init1));
      }
    }

    /// <summary>
    /// Invokes the OnAcknowledgementReceived event.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public void OnAcknowledgementReceivedInvoke(Object sender, NodeSetEventArgs args)
    {
      // Forwards the caller's sender and args unchanged, like OnWarningReceivedInvoke.
      if (onAcknowledgementReceived != null)
        onAcknowledgementReceived(sender, args);
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="nodeSet"></param>
    /// <param name="transactionFactory"></param>
    public NodeChangeEvents(NodeSet nodeSet, BaseTransactionFactory transactionFactory)
    {
      // The NodeSet is stored first because the handlers below read it when building args.
      // Subscribing gives the factory a reference to this instance, which keeps it reachable as
      // long as the factory is. A null transactionFactory throws NullReferenceException at the
      // first subscription.
      this.nodeSet = nodeSet;      
      // The factory's TransactionBegin is exposed here under the name AfterTransactionBegin; the
      // other three factory events keep their names.
      transactionFactory.TransactionBegin += new EventHandler(this.transactionFactory_TransactionBegin);
      transactionFactory.BeforeTransactionCommit += new EventHandler(this.transactionFactory_BeforeTransactionCommit);
      transactionFactory.AfterTransactionCommit += new EventHandler(this.transactionFactory_AfterTransactionCommit);
      transactionFactory.AfterTransactionRollback += new EventHandler(this.transactionFactory_AfterTransactionRollback);
    }

    /// <summary>
    /// The sender must be a BaseTransaction. Any other object makes the cast throw
    /// InvalidCastException before subscribers run.
    /// </summary>
    private void transactionFactory_AfterTransactionRollback(object sender, EventArgs e)
    {
      // Rollback args take the NodeSet, as begin args do, while commit args take this events
      // object.
      TransactionRollbackEventArgs args = new TransactionRollbackEventArgs(this.nodeSet, (BaseTransaction)sender);
      AfterTransactionRollbackInvoke(args);
    }

    private void transactionFactory_AfterTransactionCommit(object sender, EventArgs e)
    {
      // Commit args are built from this NodeChangeEvents instance rather than from nodeSet.
      TransactionCommitEventArgs args = new TransactionCommitEventArgs(this, (BaseTransaction)sender);
      AfterTransactionCommitInvoke(args);
    }

    private void transactionFactory_BeforeTransactionCommit(object sender, EventArgs e)
    {
      // A fresh args object per notification, so changes a subscriber makes to it here are not
      // seen by AfterTransactionCommit subscribers.
      TransactionCommitEventArgs args = new TransactionCommitEventArgs(this, (BaseTransaction)sender);
      BeforeTransactionCommitInvoke(args);
    }

    private void transactionFactory_TransactionBegin(object sender, EventArgs e)
    {
      // The sender is the transaction that just began, cast the same way as in the other handlers.
      TransactionBeginEventArgs args = new TransactionBeginEventArgs(this.nodeSet, (BaseTransaction)sender);
      AfterTransactionBeginInvoke(args);
    }
  }
}
