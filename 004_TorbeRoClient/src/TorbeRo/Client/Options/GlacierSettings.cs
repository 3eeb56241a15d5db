using System;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public abstract class GlacierSettings : AWSSettings
    {
        public AmazonAuthTypes AuthType { get; set; }
    }
}
