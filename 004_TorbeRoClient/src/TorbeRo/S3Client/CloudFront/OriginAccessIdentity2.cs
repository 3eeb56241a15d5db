namespace TorbeRo.S3Client.CloudFront
{
    public class OriginAccessIdentity2
    {
        public string Id { get; set; }

        public string S3CanonicalUserId { get; set; }

        public string Comment { get; set; }
    }
}
