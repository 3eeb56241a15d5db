using System.Collections.Generic;

namespace TorbeRo.S3Client.CloudFront
{
    public class CacheBehaviorCollection
    {
        public List<CacheBehavior> Items { get; set; }
    }
}
