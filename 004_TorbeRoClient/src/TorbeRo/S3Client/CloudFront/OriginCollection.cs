using System.Collections.Generic;

namespace TorbeRo.S3Client.CloudFront
{
    public class OriginCollection
    {
        public List<Origin> Items { get; set; }
    }
}
