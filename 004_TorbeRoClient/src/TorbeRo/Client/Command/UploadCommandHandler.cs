namespace TorbeRo.Client.Command
{
    public class UploadCommandHandler : DefaultCommandFactory
    {
    }
}
