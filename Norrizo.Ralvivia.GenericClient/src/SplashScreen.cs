/*
 * A borderless, centred splash form, sized to its background image, that the startup updater
 * drives through IProgressReporter. ReportInfo writes text into the bottom label and
 * ReportProgress moves the bottom progress bar. Every report pumps pending window messages, so the
 * form repaints while the update keeps its own thread busy.
 */
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.GenericClient.Properties;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.GenericClient
{
    /// <summary>
    /// Shown while the client starts: the updater reports its steps and progress to it. Reports
    /// come on the thread that runs the update, the one that created the form.
    /// </summary>
    public class SplashScreen : Form, IProgressReporter
    {
        private Label labelInfo;
        private ProgressBar progressBar;

        public SplashScreen()
        {
            labelInfo = new Label();
            progressBar = new ProgressBar();
            labelInfo.Dock = DockStyle.Bottom;
            labelInfo.BackColor = Color.Transparent;
            progressBar.Dock = DockStyle.Bottom;
            progressBar.Height = 12;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackgroundImage = Resources.SplashScreenBG;
            ClientSize = BackgroundImage.Size;
            Controls.Add(labelInfo);
            Controls.Add(progressBar);
        }

        #region IProgressReporter Members

        public bool CancellationPending
        {
            // Always false, so a caller polling this reporter is never asked to stop the update
            // from the splash screen.
            get { return false; }
        }

        public bool ShowProgressBar
        {
            get { return progressBar.Visible; }
            set { progressBar.Visible = value; }
        }

        public void ReportProgress(int percentProgress)
        {
            // The value is clamped to the bar's default range of 0 to 100 before it is assigned,
            // because an out-of-range Value throws. For example, -5 shows as 0 and 120 shows as
            // 100.
            progressBar.Value = System.Math.Max(0, System.Math.Min(100, percentProgress));
            Application.DoEvents();
        }

        public void ReportProgress(int percentProgress, object userState)
        {
            // The label text is set first and then the bar, and each inner call pumps messages
            // once.
            ReportInfo(userState);
            ReportProgress(percentProgress);
        }

        public void ReportInfo(object userState)
        {
            labelInfo.Text = userState == null ? "" : userState.ToString();
            Application.DoEvents();
        }

        #endregion
    }
}
