/*
 * Writes each log entry to the console as one line: a one-letter level prefix, a slash, the tag, a
 * colon and the message.
 */
using PrisaDex.Log;
using System;

namespace BelroVik
{
    internal sealed class DebugLogger : ILogger
    {
        public void Log(LoggingLevel level, string tag, string message)
        {
            // For example, level Debug, tag "Io" and message "open" print "D/Io: open".
            Console.WriteLine(LevelPrefix(level) + "/" + tag + ": " + message);
        }

        private static string LevelPrefix(LoggingLevel level)
        {
            switch (level)
            {
                case LoggingLevel.Debug:
                    return "D";
                case LoggingLevel.Error:
                    return "E";
                case LoggingLevel.Fatal:
                    return "F";
                case LoggingLevel.Info:
                    return "I";
                case LoggingLevel.Verbose:
                    return "V";
                case LoggingLevel.Warn:
                    return "W";
                default:
                    // A level outside the six handled values throws here, so Log throws instead of
                    // printing.
                    throw new ArgumentException("level");
            }
        }
    }
}
