/*
 * Enumerates three kinds of log entry, numbered 0 to 2 by default.
 */
namespace SiteLayoutVisualizer.Logger
{
    public enum LogType { Error , Warning , Messages }
}
