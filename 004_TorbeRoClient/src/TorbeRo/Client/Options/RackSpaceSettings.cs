using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class RackSpaceSettings : OpenStackSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Rackspace; }
        }
    }
}
