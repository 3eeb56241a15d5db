namespace TorbeRo.S3Client.CloudFront
{
    public class ForwardedValues
    {
        public bool QueryString { get; set; }
    }
}
