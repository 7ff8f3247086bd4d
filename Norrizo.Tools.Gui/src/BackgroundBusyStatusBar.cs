/*
 * Runs a DoWork handler on an ExtendedBackgroundWorker and shows it in the caller's StatusStrip
 * instead of a window. The constructor prepares three items and wires the worker, and RunAsync
 * adds the items and starts the work. Progress reports rewrite the label and the bar. Completion
 * removes and disposes the items, calls the caller's handler and disposes the worker, so an
 * instance runs only once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Tools.Common.LogTools;

namespace Norrizo.Tools.Gui
{
	/// <summary>
	/// Runs a work in the background while a status strip shows its message, its last reported
	/// information and, if asked, a progress bar; the items go away when the work ends.
	/// </summary>
	public class BackgroundBusyStatusBar
	{
		private readonly StatusStrip statusStrip;
		private readonly ExtendedBackgroundWorker worker = new ExtendedBackgroundWorker("BackgroundBusyStatusBar");
		private readonly RunWorkerCompletedEventHandler completed;
		private readonly ToolStripStatusLabel label = new ToolStripStatusLabel();
		private readonly ToolStripProgressBar progressBar = new ToolStripProgressBar();
		private readonly ToolStripButton buttonAbort = new ToolStripButton();
		private readonly string message;
		private readonly bool confirmBeforeAbort;
		private object backgroundWorkArgument;

		/// <summary>
		/// Unlike BackgroundBusyForm, the abort button is hidden by default. The message is logged
		/// as admin information unless logLevel is CODE_INFO_DEBUG.
		/// </summary>
		public BackgroundBusyStatusBar(StatusStrip statusStrip, string message, Image image, DoWorkEventHandler doWork, object argument = null, RunWorkerCompletedEventHandler runWorkerCompleted = null,
			bool confirmBeforeAbort = false, bool hideAbortButton = true, bool hideAsIconOnMinimize = false, bool showProgressionBar = false, LogLevel logLevel = LogLevel.Information)
		{
			this.statusStrip = statusStrip;
			this.message = message;
			this.completed = runWorkerCompleted;
			this.confirmBeforeAbort = confirmBeforeAbort;
			this.backgroundWorkArgument = argument;
			if (logLevel == LogLevel.CODE_INFO_DEBUG)
				Log.CodeDebug(message);
			else
				Log.AdminInfo(message);
			this.label.Text = message;
			this.label.Image = image;
			this.progressBar.Visible = showProgressionBar;
			this.buttonAbort.Text = "Abort";
			this.buttonAbort.Visible = !hideAbortButton;
			this.buttonAbort.Click += new EventHandler(buttonAbort_Click);
			this.worker.WorkerSupportsCancellation = true;
			this.worker.ReportsProgress = true;
			this.worker.ShowProgressBar = showProgressionBar;
			this.worker.ShowProgressBarChanged += delegate { this.progressBar.Visible = this.worker.ShowProgressBar; };
			this.worker.DoWork += doWork;
			this.worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
			this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
		}

		public IProgressReporter ProgressReporter
		{
			get { return worker; }
		}

		public object BackgroundWorkArgument
		{
			get { return backgroundWorkArgument; }
			set { backgroundWorkArgument = value; }
		}

		/// <summary>
		/// Shows the items in the status strip and starts the work.
		/// </summary>
		public void RunAsync()
		{
			// The items are added before the work starts, so the first report already finds them
			// in the strip.
			statusStrip.Items.Add(label);
			statusStrip.Items.Add(progressBar);
			statusStrip.Items.Add(buttonAbort);
			worker.RunWorkerAsync(backgroundWorkArgument);
		}

		private void buttonAbort_Click(object sender, EventArgs e)
		{
			// FindForm gives the form holding the strip as owner of the question; an answer other
			// than Yes leaves the work running.
			if (confirmBeforeAbort && SimpleMessageForm.Show(statusStrip.FindForm(), message, "Abort ?", MessageFormLevel.Question, MessageFormButtons.YesNo) != MessageFormDialogResult.Yes)
				return;
			// Disabled so cancellation is asked once; DoWork must check CancellationPending to
			// stop.
			buttonAbort.Enabled = false;
			worker.CancelAsync();
		}

		private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Clamped to the bar's 0 to 100 range; a report of 120 shows 100.
			progressBar.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
			if (e.UserState is ProgressionInformationsEventArgs)
				label.Text = message + " : " + ((ProgressionInformationsEventArgs)e.UserState).Message;
			else if (e.UserState != null)
				label.Text = message + " : " + e.UserState;
		}

		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The strip is restored before the caller's handler runs, so that handler may add
			// items of its own.
			statusStrip.Items.Remove(label);
			statusStrip.Items.Remove(progressBar);
			statusStrip.Items.Remove(buttonAbort);
			label.Dispose();
			progressBar.Dispose();
			buttonAbort.Dispose();
			try
			{
				if (completed != null)
					completed(this, e);
			}
			finally
			{
				// In finally, so the worker is disposed even when the caller's handler throws; the
				// exception still propagates.
				worker.Dispose();
			}
		}
	}
}
