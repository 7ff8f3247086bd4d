using System;

namespace Norrizo.Tools.Common.LogTools
{
    /// <summary>
    /// Level of a log message. The Log methods write CODE_INFO_DEBUG (CodeDebug, RalviviaDebug),
    /// Information (AdminInfo), Warning, FunctionalError (RalviviaError) and CodeError; the other
    /// values are read by the server messages (Document, Live, Log, Code) and the busy forms
    /// (Normal, TwoStars, Alert).
    /// </summary>
    public enum LogLevel
    {
        CODE_INFO_DEBUG,
        Information,
        Warning,
        Error,
        FunctionalError,
        CodeError,
        Document,
        Live,
        Log,
        Code,
        Normal,
        TwoStars,
        Alert
    }

    /// <summary>
    /// What a log message does: carries a text, or opens/closes an indentation level.
    /// </summary>
    public enum LogActionType
    {
        NONE,
        Message,
        Indent,
        Unindent
    }

    /// <summary>
    /// Icon shown beside a log message. Each value has its case in LogMessage.OptimizedToString.
    /// </summary>
    public enum LogIcon
    {
        NONE,
        Default,
        KeyUpdatingIncomingEvent,
        PropertyUpdatingIncomingEvent,
        DeletingIncomingEvent,
        InsertingIncomingEvent,
        UpdatingIncomingEvent,
        TimeBasedIncomingEvent,
        InsertingTreeOutgoingNodeAction,
        InsertingLinkOutgoingNodeAction,
        InsertingOnlyOutgoingNodeAction,
        InsertingHeapOutgoingNodeAction,
        UpdatingTreeOutgoingNodeAction,
        UpdatingLinkOutgoingNodeAction,
        UpdatingOnlyOutgoingNodeAction,
        UpdatingHeapOutgoingNodeAction,
        DeletingOutgoingNodeAction,
        WarningMessage,
        ErrorMessage,
        InfoMessage,
        TreeKeyEvaluator,
        KeyKindEvaluator,
        FieldEvaluator,
        StateEvaluator,
        Performances
    }

    /// <summary>
    /// Indentation depth of the thread that wrote a message (one tab per open indentor).
    /// </summary>
    public class LogTabIndentation
    {
        public int Tabs;

        public LogTabIndentation(int tabs)
        {
            this.Tabs = tabs;
        }

        public override string ToString()
        {
            return new string('\t', Tabs);
        }
    }

    /// <summary>
    /// Handler of Log.NewMessage.
    /// </summary>
    public delegate void WriterHandler(object source, LogMessage message);

    /// <summary>
    /// Converts between log4net levels and LogLevel.
    /// </summary>
    public static class Log4NetAdapter
    {
        /// <summary>
        /// The log4net level of the given name (as written by a log4net layout), Info when unknown.
        /// </summary>
        public static log4net.Core.Level Convert(string levelName)
        {
            log4net.Core.Level level = log4net.LogManager.GetRepository(typeof(Log4NetAdapter).Assembly).LevelMap[levelName.Trim()];
            return level ?? log4net.Core.Level.Info;
        }

        public static LogLevel Convert(log4net.Core.Level level)
        {
            if (level >= log4net.Core.Level.Critical) return LogLevel.CodeError;
            if (level >= log4net.Core.Level.Severe) return LogLevel.Error;
            if (level >= log4net.Core.Level.Error) return LogLevel.FunctionalError;
            if (level >= log4net.Core.Level.Warn) return LogLevel.Warning;
            if (level >= log4net.Core.Level.Info) return LogLevel.Information;
            return LogLevel.CODE_INFO_DEBUG;
        }

        public static log4net.Core.Level Convert(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.CODE_INFO_DEBUG: return log4net.Core.Level.Debug;
                case LogLevel.Warning: return log4net.Core.Level.Warn;
                case LogLevel.FunctionalError: return log4net.Core.Level.Error;
                case LogLevel.Error: return log4net.Core.Level.Severe;
                case LogLevel.CodeError: return log4net.Core.Level.Critical;
                default: return log4net.Core.Level.Info;
            }
        }
    }
}
