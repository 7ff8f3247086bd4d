/*
 * A subtype of ApplicationErrorException whose only constructor passes the fixed key
 * CommandInProgressExceptionMessage to its base.
 */
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.Communication
{
    public class CommandExecutionInProgressException : ApplicationErrorException
    {
        public CommandExecutionInProgressException()
                    : base("CommandInProgressExceptionMessage")
        {
        }
    }
}
