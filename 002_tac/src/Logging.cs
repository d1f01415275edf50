using System;
using System.IO;

namespace tac
{
    /// <summary>
    /// Appends plain text lines to log.txt, resolved against the current working directory.
    /// </summary>
    public class Logging
    {
        /// <summary>
        /// Writes out any passed message to the log file.
        /// </summary>
        /// <param name="m"></param>
        public static void LogMessage(string m)
        {
            // Creates the file if it is missing and opens and closes it on every call.
            File.AppendAllText("log.txt", m + "\r\n");
        }
        
        /// <summary>
        /// Logs any exception or custom exception message
        /// to the log file.
        /// </summary>
        /// <param name="e"></param>
        public static void LogMessage(Exception e)
        {
            // Lines inside one entry are split with "\n", while entries end with "\r\n". A
            // never-thrown exception has a null StackTrace, which adds nothing.
            string message = "";
            message += e.Message;
            message += "\n";
            message += e.StackTrace;
            
            // Only the first inner exception's message is kept; its stack trace and deeper inner
            // exceptions are dropped.
            if (e.InnerException != null && e.InnerException.Message != null)
                message += "\n" + e.InnerException.Message;
            LogMessage(message);
        }
    }
}
