using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class CloudWattSettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.CloudWatt; }
        }
    }
}
