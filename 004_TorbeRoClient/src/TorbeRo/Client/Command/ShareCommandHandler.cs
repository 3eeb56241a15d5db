namespace TorbeRo.Client.Command
{
    public class ShareCommandHandler : DefaultCommandFactory
    {
    }
}
