namespace TorbeRo.S3Client.Data
{
    public class LifecycleRule
    {
        public string Id { get; set; }

        public string Prefix { get; set; }

        public bool Enabled { get; set; }

        public LifecycleTransition[] Transition { get; set; }

        public LifecycleNoncurrentVersionTransition[] NoncurrentVersionTransition { get; set; }

        public AbortIncompleteMultipartUpload AbortIncompleteMultipartUpload { get; set; }

        public LifecycleBehaviorBase Expiration { get; set; }

        public LifecycleNoncurrentVersionBehaviorBase NoncurrentVersionExpiration { get; set; }
    }
}
