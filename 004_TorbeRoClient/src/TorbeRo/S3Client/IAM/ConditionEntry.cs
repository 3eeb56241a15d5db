using System.Collections.Generic;

namespace TorbeRo.S3Client.IAM
{
    public class ConditionEntry
    {
        public string Pattern { get; set; }

        public List<object> Values { get; set; } = new List<object>();
    }
}
