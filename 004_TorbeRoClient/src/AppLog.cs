using System;
using TorbeRo.Base.Log;
using TorbeRo.Client;

public class AppLog
{
    private readonly string m_name;

    private AppLog(string name)
    {
        m_name = name;
    }

    public static AppLog GetLogger(string name)
    {
        return new AppLog(name);
    }

    public void Debug(object message)
    {
        Logger.Write(LoggingLevel.Debug, m_name, message, null);
    }

    public void Debug(object message, Exception exception)
    {
        Logger.Write(LoggingLevel.Debug, m_name, message, exception);
    }

    public void DebugFormat(string format, params object[] args)
    {
        Logger.Write(LoggingLevel.Debug, m_name, string.Format(format, args), null);
    }

    public void DebugFormat(string format, object arg0)
    {
        Logger.Write(LoggingLevel.Debug, m_name, string.Format(format, arg0), null);
    }

    public void DebugFormat(string format, object arg0, object arg1)
    {
        Logger.Write(LoggingLevel.Debug, m_name, string.Format(format, arg0, arg1), null);
    }

    public void DebugFormat(string format, object arg0, object arg1, object arg2)
    {
        Logger.Write(LoggingLevel.Debug, m_name, string.Format(format, arg0, arg1, arg2), null);
    }

    public void DebugFormat(IFormatProvider provider, string format, params object[] args)
    {
        Logger.Write(LoggingLevel.Debug, m_name, string.Format(provider, format, args), null);
    }

    public void Info(object message)
    {
        Logger.Write(LoggingLevel.Info, m_name, message, null);
    }

    public void Info(object message, Exception exception)
    {
        Logger.Write(LoggingLevel.Info, m_name, message, exception);
    }

    public void InfoFormat(string format, params object[] args)
    {
        Logger.Write(LoggingLevel.Info, m_name, string.Format(format, args), null);
    }

    public void InfoFormat(string format, object arg0)
    {
        Logger.Write(LoggingLevel.Info, m_name, string.Format(format, arg0), null);
    }

    public void InfoFormat(string format, object arg0, object arg1)
    {
        Logger.Write(LoggingLevel.Info, m_name, string.Format(format, arg0, arg1), null);
    }

    public void InfoFormat(string format, object arg0, object arg1, object arg2)
    {
        Logger.Write(LoggingLevel.Info, m_name, string.Format(format, arg0, arg1, arg2), null);
    }

    public void InfoFormat(IFormatProvider provider, string format, params object[] args)
    {
        Logger.Write(LoggingLevel.Info, m_name, string.Format(provider, format, args), null);
    }

    public void Warn(object message)
    {
        Logger.Write(LoggingLevel.Warning, m_name, message, null);
    }

    public void Warn(object message, Exception exception)
    {
        Logger.Write(LoggingLevel.Warning, m_name, message, exception);
    }

    public void WarnFormat(string format, params object[] args)
    {
        Logger.Write(LoggingLevel.Warning, m_name, string.Format(format, args), null);
    }

    public void WarnFormat(string format, object arg0)
    {
        Logger.Write(LoggingLevel.Warning, m_name, string.Format(format, arg0), null);
    }

    public void WarnFormat(string format, object arg0, object arg1)
    {
        Logger.Write(LoggingLevel.Warning, m_name, string.Format(format, arg0, arg1), null);
    }

    public void WarnFormat(string format, object arg0, object arg1, object arg2)
    {
        Logger.Write(LoggingLevel.Warning, m_name, string.Format(format, arg0, arg1, arg2), null);
    }

    public void WarnFormat(IFormatProvider provider, string format, params object[] args)
    {
        Logger.Write(LoggingLevel.Warning, m_name, string.Format(provider, format, args), null);
    }

    public void Error(object message)
    {
        Logger.Write(LoggingLevel.Error, m_name, message, null);
    }

    public void Error(object message, Exception exception)
    {
        Logger.Write(LoggingLevel.Error, m_name, message, exception);
    }

    public void ErrorFormat(string format, params object[] args)
    {
        Logger.Write(LoggingLevel.Error, m_name, string.Format(format, args), null);
    }

    public void ErrorFormat(string format, object arg0)
    {
        Logger.Write(LoggingLevel.Error, m_name, string.Format(format, arg0), null);
    }

    public void ErrorFormat(string format, object arg0, object arg1)
    {
        Logger.Write(LoggingLevel.Error, m_name, string.Format(format, arg0, arg1), null);
    }

    public void ErrorFormat(string format, object arg0, object arg1, object arg2)
    {
        Logger.Write(LoggingLevel.Error, m_name, string.Format(format, arg0, arg1, arg2), null);
    }

    public void ErrorFormat(IFormatProvider provider, string format, params object[] args)
    {
        Logger.Write(LoggingLevel.Error, m_name, string.Format(provider, format, args), null);
    }

    public void Fatal(object message)
    {
        Logger.Write(LoggingLevel.Fatal, m_name, message, null);
    }

    public void Fatal(object message, Exception exception)
    {
        Logger.Write(LoggingLevel.Fatal, m_name, message, exception);
    }

    public void FatalFormat(string format, params object[] args)
    {
        Logger.Write(LoggingLevel.Fatal, m_name, string.Format(format, args), null);
    }

    public void FatalFormat(string format, object arg0)
    {
        Logger.Write(LoggingLevel.Fatal, m_name, string.Format(format, arg0), null);
    }

    public void FatalFormat(string format, object arg0, object arg1)
    {
        Logger.Write(LoggingLevel.Fatal, m_name, string.Format(format, arg0, arg1), null);
    }

    public void FatalFormat(string format, object arg0, object arg1, object arg2)
    {
        Logger.Write(LoggingLevel.Fatal, m_name, string.Format(format, arg0, arg1, arg2), null);
    }

    public void FatalFormat(IFormatProvider provider, string format, params object[] args)
    {
        Logger.Write(LoggingLevel.Fatal, m_name, string.Format(provider, format, args), null);
    }

    public bool IsDebugEnabled
    {
        get { return Logger.IsEnabled(LoggingLevel.Debug); }
    }

    public bool IsInfoEnabled
    {
        get { return Logger.IsEnabled(LoggingLevel.Info); }
    }

    public bool IsWarnEnabled
    {
        get { return Logger.IsEnabled(LoggingLevel.Warning); }
    }

    public bool IsErrorEnabled
    {
        get { return Logger.IsEnabled(LoggingLevel.Error); }
    }

    public bool IsFatalEnabled
    {
        get { return Logger.IsEnabled(LoggingLevel.Fatal); }
    }
}
