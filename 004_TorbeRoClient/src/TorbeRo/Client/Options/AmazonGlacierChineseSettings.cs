using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class AmazonGlacierChineseSettings : GlacierSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.GlacierChina; }
        }
    }
}
