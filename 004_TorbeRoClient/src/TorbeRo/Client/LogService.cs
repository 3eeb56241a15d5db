using TorbeRo.Base.Log;

namespace TorbeRo.Client
{
    public static class LogService
    {
        public static string ApplicationData
        {
            get { return Logger.GetPath(); }
        }

        public static void SetLogPath(string path)
        {
            Logger.SetPath(path);
        }

        public static void SetLoggingLevel(LoggingLevel level)
        {
            Logger.SetLevel(level);
        }

        public static void SetEventListSize(int size)
        {
            Logger.SetEventListSize(size);
        }
    }
}
