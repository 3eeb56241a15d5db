namespace TorbeRo.Client.Command
{
    public class ReadOnlyCommandHandler : DefaultCommandFactory
    {
    }
}
