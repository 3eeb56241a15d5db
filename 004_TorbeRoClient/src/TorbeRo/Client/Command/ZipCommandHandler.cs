namespace TorbeRo.Client.Command
{
    public class ZipCommandHandler : DefaultCommandFactory
    {
    }
}
