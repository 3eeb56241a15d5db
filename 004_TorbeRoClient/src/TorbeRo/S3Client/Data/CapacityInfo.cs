using System;

namespace TorbeRo.S3Client.Data
{
    public class CapacityInfo
    {
        public DateTime LastUpdated { get; set; }

        public long BytesUsed { get; set; }

        public long ObjectCount { get; set; }
    }
}
