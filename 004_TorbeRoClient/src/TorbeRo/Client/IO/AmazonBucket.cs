namespace TorbeRo.Client.IO
{
    public abstract class AmazonBucket : AWSFolder
    {
        protected AmazonBucket(S3Storage cloud, string name)
            : base(cloud, name, string.Empty)
        {
        }

        public abstract bool IsPublic();
    }
}
