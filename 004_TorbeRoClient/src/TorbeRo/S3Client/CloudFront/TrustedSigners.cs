using System.Collections.Generic;

namespace TorbeRo.S3Client.CloudFront
{
    public class TrustedSigners
    {
        public List<string> Signers { get; set; }
    }
}
