/*
 * Builds log records for the whole application and sends each one to two outlets: the log4net
 * logger of this class and the NewMessage event of the single Log instance. Every static message
 * or indentor call funnels into the private eight-argument write, which stamps the time, the
 * thread and the calling thread's indentation depth, then hands the record to Write. The depth is
 * kept per thread, so nested indentors on one thread shift that thread's later records while other
 * threads keep their own depth. Records reach a file only after PlugFileLogger has configured
 * log4net, while the event fires from the first call on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Norrizo.Tools.Common.LogTools;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// Application log. Every message goes to log4net (once a logger is plugged) and to the
    /// NewMessage event of the Singleton, which the client's message popups listen to.
    /// Indentors open one indentation level for the current thread until disposed.
    /// The Dseta* members are the product's former names of the Ralvivia* ones.
    /// </summary>
    public class Log
    {
        #region Singleton

        /// <summary>
        /// Created during type initialization, before any static method can run, so the static
        /// write methods always have an instance to hand records to.
        /// </summary>
        private static readonly Log singleton = new Log();
        /// <summary>
        /// One logger named after this class; every record goes through it, whatever method or
        /// level produced it.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(Log));

        /// <summary>
        /// Current indentation depth of the calling thread; ThreadStatic gives every thread its own
        /// copy starting at zero, so indentors on one thread never shift another thread's records.
        /// </summary>
        [ThreadStatic]
        private static int tabs;

        public static Log Singleton
        {
            get { return singleton; }
        }

        /// <summary>
        /// Raised for every message written, on the writing thread.
        /// </summary>
        public event WriterHandler NewMessage;

        public void Write(LogMessage message)
        {
            // The level is checked first so the text, indentation plus message, is only built when
            // log4net would keep the record; typeof(Log) is passed as the stack boundary so
            // location information points past this class to the caller.
            log4net.Core.Level level = Log4NetAdapter.Convert(message.Level);
            if (logger.Logger.IsEnabledFor(level))
                logger.Logger.Log(typeof(Log), level, message.Indentation + message.ToString(), null);
            // Copying the event to a local means a handler removed on another thread between the
            // null check and the call cannot cause a null dereference. The event fires even when
            // log4net filtered the record out, so listeners see every level.
            WriterHandler handler = NewMessage;
            if (handler != null)
                handler(this, message);
        }

        /// <summary>
        /// The Indent record is written at the current depth and only then is the depth raised, so
        /// the header sits at the outer level and what follows one level in. Example: at depth 0,
        /// the header is written at 0 and later records at 1.
        /// </summary>
        public void Indent(LogLevel level)
        {
            write(level, LogActionType.Indent, LogIcon.NONE, null, null, null, null, null);
            tabs++;
        }

        /// <summary>
        /// Lowers the depth before writing, so the closing record lines up with its Indent header.
        /// At depth 0 the depth stays 0 rather than going negative, and the Unindent record is
        /// still written.
        /// </summary>
        public void Unindent(LogLevel level)
        {
            if (tabs > 0)
                tabs--;
            write(level, LogActionType.Unindent, LogIcon.NONE, null, null, null, null, null);
        }

        /// <summary>
        /// Every public logging call ends here: the record is filled from the arguments and the
        /// calling thread, then passed to Write on the singleton.
        /// </summary>
        private static void write(LogLevel level, LogActionType content, LogIcon icon, string title, string message, string details, string categories, Exception exception)
        {
            LogMessage logMessage = new LogMessage();
            logMessage.Level = level;
            logMessage.Content = content;
            logMessage.Icon = icon;
            logMessage.Title = title;
            // No exception keeps message as is; an exception alone gives exception.ToString(),
            // with type, text and stack; both give message, a newline, then the exception text.
            // The exception overloads pass message as null and put the exception's Message in the
            // title, so this field carries the full exception.
            logMessage.Message = exception == null ? message : (message == null ? exception.ToString() : message + Environment.NewLine + exception);
            logMessage.Details = details;
            logMessage.Categories = categories;
            logMessage.Date = DateTime.Now;
            // The int depth is read at the moment of writing, so a record keeps the depth it was
            // written at even if indentors change it afterwards.
            logMessage.Indentation = new LogTabIndentation(tabs);
            logMessage.ThreadName = Thread.CurrentThread.Name;
            logMessage.ThreadId = Thread.CurrentThread.ManagedThreadId;
            // Only CodeError records get a stack trace, with file and line information when
            // symbols are available. It is captured here, so its top frames are the logging
            // methods themselves.
            if (level == LogLevel.CodeError)
                logMessage.Stack = new StackTrace(true);
            singleton.Write(logMessage);
        }

        /// <summary>
        /// Shorthand for ordinary Message records; note the argument order differs from the full
        /// overload, with the icon last.
        /// </summary>
        private static void write(LogLevel level, string title, string message, string details, string categories, Exception exception, LogIcon icon)
        {
            write(level, LogActionType.Message, icon, title, message, details, categories, exception);
        }

        #endregion

        #region Loggers

        /// <summary>
        /// True when the settings ask for the full (slow) traces.
        /// </summary>
        public static bool FullTraceMode
        {
            get { return Settings.Default.FullTraceMode; }
        }

        /// <summary>
        /// Configures log4net from the Log4NetConfigFile setting, or else a log file named after
        /// the process in the temporary folder.
        /// </summary>
        public static void PlugFileLogger()
        {
            // An empty setting or a path to a missing file falls through to the built-in file
            // appender instead of failing.
            string configFile = Settings.Default.Log4NetConfigFile;
            if (!String.IsNullOrEmpty(configFile) && File.Exists(configFile))
            {
                // Configures the repository of this assembly, the same one the class logger and
                // UnplugLoggers use.
                log4net.Config.XmlConfigurator.Configure(log4net.LogManager.GetRepository(typeof(Log).Assembly), new FileInfo(configFile));
                return;
            }
            // Fallback layout: date, thread, level padded to five characters, then the message.
            // log4net needs ActivateOptions after properties are set, both on the layout and on
            // the appender, before they are used.
            log4net.Layout.PatternLayout layout = new log4net.Layout.PatternLayout("%date [%thread] %-5level %message%newline");
            layout.ActivateOptions();
            log4net.Appender.FileAppender appender = new log4net.Appender.FileAppender();
            // Example: a process named Editor writes to Editor.log in the temporary folder;
            // AppendToFile keeps earlier runs in the same file.
            appender.File = Path.Combine(Path.GetTempPath(), Process.GetCurrentProcess().ProcessName + ".log");
            appender.AppendToFile = true;
            appender.Layout = layout;
            appender.ActivateOptions();
            log4net.Config.BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(Log).Assembly), appender);
        }

        /// <summary>
        /// Flushes and closes every log4net appender.
        /// </summary>
        public static void UnplugLoggers()
        {
            // Flushes and closes the appenders of the repository PlugFileLogger configured;
            // records written afterwards still raise NewMessage.
            log4net.LogManager.ShutdownRepository(typeof(Log).Assembly);
        }

        public static void Begin(string applicationName)
        {
            // GetEntryAssembly can be null when the process has no managed entry point; the
            // null-conditional then leaves the detail reading just "Version = ".
            AdminInfo(applicationName + " started", "Version = " + System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version);
        }

        public static void End(string applicationName)
        {
            AdminInfo(applicationName + " ended");
        }

        #endregion

        #region Links

        /// <summary>
        /// Group 1 is the target up to the first '&gt;', group 2 the label. Lazy matching stops
        /// each label at the nearest &lt;/link&gt;, so several links in one text match separately,
        /// and Singleline lets a label span lines.
        /// </summary>
        private static readonly Regex linkRegex = new Regex("<link=([^>]*)>(.*?)</link>", RegexOptions.Singleline);

        /// <summary>
        /// Text showing label and pointing at target (a node Guid or a file path), as
        /// &lt;link=target&gt;label&lt;/link&gt;.
        /// </summary>
        public static string MakeLink(string label, string target)
        {
            return "<link=" + target + ">" + label + "</link>";
        }

        /// <summary>
        /// The text with each link replaced by its label.
        /// </summary>
        public static string RemoveLink(string text)
        {
            if (text == null)
                return null;
            // Example: "Open <link=a.txt>the file</link> now" becomes "Open the file now".
            return linkRegex.Replace(text, "$2");
        }

        #endregion

        #region Indentors

        /// <summary>
        /// Opens a level on construction and closes it on Dispose, so a using block around the work
        /// brackets its records.
        /// </summary>
        private sealed class Indentor : IDisposable
        {
            private readonly LogLevel level;
            private bool disposed;

            public Indentor(LogLevel level, string title, string categories, string details, LogIcon icon)
            {
                this.level = level;
                // Unlike Indent, the header carries title, details, categories and the caller's
                // icon; the depth is raised only after writing, as in Indent.
                write(level, LogActionType.Indent, icon, title, null, details, categories, null);
                tabs++;
            }

            public void Dispose()
            {
                // The flag makes a second Dispose do nothing, so disposing twice cannot close the
                // enclosing level as well.
                if (disposed)
                    return;
                disposed = true;
                // Closes through Unindent at the level given on construction, so the opening and
                // closing records share a level.
                singleton.Unindent(level);
            }
        }

        /// <summary>
        /// Each factory only chooses level and icon: the debug ones use CODE_INFO_DEBUG, the admin
        /// ones Information, all with the default icon unless one is passed.
        /// </summary>
        public static IDisposable CodeDebugIndentor(string title) { return new Indentor(LogLevel.CODE_INFO_DEBUG, title, null, null, LogIcon.Default); }
        public static IDisposable CodeDebugIndentor(string title, string details) { return new Indentor(LogLevel.CODE_INFO_DEBUG, title, null, details, LogIcon.Default); }
        public static IDisposable AdminInfoIndentor(string title) { return new Indentor(LogLevel.Information, title, null, null, LogIcon.Default); }
        public static IDisposable AdminInfoIndentor(string title, string details) { return new Indentor(LogLevel.Information, title, null, details, LogIcon.Default); }
        public static IDisposable AdminInfoIndentor(string title, string categories, string details) { return new Indentor(LogLevel.Information, title, categories, details, LogIcon.Default); }
        public static IDisposable RalviviaDebugIndentor(string title) { return new Indentor(LogLevel.CODE_INFO_DEBUG, title, null, null, LogIcon.Default); }
        public static IDisposable RalviviaDebugIndentor(string title, string details) { return new Indentor(LogLevel.CODE_INFO_DEBUG, title, null, details, LogIcon.Default); }
        public static IDisposable RalviviaDebugIndentor(string title, string categories, string details, LogIcon icon) { return new Indentor(LogLevel.CODE_INFO_DEBUG, title, categories, details, icon); }
        /// <summary>
        /// These forward to the matching Ralvivia overloads, so both names produce identical
        /// records.
        /// </summary>
        public static IDisposable DsetaDebugIndentor(string title) { return RalviviaDebugIndentor(title); }
        public static IDisposable DsetaDebugIndentor(string title, string details) { return RalviviaDebugIndentor(title, details); }
        public static IDisposable DsetaDebugIndentor(string title, string categories, string details, LogIcon icon) { return RalviviaDebugIndentor(title, categories, details, icon); }

        #endregion

        #region Messages

        /// <summary>
        /// Only this group, at level CodeError, gets a stack trace attached by write.
        /// </summary>
        public static void CodeError(string message) { write(LogLevel.CodeError, null, message, null, null, null, LogIcon.ErrorMessage); }
        /// <summary>
        /// The exception's Message becomes the title and the full exception text the message body.
        /// </summary>
        public static void CodeError(Exception exception) { write(LogLevel.CodeError, exception.Message, null, null, null, exception, LogIcon.ErrorMessage); }
        public static void CodeError(string title, string message) { write(LogLevel.CodeError, title, message, null, null, null, LogIcon.ErrorMessage); }
        /// <summary>
        /// Here message becomes the title and the body is the exception text; every (string,
        /// Exception) overload in this region follows the same pattern.
        /// </summary>
        public static void CodeError(string message, Exception exception) { write(LogLevel.CodeError, message, null, null, null, exception, LogIcon.ErrorMessage); }
        public static void CodeError(string title, string message, string details) { write(LogLevel.CodeError, title, message, details, null, null, LogIcon.ErrorMessage); }
        public static void CodeError(string message, Exception exception, string details) { write(LogLevel.CodeError, message, null, details, null, exception, LogIcon.ErrorMessage); }
        public static void CodeError(string title, string categories, Exception exception, string details) { write(LogLevel.CodeError, title, null, details, categories, exception, LogIcon.ErrorMessage); }

        public static void CodeDebug(string message) { write(LogLevel.CODE_INFO_DEBUG, null, message, null, null, null, LogIcon.Default); }
        public static void CodeDebug(string title, string details) { write(LogLevel.CODE_INFO_DEBUG, title, null, details, null, null, LogIcon.Default); }
        public static void CodeDebug(Exception exception) { write(LogLevel.CODE_INFO_DEBUG, exception.Message, null, null, null, exception, LogIcon.Default); }
        public static void CodeDebug(string message, Exception exception) { write(LogLevel.CODE_INFO_DEBUG, message, null, null, null, exception, LogIcon.Default); }
        public static void CodeDebug(string title, string categories, string details) { write(LogLevel.CODE_INFO_DEBUG, title, null, details, categories, null, LogIcon.Default); }
        public static void CodeDebug(string title, string categories, string details, LogIcon icon) { write(LogLevel.CODE_INFO_DEBUG, title, null, details, categories, null, icon); }

        /// <summary>
        /// Same shapes as CodeError but at level FunctionalError, so no stack trace is captured.
        /// </summary>
        public static void RalviviaError(string message) { write(LogLevel.FunctionalError, null, message, null, null, null, LogIcon.ErrorMessage); }
        public static void RalviviaError(Exception exception) { write(LogLevel.FunctionalError, exception.Message, null, null, null, exception, LogIcon.ErrorMessage); }
        public static void RalviviaError(string title, string message) { write(LogLevel.FunctionalError, title, message, null, null, null, LogIcon.ErrorMessage); }
        public static void RalviviaError(string message, Exception exception) { write(LogLevel.FunctionalError, message, null, null, null, exception, LogIcon.ErrorMessage); }
        public static void RalviviaError(string message, Exception exception, string details) { write(LogLevel.FunctionalError, message, null, details, null, exception, LogIcon.ErrorMessage); }
        public static void RalviviaError(string title, string message, string details) { write(LogLevel.FunctionalError, title, message, details, null, null, LogIcon.ErrorMessage); }
        /// <summary>
        /// Forward unchanged to the RalviviaError overload with the same arguments.
        /// </summary>
        public static void DsetaError(string message) { RalviviaError(message); }
        public static void DsetaError(Exception exception) { RalviviaError(exception); }
        public static void DsetaError(string title, string message) { RalviviaError(title, message); }
        public static void DsetaError(string message, Exception exception) { RalviviaError(message, exception); }
        public static void DsetaError(string message, Exception exception, string details) { RalviviaError(message, exception, details); }
        public static void DsetaError(string title, string message, string details) { RalviviaError(title, message, details); }

        public static void RalviviaDebug(string message) { write(LogLevel.CODE_INFO_DEBUG, null, message, null, null, null, LogIcon.Default); }
        public static void RalviviaDebug(string title, string details) { write(LogLevel.CODE_INFO_DEBUG, title, null, details, null, null, LogIcon.Default); }
        public static void RalviviaDebug(string title, string categories, string details, LogIcon icon) { write(LogLevel.CODE_INFO_DEBUG, title, null, details, categories, null, icon); }
        public static void DsetaDebug(string message) { RalviviaDebug(message); }
        public static void DsetaDebug(string title, string details) { RalviviaDebug(title, details); }
        public static void DsetaDebug(string title, string categories, string details, LogIcon icon) { RalviviaDebug(title, categories, details, icon); }

        /// <summary>
        /// Warning records carry the warning icon; the overloads taking an exception file its full
        /// text as the message body.
        /// </summary>
        public static void Warning(string message) { write(LogLevel.Warning, null, message, null, null, null, LogIcon.WarningMessage); }
        public static void Warning(Exception exception) { write(LogLevel.Warning, exception.Message, null, null, null, exception, LogIcon.WarningMessage); }
        public static void Warning(string title, string message) { write(LogLevel.Warning, title, message, null, null, null, LogIcon.WarningMessage); }
        public static void Warning(string message, Exception exception) { write(LogLevel.Warning, message, null, null, null, exception, LogIcon.WarningMessage); }
        public static void Warning(string title, string categories, Exception exception) { write(LogLevel.Warning, title, null, null, categories, exception, LogIcon.WarningMessage); }
        public static void Warning(string title, string categories, string details) { write(LogLevel.Warning, title, null, details, categories, null, LogIcon.WarningMessage); }

        /// <summary>
        /// Information level with the info icon; Begin and End log through here.
        /// </summary>
        public static void AdminInfo(string message) { write(LogLevel.Information, null, message, null, null, null, LogIcon.InfoMessage); }
        public static void AdminInfo(Exception exception) { write(LogLevel.Information, exception.Message, null, null, null, exception, LogIcon.InfoMessage); }
        public static void AdminInfo(string title, string message) { write(LogLevel.Information, title, message, null, null, null, LogIcon.InfoMessage); }
        public static void AdminInfo(string title, string message, string details) { write(LogLevel.Information, title, message, details, null, null, LogIcon.InfoMessage); }

        #endregion
    }
}
