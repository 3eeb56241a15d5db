namespace TorbeRo.S3Client.Glacier.Jobs
{
    public interface RetrievalJob : IJob
    {
        string GetArchiveId();
    }
}
