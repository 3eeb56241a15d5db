namespace TorbeRo.Client.Command
{
    public class SyncCommandHandler : DefaultCommandFactory
    {
    }
}
