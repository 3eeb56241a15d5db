namespace TorbeRo.S3Client.Data
{
    public class BucketLoggingInfo
    {
        public string TargetBucket { get; set; }

        public string TargetPrefix { get; set; }
    }
}
