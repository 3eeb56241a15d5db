using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.IO
{
    public interface S3Item
    {
        StorageClass GetStorageClass();
    }
}
