namespace TorbeRo.Client.IO
{
    public abstract class RootFolder : AWSFolder
    {
        protected RootFolder(S3Storage cloud, string bucket)
            : base(cloud, bucket, string.Empty)
        {
        }

        public abstract AmazonBucket Bucket { get; }
    }
}
