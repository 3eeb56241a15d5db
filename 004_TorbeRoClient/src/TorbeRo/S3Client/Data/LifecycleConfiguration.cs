using System.Collections.Generic;

namespace TorbeRo.S3Client.Data
{
    public class LifecycleConfiguration
    {
        public List<LifecycleRule> Rules { get; set; }
    }
}
