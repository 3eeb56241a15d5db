namespace TorbeRo.Client.Command
{
    public abstract class CreateArchiveCommand : BaseCloudCommand
    {
    }
}
