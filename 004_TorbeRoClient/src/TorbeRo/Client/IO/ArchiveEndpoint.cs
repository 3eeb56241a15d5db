namespace TorbeRo.Client.IO
{
    public abstract class ArchiveEndpoint : StorageFolder
    {
        protected ArchiveEndpoint(Cloud cloud)
            : base(cloud)
        {
        }
    }
}
