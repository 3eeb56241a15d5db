using System;

public static class ErrorLogger
{
    private static readonly AppLog s_log = AppLog.GetLogger("Explorer");

    public static AppLog GetLogger()
    {
        return s_log;
    }

    public static void Debug(string format, params object[] args)
    {
        s_log.Debug(Format(format, args));
    }

    public static void Info(string format, params object[] args)
    {
        s_log.Info(Format(format, args));
    }

    public static void Warn(string format, params object[] args)
    {
        s_log.Warn(Format(format, args));
    }

    public static void Warn(string message, Exception exception)
    {
        s_log.Warn(message, exception);
    }

    public static void Error(string message, Exception exception)
    {
        s_log.Error(message, exception);
    }

    public static void Error(string format, params object[] args)
    {
        s_log.Error(Format(format, args));
    }

    public static void LogError(string message)
    {
        s_log.Error(message);
    }

    public static void LogError(Exception exception)
    {
        s_log.Error(exception.Message, exception);
    }

    public static void LogErrorFormat(string format, params object[] args)
    {
        s_log.Error(Format(format, args));
    }

    private static string Format(string format, object[] args)
    {
        return args == null || args.Length == 0 ? format : string.Format(format, args);
    }
}
