namespace TorbeRo.Client.Command
{
    public class NullCommandHandler : DefaultCommandFactory
    {
    }
}
