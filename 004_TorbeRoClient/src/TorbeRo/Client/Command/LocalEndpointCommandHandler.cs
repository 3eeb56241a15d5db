namespace TorbeRo.Client.Command
{
    public class LocalEndpointCommandHandler : DefaultCommandFactory
    {
    }
}
