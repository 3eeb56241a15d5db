namespace TorbeRo.Client.IO
{
    public abstract class SyncEndpoint : StorageFolder
    {
        protected SyncEndpoint(Cloud cloud)
            : base(cloud)
        {
        }
    }
}
