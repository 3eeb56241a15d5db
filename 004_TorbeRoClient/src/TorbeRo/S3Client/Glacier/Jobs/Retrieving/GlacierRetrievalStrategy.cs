namespace TorbeRo.S3Client.Glacier.Jobs.Retrieving
{
    public enum GlacierRetrievalStrategy
    {
        Free5XGBSampleFirst,
        Paid500GBSampleFirst,
        MaxTorrent
    }
}
