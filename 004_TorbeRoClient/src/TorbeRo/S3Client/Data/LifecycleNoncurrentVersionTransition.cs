using TorbeRo.S3Client.S3;

namespace TorbeRo.S3Client.Data
{
    public class LifecycleNoncurrentVersionTransition : LifecycleNoncurrentVersionBehaviorBase
    {
        public StorageClass StorageClass { get; set; }
    }
}
