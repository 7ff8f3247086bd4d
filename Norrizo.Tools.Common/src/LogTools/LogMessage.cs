/*
 * Holds the fields of one log entry and renders it as text. ToString builds a single line from the
 * timestamp, level, categories, title, body, stack text and details. The stack text comes from a
 * live StackTrace when one is attached, otherwise from the pre-rendered StackString, and the
 * static StackToString leaves out the logging types' own frames. The OptimizedToString overloads
 * map LogActionType and LogIcon values to fixed names through switch statements. The Indented
 * properties hand Message or Details to StringTools.IndentString with brace and semicolon
 * delimiters and tab indentation.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using Norrizo.Tools.Common;

namespace Norrizo.Tools.Common.LogTools
{
    public class LogMessage
    {
        public LogLevel Level;
        /// <summary>
        /// Chooses the body that ToString prints: for LogActionType.Message it prints Message
        /// wrapped in single quotes, and for any other value it prints the enum name, such as
        /// Indent or Unindent.
        /// </summary>
        public LogActionType Content;
        public LogIcon Icon;
        public string Message;
        public string Title;
        public string Details;
        public DateTime Date;
        public LogTabIndentation Indentation;
        /// <summary>
        /// When Stack is non-null, StackToString renders it and StackString is ignored; StackString
        /// is used only when Stack is null.
        /// </summary>
        public StackTrace Stack;
        public string StackString;
        public string ThreadName;
        public int ThreadId;
        public string Categories;

        /// <summary>
        /// Example: Date at 14:05:09, Level Info, Categories "Net", Title "Conn", Content Message
        /// and Message "ok" give "[14:05:09][Info][Net] Conn : 'ok'", followed by the stack text
        /// and then "[Details]" if Details is non-empty; an empty Categories or Title drops its
        /// part.
        /// </summary>
        public override string ToString()
        {
            StringBuilder SB = new StringBuilder("");
            SB.Append("[" + Date.ToString("HH:mm:ss") + "][" + Level + "]");
            if (!String.IsNullOrEmpty(Categories))
            {
                SB.Append("[" + Categories + "]");
            }

            SB.Append(" ");

            if (!String.IsNullOrEmpty(Title))
                SB.Append(Title + " : ");
            SB.Append(
                (Content == LogActionType.Message) ? "'" + Message + "'" : Content.ToString());
            SB.Append(StackToString());
            if (!String.IsNullOrEmpty(Details))
            {
                SB.Append("[" + Details + "]");
            }
            return SB.ToString();
        }
        public string StackToString()
        {
            if (Stack != null)
            {
                return StackToString(Stack);
            }
            else
            {
                return StackString;
            }
        }
        /// <summary>
        /// Renders one line per frame, each followed by Environment.NewLine; a null trace gives an
        /// empty string.
        /// </summary>
        public static string StackToString(StackTrace stackTrace)
        {
            if (stackTrace == null)
                return "";
            StringBuilder stringBuilder = new StringBuilder();
            foreach (StackFrame i in stackTrace.GetFrames())
            {
                var method = i.GetMethod();
                // Skips frames from the logging types themselves, so the trace starts at the
                // caller. The match is on the name prefix "Norrizo.Tools.Common.Log", which also
                // covers the LogTools namespace.
                if (method.ReflectedType != null && method.ReflectedType.FullName.StartsWith("Norrizo.Tools.Common.Log"))
                {
                    continue;
                }
                // Each ParameterInfo is turned into text with its ToString and joined with ", ",
                // so a method taking two parameters prints as Name(A a, B b).
                string paramsString = "";
                foreach (ParameterInfo t in method.GetParameters())
                {
                    if (!String.IsNullOrEmpty(paramsString))
                    {
                        paramsString += ", ";
                    }
                    paramsString += t.ToString();
                }



                stringBuilder.Append(
                    String.Format(
                        " at {0}.{1} in {2}:line {3}",

                        (method.ReflectedType != null) ? method.ReflectedType.FullName : String.Empty,
                        method.Name + "(" + paramsString + ")",
                        i.GetFileName(),
                        i.GetFileLineNumber()
                        ));
                stringBuilder.Append(Environment.NewLine);
            }
            return stringBuilder.ToString();

        }

        public string IndentedMessage
        {
            // Braces open and close an indent level and semicolons mark line breaks, with tabs
            // used as the indent character.
            get { return StringTools.IndentString("{", "}", ";", '\t', Message); }
        }
        public string IndentedDetails
        {
            get { return StringTools.IndentString("{", "}", ";", '\t', Details); }
        }

        /// <summary>
        /// Maps the value to a fixed string with a switch instead of calling Enum.ToString.
        /// </summary>
        public static string OptimizedToString(LogActionType e)
        {
            switch (e)
            {
                case LogActionType.Indent: return "Indent";
                case LogActionType.Message: return "Message";
                case LogActionType.Unindent: return "Unindent";
                // NONE maps to the empty string rather than to its name.
                case LogActionType.NONE: return "";
            }
            // Any value without a case above throws, with the value's name as the message.
            throw new NotImplementedException(e.ToString());
        }
        public static string OptimizedToString(LogIcon e)
        {
            switch (e)
            {
                case LogIcon.Default: return "Default";
                case LogIcon.KeyUpdatingIncomingEvent: return "KeyUpdatingIncomingEvent";
                case LogIcon.PropertyUpdatingIncomingEvent: return "PropertyUpdatingIncomingEvent";
                case LogIcon.DeletingIncomingEvent: return "DeletingIncomingEvent";
                case LogIcon.InsertingIncomingEvent: return "InsertingIncomingEvent";
                case LogIcon.UpdatingIncomingEvent: return "UpdatingIncomingEvent";
                case LogIcon.TimeBasedIncomingEvent: return "TimeBasedIncomingEvent";
                case LogIcon.InsertingTreeOutgoingNodeAction: return "InsertingTreeOutgoingNodeAction";
                case LogIcon.InsertingLinkOutgoingNodeAction: return "InsertingLinkOutgoingNodeAction";
                case LogIcon.InsertingOnlyOutgoingNodeAction: return "InsertingOnlyOutgoingNodeAction";
                case LogIcon.InsertingHeapOutgoingNodeAction: return "InsertingHeapOutgoingNodeAction";
                case LogIcon.UpdatingTreeOutgoingNodeAction: return "UpdatingTreeOutgoingNodeAction";
                case LogIcon.UpdatingLinkOutgoingNodeAction: return "UpdatingLinkOutgoingNodeAction";
                case LogIcon.UpdatingOnlyOutgoingNodeAction: return "UpdatingOnlyOutgoingNodeAction";
                case LogIcon.UpdatingHeapOutgoingNodeAction: return "UpdatingHeapOutgoingNodeAction";
                case LogIcon.DeletingOutgoingNodeAction: return "DeletingOutgoingNodeAction";
                case LogIcon.WarningMessage: return "WarningMessage";
                case LogIcon.ErrorMessage: return "ErrorMessage";
                case LogIcon.InfoMessage: return "InfoMessage";
                case LogIcon.TreeKeyEvaluator: return "TreeKeyEvaluator";
                case LogIcon.KeyKindEvaluator: return "KeyKindEvaluator";
                case LogIcon.FieldEvaluator: return "FieldEvaluator";
                case LogIcon.StateEvaluator: return "StateEvaluator";
                case LogIcon.Performances: return "Performances";
                case LogIcon.NONE: return "";
            }
            // Values of LogIcon that have no case above throw in the same way as the LogActionType
            // overload.
            throw new NotImplementedException(e.ToString());
        }
    }
}
