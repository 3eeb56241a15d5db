namespace TorbeRo.S3Client.CloudFront
{
    public class DistributionConfigDetails : DistributionConfig
    {
        public CacheBehavior2 CacheBehavior { get; set; }
    }
}
