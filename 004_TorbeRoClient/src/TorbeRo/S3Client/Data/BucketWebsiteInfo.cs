namespace TorbeRo.S3Client.Data
{
    public class BucketWebsiteInfo
    {
        public string IndexDocument { get; set; }

        public string ErrorDocument { get; set; }
    }
}
