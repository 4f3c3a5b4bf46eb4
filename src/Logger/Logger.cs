using System;
using System.Collections.Generic;
using System.Windows;


namespace SiteLayoutVisualizer.Logger
{
    /// <summary>
    /// Log records every message under Lock, for the Messages window; GetLogPath is never read.
    /// </summary>
    public static class Logger
    {
        public static string GetLogPath;
        private static readonly object Lock;
        private static readonly List<LogMessage> LogMessages = new List<LogMessage>();

        static Logger()
        {
            Lock = new object();
        }

        public static void Log(string functionName, LogType type, string message)
        {
            lock (Lock)
            {
                LogMessages.Add(new LogMessage { Type = type, FunctionName = functionName, Message = message, Time = DateTime.Now });
            }
        }

        /// <summary>
        /// A copy of what has been logged so far, oldest first.
        /// </summary>
        public static List<LogMessage> Messages
        {
            get
            {
                lock (Lock)
                {
                    return new List<LogMessage>(LogMessages);
                }
            }
        }
    }
}
