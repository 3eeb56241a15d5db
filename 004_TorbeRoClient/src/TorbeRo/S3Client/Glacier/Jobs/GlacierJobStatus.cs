namespace TorbeRo.S3Client.Glacier.Jobs
{
    public enum GlacierJobStatus
    {
        InProgress,
        Succeeded,
        Failed,
        Partial
    }
}
