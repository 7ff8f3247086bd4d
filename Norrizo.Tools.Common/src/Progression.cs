using System;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// What a long task reports to (a background worker, a busy form).
    /// </summary>
    public interface IProgressReporter
    {
        bool CancellationPending { get; }
        bool ShowProgressBar { get; set; }
        void ReportProgress(int percentProgress);
        void ReportProgress(int percentProgress, object userState);
        void ReportInfo(object userState);
    }

    /// <summary>
    /// Forwards to a reporter that may be null, in which case nothing is reported.
    /// </summary>
    public class SecureReporter : IProgressReporter
    {
        private readonly IProgressReporter reporter;

        public SecureReporter(IProgressReporter reporter)
        {
            this.reporter = reporter;
        }

        public bool CancellationPending
        {
            get { return reporter != null && reporter.CancellationPending; }
        }

        public bool ShowProgressBar
        {
            get { return reporter != null && reporter.ShowProgressBar; }
            set { if (reporter != null) reporter.ShowProgressBar = value; }
        }

        public void ReportProgress(int percentProgress)
        {
            if (reporter != null) reporter.ReportProgress(percentProgress);
        }

        public void ReportProgress(int percentProgress, object userState)
        {
            if (reporter != null) reporter.ReportProgress(percentProgress, userState);
        }

        public void ReportInfo(object userState)
        {
            if (reporter != null) reporter.ReportInfo(userState);
        }
    }

    /// <summary>
    /// A slice [ProgressionMin, ProgressionMax] of a reporter's percentage, for a sub-task that
    /// reports its own progress as a fraction from 0 to 1.
    /// </summary>
    public class ProgressionArgs
    {
        public readonly IProgressReporter ProgressReporter;
        public readonly int ProgressionMin;
        public readonly int ProgressionMax;

        public ProgressionArgs(IProgressReporter progressReporter) : this(progressReporter, 0, 100)
        {
        }

        public ProgressionArgs(IProgressReporter progressReporter, int progressionMin, int progressionMax)
        {
            this.ProgressReporter = progressReporter;
            this.ProgressionMin = progressionMin;
            this.ProgressionMax = progressionMax;
        }

        /// <summary>
        /// Reports the percentage reached when the fraction (0 to 1) of the slice is done.
        /// </summary>
        public void ReportProgress(double fraction)
        {
            if (ProgressReporter != null)
                ProgressReporter.ReportProgress(ProgressionMin + (int)((ProgressionMax - ProgressionMin) * fraction));
        }

        public void ReportInfo(string message)
        {
            if (ProgressReporter != null)
                ProgressReporter.ReportInfo(message);
        }
    }

    /// <summary>
    /// A message of a long task (checker, fixer, migration, connection) with its level.
    /// </summary>
    public class ProgressionInformationsEventArgs : EventArgs
    {
        /// <summary>
        /// Step opens a group of messages that EndStep closes.
        /// </summary>
        public enum Level
        {
            Step,
            EndStep,
            Information,
            Detail,
            Warning,
            Error,
            CodeError,
            Critical,
            Separator,
            Result,
            SubTask,
            Status,
            AffectedObjects
        }

        private readonly Level messageLevel;
        private readonly string message;

        public ProgressionInformationsEventArgs(Level messageLevel) : this(messageLevel, null)
        {
        }

        public ProgressionInformationsEventArgs(Level messageLevel, string message)
        {
            this.messageLevel = messageLevel;
            this.message = message;
        }

        public Level MessageLevel
        {
            get { return messageLevel; }
        }

        public string Message
        {
            get { return message; }
        }

        public override string ToString()
        {
            return message;
        }
    }

    public delegate void ProgressionInformationsHandler(object sender, ProgressionInformationsEventArgs e);

    /// <summary>
    /// Progress of the current step: StepProgress out of StepSize (0 when the length is unknown).
    /// </summary>
    public class ProgressionStatusEventArgs : EventArgs
    {
        public readonly int StepSize;
        public readonly int StepProgress;

        public ProgressionStatusEventArgs(int stepSize, int stepProgress)
        {
            this.StepSize = stepSize;
            this.StepProgress = stepProgress;
        }
    }

    public delegate void ProgressionStatusHandler(object sender, ProgressionStatusEventArgs e);
}
