using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class CloudASettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.CloudA; }
        }
    }
}
