namespace TorbeRo.S3Client.CloudFront
{
    public class LoggingConfig
    {
        public bool Enabled { get; set; }

        public string Bucket { get; set; }

        public string Prefix { get; set; }
    }
}
