namespace TorbeRo.Client.IO
{
    public abstract class GlacierFolder : StorageFolder
    {
        protected GlacierFolder(Cloud cloud)
            : base(cloud)
        {
        }
    }
}
