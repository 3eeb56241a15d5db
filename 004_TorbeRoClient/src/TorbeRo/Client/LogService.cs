using TorbeRo.Base.Log;

namespace TorbeRo.Client
{
    public static class LogService
    {
        public static void SetLogPath(string path)
        {
            Logger.Path = path;
        }

        public static void SetLoggingLevel(LoggingLevel level)
        {
            Logger.Level = level;
        }

        public static void SetEventListSize(int size)
        {
            Logger.EventListSize = size;
        }
    }
}
