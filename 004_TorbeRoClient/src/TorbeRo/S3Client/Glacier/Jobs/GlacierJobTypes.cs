namespace TorbeRo.S3Client.Glacier.Jobs
{
    public enum GlacierJobTypes
    {
        InventoryRetrieval,
        ArchiveRetrieval
    }
}
