using System;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public abstract class GlacierSettings : Settings
    {
        public string AWSKey { get; set; }

        public string AWSSecret { get; set; }

        public bool UseSSL { get; set; }
    }
}
