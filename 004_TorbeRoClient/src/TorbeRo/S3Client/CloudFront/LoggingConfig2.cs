namespace TorbeRo.S3Client.CloudFront
{
    public class LoggingConfig2 : LoggingConfig
    {
    }
}
