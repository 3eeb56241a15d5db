namespace TorbeRo.Client.IO
{
    public abstract class AmazonBucket : AWSFolder
    {
        protected AmazonBucket(Cloud cloud)
            : base(cloud)
        {
        }

        public abstract bool IsPublic();
    }
}
