using System.Collections.Generic;

namespace TorbeRo.S3Client.IAM
{
    public class PrincipalSet
    {
        public List<string> Identifiers { get; set; }

        public List<string> AccountArns { get; set; }
    }
}
