using TorbeRo.Client.IO;

namespace TorbeRo.S3Client.Data
{
    public class BucketObjectLockInfo
    {
        public bool Enabled { get; set; }

        public FileLockMode? Mode { get; set; }

        public int Days { get; set; }
    }
}
