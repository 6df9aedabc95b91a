// Replacement for the missing DVDVideoSoft framework (outside code): the program's log. Writes each
// enabled line to standard error.
using System;

namespace DVDVideoSoft.Utils
{
    public class Logger
    {
        public bool IsTraceEnabled { get; set; }
        public bool IsDebugEnabled { get; set; }
        public bool IsInfoEnabled { get; set; }
        public bool IsErrorEnabled { get; set; } = true;

        public void Trace(string message) { if (IsTraceEnabled) Write("TRACE", message); }
        public void Debug(string message) { if (IsDebugEnabled) Write("DEBUG", message); }
        public void Info(string message) { if (IsInfoEnabled) Write("INFO", message); }

        /// <summary>The message, then each argument (an exception, a context string) on the same line.</summary>
        public void Error(string message, params object[] details)
        {
            if (IsErrorEnabled) Write("ERROR", message + (details.Length > 0 ? ": " + string.Join("; ", details) : ""));
        }

        void Write(string level, string message)
        {
            Console.Error.WriteLine("{0:HH:mm:ss} {1} {2}", DateTime.Now, level, message);
        }
    }
}
