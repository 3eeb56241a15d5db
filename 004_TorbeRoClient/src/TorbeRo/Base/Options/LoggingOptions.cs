using System;
using TorbeRo.Client;

namespace TorbeRo.Base.Options
{
    [Serializable]
    public class LoggingOptions
    {
        public string LogPath { get; set; }

        public void ApplyOptions()
        {
            if (!string.IsNullOrEmpty(LogPath))
            {
                LogService.SetLogPath(LogPath);
            }
        }
    }
}
