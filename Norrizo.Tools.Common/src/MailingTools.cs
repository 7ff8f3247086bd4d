using System;
using Norrizo.Tools.Common.net.norrizo.mailingtool;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// Sends error reports to the support through the mailing web service.
    /// </summary>
    public static class MailingTools
    {
        /// <summary>
        /// Asks the user for a comment on the error, then sends the report. Returns false when the
        /// user gives no comment (cancel), true once the report is sent.
        /// </summary>
        public static bool PromptAndSendErrorMailToSupport(string supportMail, string productName, Exception exception, string title, string level, string details)
        {
            string userComment = Microsoft.VisualBasic.Interaction.InputBox(title, productName, "", -1, -1);
            if (String.IsNullOrEmpty(userComment))
                return false;
            using (WebServiceMailingTools service = new WebServiceMailingTools())
            {
                service.SendErrorMessageToSupport(supportMail, productName, title,
                    exception == null ? "" : exception.Message,
                    exception == null ? "" : exception.StackTrace,
                    exception == null || exception.InnerException == null ? "" : exception.InnerException.ToString(),
                    level, exception == null ? "" : exception.GetType().FullName, details,
                    Environment.UserName, Environment.OSVersion.ToString(), Environment.Version.ToString(), userComment);
            }
            return true;
        }
    }
}
