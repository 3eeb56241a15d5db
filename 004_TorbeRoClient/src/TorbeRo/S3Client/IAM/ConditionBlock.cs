using System.Collections.Generic;

namespace TorbeRo.S3Client.IAM
{
    public class ConditionBlock
    {
        public string OperatorName { get; set; }

        public List<ConditionEntry> Entries { get; set; } = new List<ConditionEntry>();
    }
}
