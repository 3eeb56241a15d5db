namespace TorbeRo.Client.Command
{
    public class SftpCommandHandler : DefaultCommandFactory
    {
    }
}
