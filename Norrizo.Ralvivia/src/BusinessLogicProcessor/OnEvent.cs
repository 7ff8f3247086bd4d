using System;
using System.Threading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.RuleSetProcessor;

using Norrizo.Tools.Common;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	/// <summary>
	/// Triggers containing an incoming event that executes it
	/// </summary>
	internal abstract class OnEvent : IDisposable
	{
		/// <summary>
		/// IncomingEvent
		/// </summary>
		protected IncomingEvent incomingEvent;
		/// <summary>
		/// IncomingEvent
		/// </summary>
		public IncomingEvent IncomingEvent
		{
			get
			{
				return incomingEvent;
			}
		}
		/// <summary>
		/// IncomingEvent
		/// </summary>
		protected string incomingEventString;

		/// <summary>
		/// businessLogicProcessor
		/// </summary>
		protected BusinessLogicProcessor businessLogicProcessor;

		public OnEvent(BusinessLogicProcessor businessLogicProcessor, IncomingEvent incomingEvent)
		{
			this.businessLogicProcessor = businessLogicProcessor;
			this.incomingEvent = incomingEvent;

			// Cached so ToString still works after the event is detached.
			this.incomingEventString = incomingEvent.ToString();

			// Registration is undone by Dispose, which removes this trigger from the processor's
			// event list.
			businessLogicProcessor.events.Add(this);
		}

		#region Dispose

		/// <summary>
		/// whether or not the trigger is disposed
		/// </summary>
		protected bool disposed = false;
		/// <summary>
		/// concurrent lock for dispose
		/// </summary>
		protected object disposeLock = new object();
		/// <summary>
		/// Dispose method of IDisposable implementation
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Protected overridable, generic Dispose method
		/// </summary>
		protected virtual void Dispose(bool disposing) 
		{
			if (disposing)
			{
				// Set before detaching so a running timer callback's loop and Perform stop;
				// Dispose(false) does nothing.
				disposed = true;
				if (businessLogicProcessor != null)
				{
					businessLogicProcessor.events.Remove(this);
					businessLogicProcessor=null;
				}
			}
		}

		#endregion	
	}

	/// <summary>
	/// An OnTimer is a trigger that starts the execution of its associated event when the time cycle you set for this time-based trigger is reached.
	/// </summary>
	internal abstract class OnTimer : OnEvent
	{
		/// <summary>
		/// timer
		/// </summary>
		protected System.Threading.Timer timer;
		/// <summary>
		/// timerHandler
		/// </summary>
		protected TimerCallback timerDelegate;
		protected abstract void setTimer();
		protected bool reSet;

		public OnTimer(BusinessLogicProcessor businessLogicProcessor, IncomingEvent incomingEvent)
			: base(businessLogicProcessor, incomingEvent)
		{
			this.timerDelegate = new TimerCallback(Execute);
		}

		/// <summary>
		/// Longer waits are capped at two days and the timer is rearmed when it fires instead of
		/// running the action.
		/// </summary>
		protected static TimeSpan maxDelay = new TimeSpan(2,0,0,0);
		protected long getDelay(DateTime? date)
		{
			// Null or past dates mean fire immediately.
			if (date == null)
			{
				return 0;
			}
			else
			{
				if (date < DateTime.Now)
				{
					reSet = false;
					return 0;
				}
				else
				{
					TimeSpan diffDate = (TimeSpan)(date - System.DateTime.Now);
					if (diffDate > maxDelay)
					{
						// SetTimer will be called before the execution
						Log.CodeDebug("'" + this + "' will be reset (delay too high)");
						reSet = true;
						return (long)(maxDelay.Days*24*60*60)*1000;
					}
					else
					{
						reSet = false;
						// The delay is rounded up to the next whole millisecond, e.g. 1 h
						// 0 min 5.8 s gives 3605800.
						return (long)Math.Ceiling(diffDate.TotalMilliseconds);
					}
				}
			}
		}

		/// <summary>
		/// Guarded by lock(this) so overlapping timer callbacks skip rather than run concurrently.
		/// </summary>
		private bool beingExecuted = false;

		public void Execute(object statusInfo)
		{
			try
			{
				Thread.CurrentThread.Name = "DsetaTimer";
				// Retries only on ObsoleteTransactionException after rollback; any other outcome
				// ends the loop, and nothing runs while the processor is disabled.
				while (!disposed)
				{
					try
					{
						if (businessLogicProcessor.Enabled)
						{
							this.ProtectedExecute(statusInfo, false);
						}
						break;
					}
					catch (ObsoleteTransactionException e)
					{
						Log.Warning("Could not execute time-trigged business logic: " + e);
						e.RollbackAndWait();
					}
				}
			}
			catch (Exception e)
			{
				Log.Warning(e);
			}
			// Every timer callback ends by aborting its own thread.
			Thread.CurrentThread.Abort();
		}

		/// <param name="force">execute even if BL is disabled</param>
		public void ProtectedExecute(object statusInfo, bool force)
		{
			// Only the flag check is locked; Perform runs outside the lock so a concurrent call
			// returns at once.
			lock (this)
			{
				if (beingExecuted)
				{
					Log.CodeDebug("'" + this + "' execution cancelled because already in progress");
					return;
				}
				else
				{
					Log.CodeDebug("'" + this + "' execution start");

					beingExecuted = true;
				}
			}
			
			try
			{
				using (Log.CodeDebugIndentor("'" + this + "'.Perform()"))
				{
					// force bypasses Perform overrides, so start/end dates, weekday checks and
					// timer resets are skipped.
					if (!force)
					{
						this.Perform(statusInfo);
					}
					else
					{
						this.performBase(businessLogicProcessor);
					}
				}
			}
			finally
			{
				lock (this)
				{
					beingExecuted = false;
					Log.CodeDebug("'" + this + "' execution end");
				}
			}
		}

		public virtual void Perform(object statusInfo)
		{
			if (!disposed)
			{
				this.performBase(businessLogicProcessor);
			}
		}

		private void performBase(BusinessLogicProcessor businessLogicProcessor)
		{
			if (businessLogicProcessor == null || businessLogicProcessor.Disposed)
			{
				throw new ApplicationException("Try to use the event '" + this + "' of disposed business logic processor.");
			}
			try
			{
				// The transaction is rebuilt and the whole action set re-run each time it is found
				// obsolete.
				bool mustRetry = true;
				while (mustRetry)
				{
					try
					{
						mustRetry = false;

						using (Transaction transaction = this.businessLogicProcessor.WritableNodeSet.NodeSet.CreateTransaction(null))
						{
							performBaseToBeSurrounded(businessLogicProcessor, transaction);

							// Constraints are checked before commit; a violation escapes to the
							// handlers below and nothing is committed.
							transaction.CheckConstraints();
							transaction.Commit();
						}
					}
					catch (ObsoleteTransactionException e)
					{
						e.RollbackAndWait();
						mustRetry = true;
					}
				}
			}
			catch (ErrorMessageException e)
			{
				Log.DsetaError(e.Title, e.Message);
			}
			catch (ApplicationErrorException e2)
			{
				Log.DsetaError("Error while executing a Business Logic timed action", e2);
			}
			catch (Exception e3)
			{
				Log.Warning("Error while executing a Business Logic timed action", e3);
			}
		}

		/// <summary>
		/// Expects args[0] as the processor and args[1] as the transaction.
		/// </summary>
		private object performBaseToBeSurrounded(params object[] args)
		{
			Norrizo.Ralvivia.WritableNodeSet.HeapNode resultingInputBuffer = null;
			BusinessLogicProcessor businessLogicProcessor = (BusinessLogicProcessor)args[0];
			Node node = businessLogicProcessor.WritableNodeSet.Root;
			BaseTransaction transaction = (BaseTransaction)args[1];

			using (Log.DsetaDebugIndentor("", "BusinessLogic", incomingEvent.Contributor.Node.Node_.LogLink, RuleSetTools.IncomingEventIcon(this.incomingEvent)))
			{
				foreach (OutgoingAction outgoingTrigger in incomingEvent.OutgoingActions)
				{
					if (!businessLogicProcessor.parsedOutgoingActions.ContainsKey(outgoingTrigger))
					{
						Log.DsetaDebug(Resources.BusinessLogicMissingParsedOutgoingActionTitle, string.Format(Resources.BusinessLogicMissingParsedOutgoingActionMessage, outgoingTrigger.Node.Node_));
					}
					else
					{
						// The loop stops after an action that executes and asks to break.
						if (businessLogicProcessor.parsedOutgoingActions[outgoingTrigger].Execute(incomingEvent, false, resultingInputBuffer, node, transaction) && businessLogicProcessor.parsedOutgoingActions[outgoingTrigger].Break())
						{
							break;
						}
					}
				}
			}
			return null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (timer != null)
				{
					timer.Dispose();
					timer=null;
				}
			}
			base.Dispose(disposing);
		}

		public override string ToString()
		{
			return "Timer(" + incomingEventString + ")";
		}
	}

	/// <summary>
	/// Triggers containing a cyclical event that executes it
	/// </summary>
	internal abstract class OnTimerCyclical : OnTimer
	{
		/// <summary>
		/// cyclicalIncomingEvent
		/// </summary>
		protected CyclicalIncomingEvent CyclicalIncomingEvent
		{
			get
			{
				return (CyclicalIncomingEvent)incomingEvent.Contributor;
			}
		}

		internal OnTimerCyclical(BusinessLogicProcessor businessLogicProcessor, IncomingEvent incomingEvent) : base(businessLogicProcessor, incomingEvent)
		{
		}

		public override void Perform(object statusInfo)
		{
			// Runs only after StartsOn; once EndsOn has passed the timer is disposed after this
			// run so it does not fire again.
			if (CyclicalIncomingEvent.StartsOn == null || CyclicalIncomingEvent.StartsOn < DateTime.Now)
			{
				base.Perform(statusInfo);
			}
			if (!this.disposed && CyclicalIncomingEvent.EndsOn != null && CyclicalIncomingEvent.EndsOn < DateTime.Now)
			{
				if (timer!=null)
				{
					timer.Dispose();
					timer=null;
				}
			}
		}
	}

	internal class OnTimerPeriodBased : OnTimerCyclical
	{
		protected PeriodBasedIncomingEvent PeriodBasedIncomingEvent
		{
			get
			{
				return (PeriodBasedIncomingEvent)incomingEvent.Contributor;
			}
		}

		internal OnTimerPeriodBased(BusinessLogicProcessor businessLogicProcessor, IncomingEvent incomingEvent) : base(businessLogicProcessor, incomingEvent)
		{
			setTimer();
		}

		protected override void setTimer()
		{
			if (timer!=null)
			{
				timer.Dispose();
			}
			// The period is in seconds and is converted to milliseconds; the first fire waits
			// until StartsOn or the two-day cap.
			timer = new System.Threading.Timer(timerDelegate, null, getDelay(CyclicalIncomingEvent.StartsOn), (int)(PeriodBasedIncomingEvent.Period * 1000));
		}

		public override void Perform(object statusInfo)
		{
			// A capped wait only rearms the timer, recomputing the remaining delay to StartsOn.
			if (reSet)
			{
				// Delay was high: reset
				// SetTimer will be called before the execution
				Log.CodeDebug("'" + this + "' is not executed now, reset of delay");
				setTimer();
			}
			else
			{
				base.Perform(statusInfo);
			}
		}
	}

	internal class OnTimerWeekBased : OnTimerCyclical
	{
		/// <summary>
		/// Only the constructor may schedule for today; every later rearm moves to the next day.
		/// </summary>
		private bool firstRun = true;

		protected WeekBasedIncomingEvent WeekBasedIncomingEvent
		{
			get
			{
				return (WeekBasedIncomingEvent)incomingEvent.Contributor;
			}
		}

		internal OnTimerWeekBased(BusinessLogicProcessor businessLogicProcessor, IncomingEvent incomingEvent) : base(businessLogicProcessor, incomingEvent)
		{
			setTimer();
			firstRun = false;
		}

		protected override void setTimer()
		{
			DateTime now = DateTime.Now;
			DateTime weekBasedTime = WeekBasedIncomingEvent.Time;
			DateTime next = new System.DateTime(now.Year, now.Month, now.Day, weekBasedTime.Hour, weekBasedTime.Minute, weekBasedTime.Second, weekBasedTime.Millisecond);
			// Example: with a time of 12:00, at construction at 11:00 it fires today, at 13:00
			// tomorrow; any rearm moves one day on.
			if (!firstRun || next.CompareTo(now) < 0)
			{
				// delay >2days when the trigger is disabled between its scheduled date and its execution, it is not executed the day it must be.
				// It is executed the next time hours happen.
				// i.e. trigger's hour is 12PM, it is disabled at 11:58AM and enabled at 12:02, the OnDaysBased event is launched at 12PM.
				// The Business logic takes into account where it is executed while it is enabled.

				next = next.AddDays(1);
			}
			if (timer!=null)
			{
				timer.Dispose();
			}
			// One-shot timer; Perform rearms it in its finally block unless it was released.
			timer = new System.Threading.Timer(timerDelegate, null, getDelay(next), Timeout.Infinite);
			Log.CodeDebug("'" + this + "' delay reset to '" + next.ToString() + "'");
		}

		public override void Perform(object statusInfo)
		{
			try
			{
				if (!reSet)
				{
					bool go = false;
					DateTime now = DateTime.Now;
					// Every day fires the timer, and the action runs only on days whose flag is
					// set.
					switch(now.DayOfWeek)
					{
						case DayOfWeek.Monday:
							go = this.WeekBasedIncomingEvent.Monday;
							break;
						case DayOfWeek.Tuesday:
							go = this.WeekBasedIncomingEvent.Tuesday;
							break;
						case DayOfWeek.Wednesday:
							go = this.WeekBasedIncomingEvent.Wednesday;
							break;
						case DayOfWeek.Thursday:
							go = this.WeekBasedIncomingEvent.Thursday;
							break;
						case DayOfWeek.Friday:
							go = this.WeekBasedIncomingEvent.Friday;
							break;
						case DayOfWeek.Saturday:
							go = this.WeekBasedIncomingEvent.Saturday;
							break;
						case DayOfWeek.Sunday:
							go = this.WeekBasedIncomingEvent.Sunday;
							break;
					}
					if (go)
					{
						base.Perform(statusInfo);
					}
				}
				else
				{
					// Delay was high: reset
					Log.CodeDebug("'" + this + "' is not executed now, reset of delay");
				}
			}
			finally
			{
				if (timer != null)
				{
					setTimer();
				}
			}
		}
	}
}
