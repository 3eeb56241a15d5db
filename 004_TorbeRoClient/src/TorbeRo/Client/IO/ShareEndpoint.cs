namespace TorbeRo.Client.IO
{
    public abstract class ShareEndpoint : StorageFolder
    {
        protected ShareEndpoint(Cloud cloud)
            : base(cloud)
        {
        }
    }
}
