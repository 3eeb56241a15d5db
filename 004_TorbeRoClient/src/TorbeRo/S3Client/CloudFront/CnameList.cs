using System.Collections.Generic;

namespace TorbeRo.S3Client.CloudFront
{
    public class CnameList
    {
        public List<string> Items { get; set; }
    }
}
