using System;
using TorbeRo.Client;

namespace TorbeRo.Base.Options
{
    [Serializable]
    public class LoggingOptions
    {
        public string LogPath { get; set; }

        public LoggingLevel LoggingLevel { get; set; } = LoggingLevel.Error;

        public void ApplyOptions()
        {
            LogService.SetLoggingLevel(LoggingLevel);
            if (!string.IsNullOrEmpty(LogPath))
            {
                LogService.SetLogPath(LogPath);
            }
        }
    }
}
