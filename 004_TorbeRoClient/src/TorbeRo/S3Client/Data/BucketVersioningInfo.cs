namespace TorbeRo.S3Client.Data
{
    public class BucketVersioningInfo
    {
        public bool Enabled { get; set; }

        public bool Suspended { get; set; }
    }
}
