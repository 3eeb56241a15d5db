using System;

namespace TorbeRo.S3Client.Data
{
    public class LifecycleBehaviorBase
    {
        public int? Days { get; set; }

        public DateTime? Date { get; set; }
    }
}
