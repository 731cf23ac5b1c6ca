/*
 * Joins the messages of a list of sync errors into one text, with a dashed line between messages
 * and a trailing "...." when the list holds more errors than the limit.
 */
using System.Text;
using System.Collections.Generic;

using TALMEVEL.CAPI.ErrorHandling;

namespace TALMEVEL.Worker.Main
{
    public class Util
    {
        /// <summary>
        /// Creates a text from the error messages from list of SyncErrorWrapper.
        /// </summary>
        /// <param name="syncErrors"></param>
        /// <param name="maxErrorNumber"></param>
        /// <returns></returns>
        public static string ErrorMessagesToText(List<SyncErrorWrapper> syncErrors, int maxErrorNumber)
        {
            StringBuilder sb = new StringBuilder();
            // Only the first maxErrorNumber entries are read, and skipped entries still use up
            // that limit; a limit of zero or less gives an empty body.
            for (int i = 0; i < maxErrorNumber && i < syncErrors.Count; i++)
            {
                SyncErrorWrapper errorWrapper = syncErrors[i];
                // Errors marked NoHandlingRequired add no text.
                if (errorWrapper.HandlingType == ErrorHandlingType.NoHandlingRequired)
                    continue;
                if (sb.Length > 0)
                {
                    sb.Append(System.Environment.NewLine);
                    sb.Append("------------------------------------------------");
                    sb.Append(System.Environment.NewLine);
                }
                sb.Append(errorWrapper.Message);
            }
            // For example, 5 errors with a limit of 3 read entries 0 to 2 and then append a new
            // line and "....", even when the body is empty.
            if (syncErrors.Count > maxErrorNumber)
            {
                sb.Append(System.Environment.NewLine);
                sb.Append("....");
            }
            return sb.ToString();
        }
    }
}
