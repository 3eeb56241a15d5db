using System;
using System.Collections.Generic;

namespace TorbeRo.Client.Options.UploadRules
{
    [Serializable]
    public class BucketFilter
    {
        public BucketSelection FilterType { get; set; }

        public List<string> Buckets { get; set; } = new List<string>();

        public string BucketsToString()
        {
            return string.Join(", ", Buckets.ToArray());
        }

        public bool IsIncluded(string bucket)
        {
            bool listed = Buckets.Exists(name => string.Equals(name, bucket, StringComparison.OrdinalIgnoreCase));
            switch (FilterType)
            {
                case BucketSelection.INCLUDES:
                    return listed;
                case BucketSelection.EXCLUDES:
                    return !listed;
                default:
                    return true;
            }
        }
    }
}
