using System.Collections.Generic;

namespace TorbeRo.S3Client.CloudFront
{
    public class InvalidationBatch
    {
        public List<string> Paths { get; set; }
    }
}
