namespace TorbeRo.Client.IO
{
    public abstract class ReadOnlyEndpoint : StorageFolder
    {
        protected ReadOnlyEndpoint(Cloud cloud)
            : base(cloud)
        {
        }
    }
}
