namespace TorbeRo.S3Client.ImportExport.Data
{
    public enum JobType
    {
        Import,
        Export
    }
}
