/*
 * Measures wall-clock time since construction or the last reset and writes it to Trace, and
 * optionally to the Log. Each reporting call restarts the measurement, so consecutive calls time
 * consecutive steps.
 */
using System;
using System.Diagnostics;
using Norrizo.Tools.Common.LogTools;

namespace Norrizo.Tools.Common
{
	/// <summary>
	/// PerfWatcher allows to compute time spending between events.
	/// Uses Trace and Log classes to output informations.
	/// </summary>
	public class PerfWatcher
	{
		private DateTime startTime;

		/// <summary>
		/// Le temps calculé depuis La réinitialisation du chronomètre
		/// </summary>
		public TimeSpan CurrentTimeSpan
		{
			// Based on DateTime.Now, so a clock change during the measurement distorts the result.
			get { return DateTime.Now - this.startTime; }
		}

		/// <summary>
		/// Constructeur de classe.
		/// </summary>
		public PerfWatcher()
		{
			this.startTime = DateTime.Now;
		}

		/// <summary>
		/// Réinitialiser le chronomètre
		/// </summary>
		public void Reset()
		{
			this.startTime = DateTime.Now;
		}

		/// <summary>
		/// Trace and reset the watch
		/// </summary>
		public void Trace(string message)
		{
			System.Diagnostics.Trace.WriteLine(message + " : " + DateTimeTools.TimeSpanFormatWithMilliseconds(this.CurrentTimeSpan));
			this.Reset();
		}

		/// <summary>
		/// Trace and log the watch information (upon 1 second)
		/// </summary>
		public void TraceAndLog(string message)
		{
			this.TraceAndLog(message, "");
		}

		/// <summary>
		/// Trace and log the watch information (upon 1 second)
		/// </summary>
		public void TraceAndLog(string message, string categories)
		{
			// Intervals under one second are not reported. The watch is reset in every case, so
			// the next call measures only the following step.
			if (this.CurrentTimeSpan.TotalSeconds >= 1)
			{
				System.Diagnostics.Trace.WriteLine(message + " : " + DateTimeTools.TimeSpanFormatWithMilliseconds(this.CurrentTimeSpan));
				Log.CodeDebug(string.Empty, categories, message + " = " + DateTimeTools.TimeSpanFormatWithMilliseconds(this.CurrentTimeSpan), LogIcon.Performances);
			}
			this.Reset();
		}
	}
}
