namespace TorbeRo.Client.Command
{
    public class QueueItem
    {
        public QueueItem(BaseCloudCommand command)
        {
            Command = command;
        }

        public BaseCloudCommand Command { get; private set; }

        public CommandQueue.QueueItemStatus Status { get; internal set; }
    }
}
