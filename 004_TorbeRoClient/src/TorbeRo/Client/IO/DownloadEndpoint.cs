namespace TorbeRo.Client.IO
{
    public abstract class DownloadEndpoint : StorageFolder
    {
        protected DownloadEndpoint(Cloud cloud)
            : base(cloud)
        {
        }
    }
}
