namespace TorbeRo.Client.IO
{
    public abstract class RootFolder : AWSFolder
    {
        protected RootFolder(Cloud cloud)
            : base(cloud)
        {
        }

        public abstract AmazonBucket Bucket { get; }
    }
}
