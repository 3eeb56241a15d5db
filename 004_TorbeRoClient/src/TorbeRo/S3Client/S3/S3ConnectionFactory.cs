using TorbeRo.Client.IO;

namespace TorbeRo.S3Client.S3
{
    public static class S3ConnectionFactory
    {
        public static IS3Connection GetPlainConnection(S3Storage storage)
        {
            return storage.GetConnection();
        }
    }
}
