namespace TorbeRo.Client.IO
{
    public class S3BucketRoot : RootFolder
    {
        public S3BucketRoot(S3Storage cloud, string bucket)
            : base(cloud, bucket)
        {
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.Bucket; }
        }

        public override AmazonBucket Bucket
        {
            get { return (AmazonBucket)((S3Storage)m_cloud).GetBucket(m_bucket); }
        }

        public override bool TryGetObject()
        {
            return Bucket.TryGetObject();
        }

        public override void Delete()
        {
            Bucket.Delete();
        }
    }
}
