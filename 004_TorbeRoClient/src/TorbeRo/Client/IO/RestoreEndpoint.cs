namespace TorbeRo.Client.IO
{
    public abstract class RestoreEndpoint : StorageFolder
    {
        protected RestoreEndpoint(Cloud cloud)
            : base(cloud)
        {
        }
    }
}
