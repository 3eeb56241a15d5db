namespace TorbeRo.S3Client.Glacier.Jobs
{
    public enum GlacierInventoryType
    {
        JSON
    }
}
