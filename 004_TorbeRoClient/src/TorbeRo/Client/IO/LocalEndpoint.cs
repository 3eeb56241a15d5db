namespace TorbeRo.Client.IO
{
    public abstract class LocalEndpoint : StorageFolder
    {
        protected LocalEndpoint(Cloud cloud)
            : base(cloud)
        {
        }
    }
}
