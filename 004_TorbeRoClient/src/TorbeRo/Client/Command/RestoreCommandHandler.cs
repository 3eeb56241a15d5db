namespace TorbeRo.Client.Command
{
    public class RestoreCommandHandler : DefaultCommandFactory
    {
    }
}
