namespace TorbeRo.Client.IO
{
    public abstract class AWSFolder : StorageFolder
    {
        protected AWSFolder(Cloud cloud)
            : base(cloud)
        {
        }
    }
}
