using System;
using System.Collections.Generic;
using System.IO;
using TorbeRo.Base.Options;
using TorbeRo.Client;

namespace TorbeRo.Base.Log
{
    public static class Logger
    {
        private static readonly object s_lock = new object();
        private static readonly List<string> s_events = new List<string>();
        private static string s_appName = "Explorer";
        private static Version s_version;
        private static string s_path;
        private static bool s_started;
        private static int s_eventListSize = 500;

        private static LoggingLevel s_level = LoggingLevel.Error;

        public static void Init(string appName)
        {
            s_appName = appName;
        }

        public static void SetAppVersion(Version version)
        {
            s_version = version;
        }

        internal static void SetPath(string path)
        {
            lock (s_lock)
            {
                s_path = path;
                s_started = false;
            }
        }

        internal static string GetPath()
        {
            return s_path ?? UserFolder.GetFile(s_appName + ".log");
        }

        internal static void SetLevel(LoggingLevel level)
        {
            s_level = level;
        }

        internal static void SetEventListSize(int size)
        {
            lock (s_lock)
            {
                s_eventListSize = size;
                Trim();
            }
        }

        internal static bool IsEnabled(LoggingLevel level)
        {
            return level >= s_level && level != LoggingLevel.NoLog;
        }

        internal static void Write(LoggingLevel level, string source, object message, Exception exception)
        {
            if (!IsEnabled(level))
            {
                return;
            }
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2} - {3}", DateTime.Now, level.ToString().ToUpperInvariant(), source, message);
            if (exception != null)
            {
                line += Environment.NewLine + exception;
            }
            lock (s_lock)
            {
                s_events.Add(line);
                Trim();
                string path = GetPath();
                string folder = Path.GetDirectoryName(Path.GetFullPath(path));
                Directory.CreateDirectory(folder);
                if (!s_started)
                {
                    File.AppendAllText(path, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2} log started{3}", DateTime.Now, s_appName, s_version, Environment.NewLine));
                    s_started = true;
                }
                File.AppendAllText(path, line + Environment.NewLine);
            }
        }

        private static void Trim()
        {
            if (s_events.Count > s_eventListSize)
            {
                s_events.RemoveRange(0, s_events.Count - s_eventListSize);
            }
        }
    }
}
