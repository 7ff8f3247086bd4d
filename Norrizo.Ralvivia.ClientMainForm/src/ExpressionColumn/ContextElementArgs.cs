/*
 * Event data that pairs a name with an intellisense analysis result; both fields are readonly and
 * can only be set once, through the constructor.
 */
using System;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.ClientMainForm.ExpressionColumn {
    public class ContextElementArgs : EventArgs {
        public readonly string Name;
        public readonly IntellisenseAnalysis IntellisenseResult;
        public ContextElementArgs(string name, IntellisenseAnalysis intellisenseResult) {
            Name = name;
            IntellisenseResult = intellisenseResult;
        }
    }
}
