using System.Windows;


namespace SiteLayoutVisualizer.Logger
{
    /// <summary>
    /// Log currently discards every message; GetLogPath and Lock are never read.
    /// </summary>
    public static class Logger
    {
        public static string GetLogPath;
        private static readonly object Lock;

        static Logger()
        {
            Lock = new object();
        }

        public static void Log(string functionName, LogType type, string message)
        {
        }
    }
}
