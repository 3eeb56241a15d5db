namespace TorbeRo.S3Client.S3
{
    public class GlacierSpecificRequestParameters : S3SpecificRequestParameters
    {
        public string DescriptionPrefix { get; set; }
    }
}
