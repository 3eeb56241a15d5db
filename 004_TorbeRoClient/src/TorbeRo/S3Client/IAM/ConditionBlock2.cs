using System.Collections.Generic;

namespace TorbeRo.S3Client.IAM
{
    public class ConditionBlock2
    {
        public List<ConditionBlock> Operators { get; set; }
    }
}
