using System;

namespace TorbeRo.Client.Command
{
    public class QueueItemEventArgs : EventArgs
    {
        public QueueItemEventArgs(CommandEventArgs item)
        {
            Item = item;
        }

        public CommandEventArgs Item { get; private set; }
    }
}
