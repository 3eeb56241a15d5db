namespace TorbeRo.Client.Command
{
    public class GlacierCommandFactory : DefaultCommandFactory
    {
    }
}
