using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class AmazonGlacierGovCloudSettings : GlacierSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Glacier; }
        }
    }
}
