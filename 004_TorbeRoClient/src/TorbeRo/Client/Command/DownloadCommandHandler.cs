namespace TorbeRo.Client.Command
{
    public class DownloadCommandHandler : DefaultCommandFactory
    {
    }
}
