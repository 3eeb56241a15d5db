namespace TorbeRo.S3Client.Data
{
    public class LifecycleNoncurrentVersionBehaviorBase
    {
        public int? Days { get; set; }
    }
}
