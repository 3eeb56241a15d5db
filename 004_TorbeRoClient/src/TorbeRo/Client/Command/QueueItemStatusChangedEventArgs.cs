using System;

namespace TorbeRo.Client.Command
{
    public class QueueItemStatusChangedEventArgs : EventArgs
    {
        private readonly QueueItem m_item;

        public QueueItemStatusChangedEventArgs(QueueItem item)
        {
            m_item = item;
        }

        public QueueItem GetQueueItem()
        {
            return m_item;
        }
    }
}
