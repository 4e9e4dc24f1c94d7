namespace PrisaDex.Log
{
    public enum LoggingLevel
    {
        Verbose,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }

    public interface ILogger
    {
        void Log(LoggingLevel level, string tag, string message);
    }
}
