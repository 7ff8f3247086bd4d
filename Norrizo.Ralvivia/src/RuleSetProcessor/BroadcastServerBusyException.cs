/*
 * Makes a busy-server rejection wait until its transaction becomes the oldest one the broadcast
 * explorer holds. Without an explorer, waiting falls back to the base behaviour.
 */
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	public class BroadcastServerBusyException : ServerBusyException
	{
		public readonly BroadcastWayExplorer.BroadcastWayExplorer BroadcastWayExplorer;

		public readonly BaseTransaction Transaction;

		public BroadcastServerBusyException(BroadcastWayExplorer.BroadcastWayExplorer broadcastWayExplorer, BaseTransaction transaction)
			:
			base("The broadcast engine already handles too many transactions. Looks like something's wrong.")
		{
			BroadcastWayExplorer = broadcastWayExplorer;
			Transaction = transaction;
		}

		public override bool WaitForServer(int timeoutInMilliseconds)
		{
			if (BroadcastWayExplorer != null)
			{
				const int broadcastTimeoutInMilliseconds = 1000;	// In order to be released if whole transaction is timed out.
				int startTickCount;
				int durationInMilliseconds;

				startTickCount = System.Environment.TickCount;
				// The explorer is polled after each broadcast signal or each one-second wait. A
				// timeout of 0 fails the condition at once, so the result is false without any
				// poll. The loop also stops if the tick difference turns negative.
				for
				(
					durationInMilliseconds = 0;
					durationInMilliseconds < timeoutInMilliseconds && durationInMilliseconds >= 0;
					durationInMilliseconds = System.Environment.TickCount - startTickCount
				)
					if (BroadcastWayExplorer.IsOldestTransaction(Transaction))
						return true;
					else
						BroadcastWayExplorer.TransactionBroadcasted.WaitOne(broadcastTimeoutInMilliseconds, false);

				return false;
			}
			else
				return base.WaitForServer(timeoutInMilliseconds);
		}
	}
}
