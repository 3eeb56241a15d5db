namespace TorbeRo.Client.IO
{
    public abstract class UploadEndpoint : StorageFolder
    {
        protected UploadEndpoint(Cloud cloud)
            : base(cloud)
        {
        }
    }
}
