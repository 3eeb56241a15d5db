using System.Collections.Generic;

namespace TorbeRo.S3Client.CloudFront
{
    public class DistributionConfig
    {
        public bool Enabled { get; set; }

        public string Comment { get; set; }

        public string CallerReference { get; set; }

        public LoggingConfig Logging { get; set; }

        public List<string> CNames { get; set; }

        public Origin Origin { get; set; }

        public OriginAccessIdentity OriginAccessIdentity { get; set; }
    }
}
