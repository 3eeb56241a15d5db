using System.Collections.Generic;

namespace TorbeRo.S3Client.CloudFront
{
    public class CommandOptions : CommandOptionsBase
    {
        public CustomOriginInfo Distribution { get; set; }

        public string Origin { get; set; }

        public string[] Cnames { get; set; }

        public bool CustomOrigin { get; set; }

        public string Comment { get; set; }

        public bool Enabled { get; set; }

        public int HttpPort { get; set; }

        public int HttpsPort { get; set; }

        public OriginProtocolPolicy ProtocolPolicy { get; set; }

        public bool OnlyHttps { get; set; }

        public string DefaultRoot { get; set; }

        public long MinTtl { get; set; }

        public string LogBucket { get; set; }

        public string LogPrefix { get; set; }

        public string OriginAccessIdentity { get; set; }

        public List<string> TrustedSigners { get; set; }

        public bool SelfSigner { get; set; }
    }
}
