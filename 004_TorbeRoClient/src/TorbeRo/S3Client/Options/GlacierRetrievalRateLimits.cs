namespace TorbeRo.S3Client.Options
{
    public enum GlacierRetrievalRateLimits
    {
        Free,
        Paid,
        Max
    }
}
