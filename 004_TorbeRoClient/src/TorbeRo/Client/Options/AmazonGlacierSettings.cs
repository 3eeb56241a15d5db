using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class AmazonGlacierSettings : GlacierSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Glacier; }
        }
    }
}
