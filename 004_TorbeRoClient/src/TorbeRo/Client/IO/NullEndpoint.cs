namespace TorbeRo.Client.IO
{
    public abstract class NullEndpoint : StorageFolder
    {
        protected NullEndpoint(Cloud cloud)
            : base(cloud)
        {
        }
    }
}
