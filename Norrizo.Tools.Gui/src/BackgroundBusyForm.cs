/*
 * Shows a form for as long as an ExtendedBackgroundWorker runs the caller's DoWork handler. The
 * constructor only wires the worker; OnShown starts it with the argument. Progress reports fill
 * the bar and the list. RunWorkerCompleted marks the end, calls the caller's handler, and then
 * either closes the form or turns the abort button into a Close button. The workEnded flag is the
 * shared state that lets OnFormClosing and the button tell a running work from a finished one.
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
	/// Modal form running a work in the background while showing its message, the reported
	/// informations and, if asked, a progress bar. The work starts when the form is shown and the
	/// form closes when it ends, unless confirmOnExit asks the user to close it. The abort button
	/// (or closing the window) asks the work to cancel, after a confirmation if asked.
	/// </summary>
	public class BackgroundBusyForm : Form
	{
		private readonly ExtendedBackgroundWorker worker = new ExtendedBackgroundWorker("BackgroundBusyForm");
		/// <summary>
		/// Caller's completion handler; it is called with this form as sender, before the form
		/// decides whether to close or wait.
		/// </summary>
		private readonly RunWorkerCompletedEventHandler completed;
		private readonly bool confirmBeforeAbort;
		private readonly ConfirmOnExit confirmOnExit;
		private readonly Label labelMessage = new Label();
		private readonly ListBox listBoxInfos = new ListBox();
		private readonly ProgressBar progressBar = new ProgressBar();
		private readonly Button buttonAbort = new Button();
		private object backgroundWorkArgument;
		/// <summary>
		/// Set only on completion; until then every request to close is turned into a request to
		/// abort.
		/// </summary>
		private bool workEnded;

		/// <summary>
		/// Keeps the shorter parameter list and logs at Information level.
		/// </summary>
		public BackgroundBusyForm(Form ownerForm, string message, Image image, DoWorkEventHandler doWork, object argument = null, RunWorkerCompletedEventHandler runWorkerCompleted = null,
			bool confirmBeforeAbort = false, bool hideAbortButton = false, bool hideAsIconOnMinimize = false, bool showProgressionBar = false, ConfirmOnExit confirmOnExit = ConfirmOnExit.Never)
			: this(ownerForm, message, image, doWork, argument, runWorkerCompleted, confirmBeforeAbort, hideAbortButton, hideAsIconOnMinimize, showProgressionBar, LogLevel.Information, confirmOnExit)
		{
		}

		public BackgroundBusyForm(Form ownerForm, string message, Image image, DoWorkEventHandler doWork, object argument, RunWorkerCompletedEventHandler runWorkerCompleted,
			bool confirmBeforeAbort, bool hideAbortButton, bool hideAsIconOnMinimize, bool showProgressionBar, LogLevel logLevel, ConfirmOnExit confirmOnExit)
		{
			this.completed = runWorkerCompleted;
			this.confirmBeforeAbort = confirmBeforeAbort;
			this.confirmOnExit = confirmOnExit;
			this.backgroundWorkArgument = argument;
			// CODE_INFO_DEBUG logs the message as code debug; every other level logs it as admin
			// information.
			if (logLevel == LogLevel.CODE_INFO_DEBUG)
				Log.CodeDebug(message);
			else
				Log.AdminInfo(message);

			this.Text = message;
			this.Size = new Size(450, 220);
			// With an owner, the form centres on it and stays out of the taskbar; without one, it
			// centres on the screen and gets a taskbar entry.
			this.StartPosition = ownerForm != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
			this.ShowInTaskbar = ownerForm == null;
			this.MaximizeBox = false;
			this.MinimizeBox = hideAsIconOnMinimize;
			if (image != null)
				this.Icon = Icon.FromHandle(new Bitmap(image, 16, 16).GetHicon());

			this.labelMessage.Text = message;
			this.labelMessage.Image = image;
			this.labelMessage.ImageAlign = ContentAlignment.MiddleLeft;
			this.labelMessage.TextAlign = ContentAlignment.MiddleLeft;
			this.labelMessage.Padding = new Padding(20, 0, 0, 0);
			this.labelMessage.AutoEllipsis = true;
			this.labelMessage.Dock = DockStyle.Top;
			this.labelMessage.Height = 30;
			this.listBoxInfos.Dock = DockStyle.Fill;
			this.listBoxInfos.IntegralHeight = false;
			this.progressBar.Dock = DockStyle.Bottom;
			this.progressBar.Visible = showProgressionBar;
			this.buttonAbort.Text = "Abort";
			this.buttonAbort.Dock = DockStyle.Bottom;
			this.buttonAbort.Visible = !hideAbortButton;
			this.buttonAbort.Click += new EventHandler(buttonAbort_Click);
			// Order matters here: docking lays out the last added control first. The button takes
			// the bottom, the bar sits above it, the label takes the top, and the list, added
			// first, fills what is left.
			this.Controls.Add(this.listBoxInfos);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.buttonAbort);

			this.worker.WorkerSupportsCancellation = true;
			this.worker.ReportsProgress = true;
			this.worker.ShowProgressBar = showProgressionBar;
			// The work can show or hide the bar through the worker while it runs; this handler
			// keeps the form's bar in step with it.
			this.worker.ShowProgressBarChanged += delegate { this.progressBar.Visible = this.worker.ShowProgressBar; };
			this.worker.DoWork += doWork;
			this.worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
			this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
		}

		/// <summary>
		/// Reporter given to the work: its reports show in the form.
		/// </summary>
		public IProgressReporter ProgressReporter
		{
			get { return worker; }
		}

		/// <summary>
		/// Argument given to the work; can be set until the form is shown.
		/// </summary>
		public object BackgroundWorkArgument
		{
			get { return backgroundWorkArgument; }
			set { backgroundWorkArgument = value; }
		}

		public bool ShowProgressBar
		{
			get { return worker.ShowProgressBar; }
			set { worker.ShowProgressBar = value; }
		}

		/// <summary>
		/// How the work ended, once it has.
		/// </summary>
		public RunWorkerCompletedEventArgs RunWorkerCompletedEventArgs
		{
			get { return worker.RunWorkerCompletedEventArgs; }
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Started here rather than in the constructor, so BackgroundWorkArgument can still
			// change and the form is on screen before the first report.
			this.worker.RunWorkerAsync(this.backgroundWorkArgument);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (!workEnded)
			{
				// While the work runs the window stays open: the close request becomes an abort
				// request, and the form closes when the work completes.
				e.Cancel = true;
				askAbort();
			}
			base.OnFormClosing(e);
		}

		private void buttonAbort_Click(object sender, EventArgs e)
		{
			if (workEnded)
				Close();
			else
				askAbort();
		}

		private void askAbort()
		{
			if (worker.CancellationPending)
				return;
			// When confirmation is asked and the answer is not Yes, the work goes on untouched.
			if (confirmBeforeAbort && SimpleMessageForm.Show(this, this.Text, "Abort ?", MessageFormLevel.Question, MessageFormButtons.YesNo) != MessageFormDialogResult.Yes)
				return;
			// Disabled so the user cannot ask again; it is enabled again only if the form waits
			// after completion.
			this.buttonAbort.Enabled = false;
			// Only sets CancellationPending: the DoWork handler has to check it and stop, and the
			// form closes when the worker then completes.
			worker.CancelAsync();
		}

		private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The bar accepts 0 to 100 only, so a report of 150 shows 100 and a report of -5 shows
			// 0.
			this.progressBar.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
			string info = null;
			if (e.UserState is ProgressionInformationsEventArgs)
				info = ((ProgressionInformationsEventArgs)e.UserState).Message;
			else if (e.UserState != null)
				info = e.UserState.ToString();
			if (!string.IsNullOrEmpty(info))
			{
				this.listBoxInfos.Items.Add(info);
				// Scrolls so the newest line stays visible.
				this.listBoxInfos.TopIndex = this.listBoxInfos.Items.Count - 1;
			}
		}

		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Set first, so the Close below gets through OnFormClosing instead of being turned
			// into an abort.
			this.workEnded = true;
			if (completed != null)
				completed(this, e);
			// Decides whether the form stays open. Always waits every time, the error choice waits
			// when DoWork threw, and the cancel choice waits when an abort was asked, since
			// CancellationPending stays true after completion.
			bool wait = confirmOnExit == ConfirmOnExit.Always
				|| (confirmOnExit == ConfirmOnExit.OnDoWorkCompletedWithError && e.Error != null)
				|| (confirmOnExit == ConfirmOnExit.onCancellationAsked && worker.CancellationPending);
			// IsDisposed covers a completion handler that has already disposed the form.
			if (wait && !this.IsDisposed)
			{
				// The error text is added to the list so the user sees why the work failed before
				// closing.
				if (e.Error != null)
					this.listBoxInfos.Items.Add(e.Error.Message);
				this.buttonAbort.Text = "Close";
				this.buttonAbort.Enabled = true;
				this.buttonAbort.Visible = true;
			}
			else if (!this.IsDisposed)
			{
				Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Mono enables the windows a modal form disabled only when it closes: a shown form whose work ended is closed first.
			if (disposing && this.Modal && this.Visible && this.workEnded)
				Close();
			// The worker belongs to this form and is disposed with it.
			if (disposing)
				worker.Dispose();
			base.Dispose(disposing);
		}
	}
}
