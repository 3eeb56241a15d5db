namespace TorbeRo.Client
{
    public enum LoggingLevel
    {
        Trace,
        Debug,
        Info,
        Warning,
        Error,
        Fatal,
        NoLog
    }
}
