using System;

namespace TorbeRo.Client.Command
{
    public class QueueProgressChangedEventArgs : EventArgs
    {
        public QueueProgressChangedEventArgs(int progress)
        {
            Progress = progress;
        }

        public int Progress { get; private set; }
    }
}
