/*
 * Gives the snap-in a single static logging entry point under the logger name "PS". Every method
 * forwards its arguments unchanged to the one AppLog instance that the static field creates when
 * the class initialises. No method adds behaviour of its own.
 */
using System;

namespace TorbeRo.Explorer.PSSnapIn
{
    /// <summary>
    /// Being static, this class shares one logger across all cmdlets in the process, so no cmdlet
    /// has to create a logger.
    /// </summary>
    internal static class Logger
    {
        /// <summary>
        /// Created once by the static field initializer before the first call to any member.
        /// </summary>
        private static readonly AppLog log = AppLog.GetLogger("PS");

        /// <summary>
        /// Message overloads take any object and leave it to the log to turn it into text.
        /// </summary>
        public static void Debug(object message)
        {
            log.Debug(message);
        }

        /// <summary>
        /// The exception overload lets the log record the stack trace next to the message.
        /// </summary>
        public static void Debug(object message, Exception exception)
        {
            log.Debug(message, exception);
        }

        /// <summary>
        /// The Format variants take a composite format string such as "{0} of {1}" with positional
        /// arguments. The fixed one-, two- and three-argument overloads let short calls avoid
        /// allocating a params array.
        /// </summary>
        public static void DebugFormat(string format, params object[] args)
        {
            log.DebugFormat(format, args);
        }

        public static void DebugFormat(string format, object arg0)
        {
            log.DebugFormat(format, arg0);
        }

        public static void DebugFormat(string format, object arg0, object arg1)
        {
            log.DebugFormat(format, arg0, arg1);
        }

        public static void DebugFormat(string format, object arg0, object arg1, object arg2)
        {
            log.DebugFormat(format, arg0, arg1, arg2);
        }

        /// <summary>
        /// This overload applies the given IFormatProvider, for example to control number and date
        /// formatting independently of the current culture.
        /// </summary>
        public static void DebugFormat(IFormatProvider provider, string format, params object[] args)
        {
            log.DebugFormat(provider, format, args);
        }

        /// <summary>
        /// Info methods mirror the Debug set at the Info level, with the same overload pattern.
        /// </summary>
        public static void Info(object message)
        {
            log.Info(message);
        }

        public static void Info(object message, Exception exception)
        {
            log.Info(message, exception);
        }

        public static void InfoFormat(string format, params object[] args)
        {
            log.InfoFormat(format, args);
        }

        public static void InfoFormat(string format, object arg0)
        {
            log.InfoFormat(format, arg0);
        }

        public static void InfoFormat(string format, object arg0, object arg1)
        {
            log.InfoFormat(format, arg0, arg1);
        }

        public static void InfoFormat(string format, object arg0, object arg1, object arg2)
        {
            log.InfoFormat(format, arg0, arg1, arg2);
        }

        public static void InfoFormat(IFormatProvider provider, string format, params object[] args)
        {
            log.InfoFormat(provider, format, args);
        }

        /// <summary>
        /// Warn methods mirror the Debug set at the Warn level.
        /// </summary>
        public static void Warn(object message)
        {
            log.Warn(message);
        }

        public static void Warn(object message, Exception exception)
        {
            log.Warn(message, exception);
        }

        public static void WarnFormat(string format, params object[] args)
        {
            log.WarnFormat(format, args);
        }

        public static void WarnFormat(string format, object arg0)
        {
            log.WarnFormat(format, arg0);
        }

        public static void WarnFormat(string format, object arg0, object arg1)
        {
            log.WarnFormat(format, arg0, arg1);
        }

        public static void WarnFormat(string format, object arg0, object arg1, object arg2)
        {
            log.WarnFormat(format, arg0, arg1, arg2);
        }

        public static void WarnFormat(IFormatProvider provider, string format, params object[] args)
        {
            log.WarnFormat(provider, format, args);
        }

        /// <summary>
        /// Error methods mirror the Debug set at the Error level. Use the exception overload to
        /// keep the stack trace.
        /// </summary>
        public static void Error(object message)
        {
            log.Error(message);
        }

        public static void Error(object message, Exception exception)
        {
            log.Error(message, exception);
        }

        public static void ErrorFormat(string format, params object[] args)
        {
            log.ErrorFormat(format, args);
        }

        public static void ErrorFormat(string format, object arg0)
        {
            log.ErrorFormat(format, arg0);
        }

        public static void ErrorFormat(string format, object arg0, object arg1)
        {
            log.ErrorFormat(format, arg0, arg1);
        }

        public static void ErrorFormat(string format, object arg0, object arg1, object arg2)
        {
            log.ErrorFormat(format, arg0, arg1, arg2);
        }

        public static void ErrorFormat(IFormatProvider provider, string format, params object[] args)
        {
            log.ErrorFormat(provider, format, args);
        }

        /// <summary>
        /// Fatal methods mirror the Debug set at the Fatal level.
        /// </summary>
        public static void Fatal(object message)
        {
            log.Fatal(message);
        }

        public static void Fatal(object message, Exception exception)
        {
            log.Fatal(message, exception);
        }

        public static void FatalFormat(string format, params object[] args)
        {
            log.FatalFormat(format, args);
        }

        public static void FatalFormat(string format, object arg0)
        {
            log.FatalFormat(format, arg0);
        }

        public static void FatalFormat(string format, object arg0, object arg1)
        {
            log.FatalFormat(format, arg0, arg1);
        }

        public static void FatalFormat(string format, object arg0, object arg1, object arg2)
        {
            log.FatalFormat(format, arg0, arg1, arg2);
        }

        public static void FatalFormat(IFormatProvider provider, string format, params object[] args)
        {
            log.FatalFormat(provider, format, args);
        }

        /// <summary>
        /// C# evaluates a call's arguments before the call, even when the level is off. Checking
        /// this flag first avoids building costly messages that would be thrown away.
        /// </summary>
        public static bool IsDebugEnabled
        {
            get
            {
                return log.IsDebugEnabled;
            }
        }

        /// <summary>
        /// Guard flag for the Info level, read live from the logger on each access.
        /// </summary>
        public static bool IsInfoEnabled
        {
            get
            {
                return log.IsInfoEnabled;
            }
        }

        /// <summary>
        /// Guard flag for the Warn level.
        /// </summary>
        public static bool IsWarnEnabled
        {
            get
            {
                return log.IsWarnEnabled;
            }
        }

        /// <summary>
        /// Guard flag for the Error level.
        /// </summary>
        public static bool IsErrorEnabled
        {
            get
            {
                return log.IsErrorEnabled;
            }
        }

        /// <summary>
        /// Guard flag for the Fatal level.
        /// </summary>
        public static bool IsFatalEnabled
        {
            get
            {
                return log.IsFatalEnabled;
            }
        }
    }
}
