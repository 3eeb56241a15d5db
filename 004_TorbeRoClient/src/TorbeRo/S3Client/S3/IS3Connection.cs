namespace TorbeRo.S3Client.S3
{
    public interface IS3Connection
    {
        void CreateBucket(string bucketName, string locationCode, bool objectLock, bool enableVersioning, object callback);
    }
}
