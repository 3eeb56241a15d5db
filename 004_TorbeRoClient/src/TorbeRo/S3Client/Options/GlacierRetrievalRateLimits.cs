namespace TorbeRo.S3Client.Options
{
    public enum GlacierRetrievalRateLimits
    {
        No,
        Specified
    }
}
