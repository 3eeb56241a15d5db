namespace TorbeRo.S3Client.CloudFront
{
    public class CacheBehavior : CacheBehavior2
    {
        public string PathPattern { get; set; }
    }
}
