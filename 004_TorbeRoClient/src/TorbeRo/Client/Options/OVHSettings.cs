using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class OVHSettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.OVH; }
        }
    }
}
