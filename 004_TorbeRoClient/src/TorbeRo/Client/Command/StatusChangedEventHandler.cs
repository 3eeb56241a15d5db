namespace TorbeRo.Client.Command
{
    public delegate void StatusChangedEventHandler(object sender, QueueItemStatusChangedEventArgs e);
}
